/*
 * Fills a clock panel with the current in-game time unit, day name, date, year and a weather icon.
 * Every value is read from TimeManager.ABSTRACT_TIME and the AmbianceManager singleton each time
 * UpdateDate runs, and nothing is cached between calls.
 */
using IFSCL.Database;
using IFSCL.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.AbstractWorld;
namespace IFSCL.Programs
{
    public class FHorlogePrefab : FContentPrefab<PrgHorloge> {
		public TextMeshProUGUI currentDateTXT;
		public TextMeshProUGUI currentDateYearTXT;
		public TextMeshProUGUI currentTimeUnitTXT;
		public TextMeshProUGUI dayNameTXT;
		public ClockMiniature clockMiniature;
		public Image weatherIcon;
		public Sprite icon_storm;
		public Sprite icon_rain;
		public Sprite icon_snow;
		public Sprite icon_sun;
		public Sprite icon_cloudy;

		public void UpdateDate() {
			currentTimeUnitTXT.text = TimeManagerUtilities.GetTimeUnit_Translation(TimeManager.ABSTRACT_TIME.GetCurrentUnit(), true);
		
			dayNameTXT.text = TimeManagerUtilities.GetDayName_Translation(TimeManager.ABSTRACT_TIME.dateTime);
			// The day is padded to two digits and the year to four, so day 5 shows as "05" and
			// year 987 as "0987".
			currentDateTXT.text = string.Format("{0:00}/{1:000}", TimeManager.ABSTRACT_TIME.dateTime.Day, TextDiaryFile.GetMonthFirstThreeLetters(TimeManager.ABSTRACT_TIME.dateTime.Month));
			currentDateYearTXT.text = string.Format("{0:0000}",TimeManager.ABSTRACT_TIME.dateTime.Year);

			// Tempest and typhoon share the rain icon, and both overcast levels share the cloudy
			// one. A weather value with no case keeps whatever sprite was set before.
			switch (IFSCL.Singleton<IFSCL.RealWorld.AmbianceManager>.Instance.GetCurrentWeather()) {
				case WeatherType.clear:
					weatherIcon.sprite = icon_sun;
					break;
				case WeatherType.overcast_1:
				case WeatherType.overcast_2:
					weatherIcon.sprite = icon_cloudy;
					break;
				case WeatherType.storm:
					weatherIcon.sprite = icon_storm;
					break;
				case WeatherType.tempest:
					weatherIcon.sprite = icon_rain;
					break;
				case WeatherType.typhoon:
					weatherIcon.sprite = icon_rain;
					break;
				case WeatherType.snow:
					weatherIcon.sprite = icon_snow;
					break;
			}
		}
	}
}
