/*
 * Navskid control view seen from outside: adrift text and gauge, plus driver, sector, adrift time,
 * torpedo and pilot-card updates.
 */
using TMPro;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public interface INavskidControlView
	{
		TextMeshProUGUI adriftDistanceTXT { get; }

		Image adriftGauge { get; }

		void OnDriverUpdate(LyokoGuerrier _newLG);

		void OnSectorChanged(VirtualWorld.Territoire _t);

		void OnAdriftUpdate(float _timeInSeconds);

		void OnTorpedoUpdate(int _totalTorpedos);

		void UpdatePilotStateCards(LyokoGuerrier _driver);
	}
}
