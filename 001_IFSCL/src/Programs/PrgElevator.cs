/*
 * Drives the 2D elevator window by relaying between the 3D elevator and the ElevatorMap3D
 * mini-map. At load it registers static callbacks on ProgramsBridge that the 3D side invokes to
 * report doors, locks, movement, level changes and hack or pressure status; these update mini-map
 * animators and the window's graph. Player commands check the static `ev` for malfunction,
 * movement, lock and door state, in that order, before asking it to act. SetInstance must run
 * before any command or open call, because those dereference `ev` without a null check.
 */
using System;
using UnityEngine;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.AbstractWorld;
using TMPro;
using UnityEngine.UI;

namespace IFSCL.Programs {
	public class PrgElevator : ProgramsF<FElevatorPrefab> {
		/// <summary>
		/// Local Y of the elevator's exterior box, refreshed only by MoveUpdate_From3DElevator
		/// while the window is open.
		/// </summary>
		public float currentY_Value;
		/// <summary>
		/// Shared by every static callback and command; assigned only by SetInstance from
		/// Elevator3D.instance.
		/// </summary>
		public static Elevator3D ev;

		/// <summary>
		/// Runs once after assemblies load and before the first scene loads, so the bridge
		/// delegates exist before 3D code can call them. The lambdas look up the window instance at
		/// each call rather than at registration.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.elevatorOnCloseDoorFrom3D = new Action<int>(OnCloseDoor_From3DElement);
			ProgramsBridge.elevatorSetInstance = new Action(SetInstance);
			ProgramsBridge.elevatorUpdateDoorPressureStatus = (_onOff, _value) => { ProgramsF.GetAByOS<PrgElevator>(OSTarget.OWN).UpdateDoorPressureStatus(_onOff, _value); };
			ProgramsBridge.elevatorUpdateXanaHackStatus = () => { PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).UpdateXanaHack_Status(); };
			ProgramsBridge.elevatorOnOpenDoorFrom3D = new Action<int>(OnOpenDoor_From3DElement);
			ProgramsBridge.elevatorOnOpenDoorCoulissanteFrom3D = new Action<int>(OnOpenDoorCoulissante_From3DElement);
			ProgramsBridge.elevatorOnCloseDoorCoulissanteFrom3D = new Action<int>(OnCloseDoorCoulissante_From3DElement);
			ProgramsBridge.elevatorStartMoveFrom3D = (_ev, _direct) => { ProgramsF.GetAByOS<PrgElevator>(OSTarget.OWN).StartMove_From3DElevator(_ev, _direct); };
			ProgramsBridge.elevatorMoveUpdateFrom3D = () => { ProgramsF.GetAByOS<PrgElevator>(OSTarget.OWN).MoveUpdate_From3DElevator(); };
			ProgramsBridge.elevatorOnLevelNumUpdateFrom3D = new Action<int>(OnLevelNumUpdate_From3DElevator);
			ProgramsBridge.elevatorOnEndMoveFrom3D = new Action<Elevator3D>(OnEndMove_From3DElevator);
			// Lock and unlock reported by the 3D element pass direct=false, so the mini-map
			// animates instead of jumping to the end state.
			ProgramsBridge.elevatorOnLockDoorFrom3D = () => { OnLockDoor_From3DElement(false); };
			ProgramsBridge.elevatorOnUnlockDoorFrom3D = () => { OnUnlockDoor_From3DElement(false); };
		}

		/// <summary>
		/// Starts with the pressure badge hidden (value 0) and the hack badge matching the current
		/// elevator.
		/// </summary>
		public override void OnGraphCreated() {
			ElevatorMap3D.instance.InitFromWindow();
			UpdateDoorPressureStatus(false, 0);
			graph.hackStatusTXT.text = MSG.GetWord("hackElevator");
			UpdateXanaHack_Status();
		}

		public void UpdateXanaHack_Status() {
			// Hidden when no Elevator3D instance exists, so this is safe to call before the 3D
			// elevator is spawned.
			graph.hackStatus.SetActive(Elevator3D.instance && Elevator3D.instance.underXanaHack);
		}

		/// <summary>
		/// _value is a percentage: 35 gives a fill of 0.35 and text ending in "35%". The badge
		/// shows only when _onOff is true and _value &gt; 0, and the mini-map gets the same flag.
		/// </summary>
		public void UpdateDoorPressureStatus(bool _onOff, float _value = 50) {
			graph.doorDamageStatus.SetActive(_onOff && _value > 0);
			if (graph.doorDamageStatus.activeSelf) {
				graph.pressureFill.fillAmount = _value / 100;
				graph.doorDamageStatusTXT.text = MSG.GetWord("damagePressure") + VarG.twoPoints + _value.ToString() + "%";
			}
			ElevatorMap3D.instance.UpdateXanaPressureStatus(_onOff && _value > 0);
		}

		public static void SetInstance() {
			ev = Elevator3D.instance;
		}

		#region OPEN CLOSE

		/// <summary>
		/// Plays the lock or unlock clip at normalized time 1, its last frame, and passes
		/// direct=true, so the reopened window shows the current lock state with no transition.
		/// </summary>
		public override void OnOpenCall() {
			ElevatorMap3D.instance.Show(false);
			if (ev.locked) {
				ElevatorMap3D.instance.miniBoxAnimator.Play("elevator2D_locking", -1, 1);
				OnLockDoor_From3DElement(true);
			}
			if (!ev.locked) {
				ElevatorMap3D.instance.miniBoxAnimator.Play("elevator2D_unlocking", -1, 1);
				OnUnlockDoor_From3DElement(true);
			}
			MoveUpdate_From3DElevator();
			UpdateXanaHack_Status();
		}

		public override void OnOpenStarted(bool direct) {
			// The 3D index is shown negated: positionIndex 2 displays "-2", and -3 displays "3".
			graph.levelNum.text = (ev.positionIndex * -1).ToString();
			RealGuide.OnElevatorWindowOpens();
		}

		public override void OnCloseFinished() {
			ElevatorMap3D.instance.Hide(false);
			RealGuide.OnElevatorWindowCloses();
		}
		#endregion


		#region BUTTONS CALLS

		/// <summary>
		/// Reports only the first failing check, in red. The door must be exactly CLOSED; any state
		/// between open and closed counts as in use.
		/// </summary>
		public void CallOpenFromCommand() {
			if (ev.underXanaPressure || ev.underXanaHack) {
				PrintText(VarG.twoPointsIndispo + MSG.GetWord("elevatorMalfunction"), MSGcolor.RED);
				return;
			}
			if (ev.isMoving) {
				PrintText(VarG.twoPointsIndispo + MSG.GetWord("elevatorMoving"), MSGcolor.RED);
				return;
			}
			if (ev.locked) {
				PrintText(VarG.twoPointsIndispo + MSG.GetWord("elevatorLocked"), MSGcolor.RED);
				return;
			}
			if (ev.dc.currentStatus != OpenCloseStatus.CLOSED) {
				PrintText(VarG.twoPointsIndispo + MSG.GetWord("elevatorDoor_AlreadyInUse"), MSGcolor.RED);
				return;
			}
			ev.dc.TryOpenDoor(false, true);
		}

		/// <summary>
		/// Requires the door to be fully OPENED before asking the elevator to close it.
		/// </summary>
		public void CallCloseFromCommand() {
			if (ev.underXanaPressure) {
				CallIndispo("elevatorMalfunction");
				return;
			}
			if (ev.isMoving) {
				CallIndispo("elevatorMoving");
				return;
			}
			if (ev.locked) {
				CallIndispo("elevatorLocked");
				return;
			}
			if (ev.dc.currentStatus != OpenCloseStatus.OPENED) {
				CallIndispo("elevatorDoor_AlreadyInUse");
				return;
			}
			ev.TryCloseDoor(false);
		}

		/// <summary>
		/// Queues a move to level through the elevator; a request for the level it is already at is
		/// rejected.
		/// </summary>
		public void StackMoveCallCmd(int level) {
			if (ev.underXanaPressure || ev.underXanaHack) {
				CallIndispo("elevatorMalfunction");
				return;
			}
			if (ev.isMoving) {
				CallIndispo("elevatorMoving");
				return;
			}
			if (ev.locked) {
				CallIndispo("elevatorLocked");
				return;
			}
			if (ev.positionIndex == level) {
				CallIndispo("elevatorDoor_AlreadyInUse");
				return;
			}
			ev.StackNewMoveCall(level, false, false);
		}

		public void CallIndispo(string _word) {
			PrintText(VarG.twoPointsIndispo + MSG.GetWord(_word), MSGcolor.RED);
		}

		/// <summary>
		/// Only movement blocks unlocking here; every other condition is left to DoTryUnLock.
		/// </summary>
		public void UnlockFromCommand() {
			Debug.Log("UnlockFromCommand / isMoving: " + ev.isMoving);
			if (ev.isMoving) {
				CallIndispo("elevatorMoving");
				return;
			}
			ev.DoTryUnLock(false);
		}

		/// <summary>
		/// Locking requires a stopped elevator with its doors closed. On success the locking clip
		/// plays from its start (normalized time 0), and the sound plays only if the window is
		/// open.
		/// </summary>
		public void LockFromCommand() {
			if (ev.isMoving) {
				CallIndispo("elevatorMoving");
				return;
			}
			if (!ev.IsClosed()) {
				CallIndispo("doorAreOpened");
				return;
			}
			if (ev.DoLock()) {
				ElevatorMap3D.instance.miniBoxAnimator.Play("elevator2D_locking", -1, 0);
				if (IsOpen(false))
					PlayOneShot(Singleton<BanqueSonore>.Instance.data.elevator2D_lock);
			}
		}

		#endregion

		#region 3DBINDING

		/// <summary>
		/// Focuses the camera when a move starts; direct skips the focus sound.
		/// </summary>
		public void StartMove_From3DElevator(Elevator3D _ev, bool _direct) {
			FocusCam(_direct);
			graph.OnStartMove_From3DElevator(_ev);
		}

		/// <summary>
		/// At the end of a move the camera returns to the mini-box through an animated unfocus,
		/// then the graph is told the move ended.
		/// </summary>
		public static void OnEndMove_From3DElevator(Elevator3D _ev) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).MoveCam_ToMiniBox_AndFocus();
			PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).graph.OnEndMove_From3DElevator(_ev);
		}

		public void MoveUpdate_From3DElevator() {
			if (IsOpen(false))
				currentY_Value = ev.elevatorExtBox.transform.localPosition.y;
		}

		/// <summary>
		/// _doorID indexes ElevatorMap3D.doors2D, so it must be a valid index into that array.
		/// </summary>
		public static void OnOpenDoor_From3DElement(int _doorID) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			ElevatorMap3D.instance.doors2D[_doorID].SetBool("open", true);
		}

		public static void OnCloseDoor_From3DElement(int _doorID) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			ElevatorMap3D.instance.doors2D[_doorID].SetBool("open", false);
		}

		/// <summary>
		/// Door 0 is ignored, and the clip plays only while the mini-map is active and enabled.
		/// </summary>
		public static void OnOpenDoorCoulissante_From3DElement(int _doorID) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			if (_doorID != 0 && ElevatorMap3D.instance.isActiveAndEnabled)
				ElevatorMap3D.instance.miniBoxAnimator.Play("elevator2D_internalDoorOpen", -1, 0);
		}

		public static void OnCloseDoorCoulissante_From3DElement(int _doorID) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			if (_doorID != 0 && ElevatorMap3D.instance.isActiveAndEnabled)
				ElevatorMap3D.instance.miniBoxAnimator.Play("elevator2D_internalDoorClose", -1, 0);
		}

		/// <summary>
		/// When the mini-map is inactive, direct is forced to false before forwarding.
		/// </summary>
		public static void OnLockDoor_From3DElement(bool direct = false) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			if (!ElevatorMap3D.instance.isActiveAndEnabled)
				direct = false;
			ElevatorMap3D.OnLockDoor_From3DElement(direct);
		}

		public static void OnUnlockDoor_From3DElement(bool direct = false) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			if (!ElevatorMap3D.instance.isActiveAndEnabled)
				direct = false;
			ElevatorMap3D.OnUnlockDoor_From3DElement(direct);
			if (PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).IsOpen())
				PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).PlayOneShot(Singleton<BanqueSonore>.Instance.data.elevator2D_unlock);
		}

		/// <summary>
		/// The sound plays only when the displayed text actually changes, so repeated reports of
		/// the same level stay silent.
		/// </summary>
		public static void OnLevelNumUpdate_From3DElevator(int _levelNum) {
			if (ProgramsBridge.allPrgLoaded == false)
				return;
			if (PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).graph.levelNum.text != (_levelNum * -1).ToString()) {
				PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).graph.levelNum.text = (_levelNum * -1).ToString();
				if (PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).IsOpen())
					PrgElevator.GetAByOS<PrgElevator>(OSTarget.OWN).PlayOneShot(Singleton<BanqueSonore>.Instance.data.elevator2D_levelChange);
			}
		}
		#endregion

		#region CAMERA Managment
		/// <summary>
		/// The unfocus sound plays only for animated transitions while the window is open.
		/// </summary>
		public void UnFocusCam(bool direct = false) {
			ElevatorMap3D.instance.UnfocusCam(direct);
			if (!direct && IsOpen())
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.elevator2D_unfocus);
		}
		public void FocusCam(bool direct = false) {
			ElevatorMap3D.instance.FocusCam(direct);
			if (!direct && IsOpen())
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.elevator2D_focus);
		}

		public void Switch_2D_3D() { ElevatorMap3D.instance.Switch_2D_3D(); }
		/// <summary>
		/// Returning to the mini-box is done entirely by an animated unfocus.
		/// </summary>
		public void MoveCam_ToMiniBox_AndFocus() { UnFocusCam(); }
		#endregion
	}
}
