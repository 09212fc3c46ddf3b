using System;

namespace IFSCL
{
	/// <summary>
	/// Marks a program field whose value is kept in the saved game.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class InfoSaveAttribute : Attribute
	{
	}
}
