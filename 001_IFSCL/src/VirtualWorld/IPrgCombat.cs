/*
 * The window contract that CombatScene is given in InitSystem and keeps: its open state, audio
 * source, number, battle zones and action display, plus callbacks for texts, turn time, card
 * selection, allies, entering or leaving a card and a delayed menu.
 */
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public interface IPrgCombat
	{
		OpenCloseStatus etat { get; }

		AudioSource audioSourceFenetre { get; }

		int numero { get; }

		BattleZone battleZone { get; }

		BattleZone battleZoneSea { get; }

		BattleZone battleZoneTranslated { get; }

		BattleActionsDisplay battleActionsDisplay { get; }

		GameObject clickBackFromSelectBtn { get; }

		BattleZone GetBattleZone();

		bool IsContentOver();

		void ClearTxt();

		void ShowActionInfo(string _txt);

		void UpdateTurnTime();

		void UpdateMaxSelectableTXT();

		void OnCardSelectionEnabled();

		void OnCardSelectionDisabled();

		void OnAllyCard_RemovedToCenter();

		void OnAlliesCountUpdated(int _alliesCount);

		void OnEnterCard(string _unitName, int _guid, UnitBehavior _unitBehavior);

		void OnExitCard(int _guid);

		void CallDelayedMenuDisplay(float _vitesseTransition);
	}
}
