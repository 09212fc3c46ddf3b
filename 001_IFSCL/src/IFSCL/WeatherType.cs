/*
 * Weather kinds; Clear is another name for clear and shares its value.
 */
namespace IFSCL
{
	public enum WeatherType
	{
		clear,
		Clear = clear,
		overcast_1,
		overcast_2,
		storm,
		tempest,
		typhoon,
		snow,
	}
}
