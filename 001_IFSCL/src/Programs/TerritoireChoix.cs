namespace IFSCL.Programs
{
	public enum TerritoireChoix
	{
		lake,
		mountain,
		forest,
		desert
	}
}
