namespace IFSCL
{
	/// <summary>
	/// The files name some values under several names; those names share one value.
	/// </summary>
	public enum RvColorType
	{
		empty,
		blue,
		green,
		orange,
		red,
		purple,
		inverted,
		sacre,
		Bleu = blue,
		Vert = green,
		Orange = orange,
		Rouge = red
	}
}
