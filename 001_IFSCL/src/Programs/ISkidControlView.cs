/*
 * Skid control view seen from outside: its menu and zoomed panel, anomaly queries, transfer
 * particles, navskid and sonar status, and events for drivers, zoom, sector changes, skid panels,
 * torpedoes and pilot cards.
 */
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public interface ISkidControlView
	{
		SkidControlMenu menu { get; }

		SkidPanel zoomedPanel { get; }

		void CompAnomalyQuery(AnomalyString _queryName);

		void PlayTransParticles();

		void UpdateNavskidButtonsStatus();

		void UpdateSonarStatus(bool _direct);

		void OnDriversUpdate();

		void OnZoomInComplete();

		void OnZoomBackComplete();

		void OnSkidSectorChanged(Territoire _t);

		void OnExitSkidPanel(SkidPanel _skp);

		void OnEnterSkidPanel(SkidPanel _skp, string _name);

		void OnClickSkidPanel(SkidPanel _skp, bool _fromQuickMenu);

		void OnTorpedoUpdate(int _totalTorpedos);

		void UpdatePilotStateCards(LyokoGuerrier _driver);
	}
}
