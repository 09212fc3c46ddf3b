/// <summary>
/// Stun force values.
/// </summary>
public static class StunForceV20
{
}
