/*
 * Drives the factory plan's row of destination buttons. UpdateSelectableTargets fills the first
 * button with the group leader and each other button with the level terminal at its terminalID.
 * OnBtnClick selects a button's element on the 3D plan, points the camera at it and stores it as
 * selectedButton, which UpdateOutlineDisplay reads to place the selection outline. The static
 * array field is set in Awake and read by the ProgramsBridge delegates, so other code reaches path
 * drawing and the outline refresh through the bridge, while the hover handlers only move a second
 * outline.
 */
using UnityEngine;
using UnityEngine.UI; //IMAGE
using IFSCL.UI;
using TMPro;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.Cutscenes;
using IFSCL.Database;
using EvdevoTools;
using IFSCL.UI;
using TMPro;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.Cutscenes;
using IFSCL.Database;
using EvdevoTools;

namespace IFSCL.Programs
{
public class FactoryTargetArray: MonoBehaviour
{
	public static FactoryTargetArray array;
	
	public GameObject hoverOutline;
	public GameObject selectionOutline;
	public TextMeshProUGUI infoTXT;
	public FactoryDestinationBtn[] buttonsList;
	public FactoryDestinationBtn selectedButton;
	
	public Sprite defaultSprite;
	public Material terminal_allDoorsUnlocked;
	public Material terminal_doorsLocked;
	public Sprite terminalSprite;

	/// <summary>
	/// Runs at subsystem registration, before any scene loads, so each lambda reads array when it
	/// is called rather than now; callers should test factoryTargetArrayExists first, since the
	/// other three delegates dereference array directly.
	/// </summary>
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
	static void RegisterProgramsBridge()
	{
		ProgramsBridge.factoryTargetArrayExists = () => array != null;
		
		ProgramsBridge.factoryTargetArrayDrawDoorsPathsFromTerminal = 
			(MonoBehaviour _t) => array.DrawDoorsPathsFromTerminal((ReplikaFactoryTerminalLink)_t);
		
		ProgramsBridge.factoryTargetArrayDrawAPathFromB =
			(MonoBehaviour _a, MonoBehaviour _b) => array.DrawAPathFromB((ReplikaFactoryElement)_a, (ReplikaFactoryElement)_b);
		
		ProgramsBridge.factoryTargetArrayUpdateOutlineDisplay = () => array.UpdateOutlineDisplay();
	}

	public void Awake() => array = this;

	public void UpdateSelectableTargets()
	{
		// i is raised exactly once per button on every path, so it stays equal to the button index
		// and only the first button takes the leader slot.
		int i = 0;
		foreach(FactoryDestinationBtn _ in buttonsList)
		{
			bool isEmpty = false;
			if(i == 0) //LEADER
			{
				if(ReplikaGuide.groupLeader != null)
				{
					_.factoryElement = ReplikaGuide.groupLeader;
					_.icon.sprite = ReplikaGuide.groupLeader.planSprite.sprite;
					_.icon.color = ReplikaGuide.groupLeader.planSprite.color;
					i++;
				}
				else isEmpty = true;
			}
			else
			{
				var refList = ReplikaFactoryAsset.instance.GetAllTerminalsFromLevel_Plan();
				// A terminalID at or past the level's terminal count leaves the slot empty; with 3
				// terminals, IDs 0 to 2 are filled and ID 3 falls through to the reset below.
				if(_.terminalID < refList.Length)
				{
					_.factoryElement = refList[_.terminalID];
					_.icon.sprite = terminalSprite;
					
					// The icon material shows whether this terminal has unlocked all floor doors.
					bool areAllDoorsUnlocked = 
						refList[_.terminalID].GetComponent<ReplikaFactoryTerminalLink>().hasUnlockedAllFloorDoors;
					
					if(areAllDoorsUnlocked) _.icon.material = terminal_allDoorsUnlocked;
					else _.icon.material = terminal_doorsLocked;
					
					i++;
				}
				else isEmpty = true;
			}
			if(!isEmpty) continue;
			
			// Empty slots get no element, no material, the default sprite and the blue colour;
			// OnBtnHover relies on that default sprite to skip them.
			_.icon.material = null;
			_.factoryElement = null;
			_.icon.sprite = defaultSprite;
			_.icon.color = ColorParameterList.instance.replikaDestinationBlue;
			i++;
		}
	}
	
	public void UpdateOutlineDisplay()
	{
		// The outline is hidden when nothing is selected or the selected slot is empty, and
		// infoTXT is only rewritten when the outline is shown.
		if(selectedButton == null || selectedButton.factoryElement == null)
		{
			selectionOutline.SetActive(false);
		}
		else
		{
			selectionOutline.SetActive(true);
			selectionOutline.transform.localPosition = selectedButton.transform.localPosition;
			
			infoTXT.text = selectedButton.factoryElement.nomTraduit;
		}	
	}
	
	public void OnBtnClick (FactoryDestinationBtn _btn)
	{
		// Clicks are ignored while doors are being unlocked, so the selection and camera stay
		// unchanged.
		if(FReplikaFactoryMapPrefab.isUnlockingDoors) return;

		ReplikaFactoryPlan3D.instance.pathDrawer.HidePaths();
		ProgramsF.GetA_SC<PrgReplikaFactoryPlan>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip, 1f);
		
		// An empty slot stops the camera follow and clears the plan's last selection, yet it is
		// still stored as selectedButton below, so the outline hides.
		if(_btn.factoryElement == null)
		{
			ReplikaFactoryPlan3D.instance.rtsCam.EndFollow(false);
			ReplikaFactoryPlan3D.instance.lastSelectedElement = null;
		}
		else
		{
			_btn.factoryElement.SelectOnPlan(true);

			ProgramsF.GetA_SC<PrgReplikaFactoryPlan>(false).graph.TryScrollPlan(_btn.factoryElement.factoryLevel, true);
			ReplikaFactoryPlan3D.instance.lastSelectedElement = _btn.factoryElement;

			ReplikaFactoryPlan3D.instance.rtsCam.Follow(_btn.factoryElement.transform, true);
		}
		
		selectedButton = _btn;
		UpdateOutlineDisplay();
	}

	public void SetSelectedFromCode(ReplikaFactoryElement _e)
	{
		// Clicks the first button holding _e; a null _e matches the first empty slot and clears
		// the selection, and when nothing matches nothing happens.
		foreach (var item in buttonsList)
		{
			if(item.factoryElement == _e)
			{
				OnBtnClick(item);
				return;
			}
		}
	}
	
	public void DrawDoorsPathsFromTerminal(ReplikaFactoryTerminalLink terminal)
	{
		if(terminal == null) return;
		ReplikaFactoryPlan3D.instance.DisplayDarkLayer(true);

		foreach (var doorLink in terminal.linkedDoors)
		{
			// MoveTowards pulls each end 4 units toward the other so the line stops short of both
			// elements: a terminal at (0,0,0) and a door at (10,0,0) give A=(4,0,0) and B=(6,0,0);
			// closer than 4 units, each end lands on the other element.
			Vector3 positionA = Vector3.MoveTowards(terminal.transform.position, doorLink.transform.position, 4);
			Vector3 positionB = Vector3.MoveTowards(doorLink.transform.position, terminal.transform.position, 4);


			// Locked doors are drawn in the dead style, unlocked ones in the normal unlock style.
			if(doorLink.IsLocked())
			{
				ReplikaFactoryPlan3D.instance.pathDrawer.DrawPath(positionA, positionB, false, false, ReplikaPathStyle.unlockDoorsPathDEAD);
			}
			else
			{
				ReplikaFactoryPlan3D.instance.pathDrawer.DrawPath(positionA, positionB, false, false, ReplikaPathStyle.unlockDoorsPath);
			}
		}
	}

	public void DrawAPathFromB(ReplikaFactoryElement _a, ReplikaFactoryElement _b)
	{
		ReplikaFactoryPlan3D.instance.DisplayDarkLayer(true);
		Vector3 positionA = Vector3.MoveTowards(_a.transform.position, _b.transform.position, 4);
		Vector3 positionB = Vector3.MoveTowards(_b.transform.position, _a.transform.position, 4);

		// && binds tighter than ||, so the dead style is used when either endpoint is a locked
		// platform; other element types never trigger it.
		if(_a.elementType == ElementTypes.PLATFORM && _a.IsLocked() || _b.elementType == ElementTypes.PLATFORM && _b.IsLocked())
		{
			ReplikaFactoryPlan3D.instance.pathDrawer.DrawPath(positionA, positionB, false, false, ReplikaPathStyle.unlockDoorsPathDEAD);
		}
		else
		{
			ReplikaFactoryPlan3D.instance.pathDrawer.DrawPath(positionA, positionB, false, false, ReplikaPathStyle.unlockDoorsPath);
		}
	}
	
	#region HOVER
	public void OnBtnHover (GameObject _g)
	{
		// Empty slots are recognised by the default sprite, and no hover outline appears while the
		// CanvasGroup is not interactable.
		if(_g.GetComponent<FactoryDestinationBtn>().icon.sprite == defaultSprite) return;
		if(!GetComponent<CanvasGroup>().interactable) return;
		hoverOutline.SetActive(true);
		hoverOutline.transform.localPosition = _g.transform.localPosition;
	}
	
	public void OnBtnExit ()
	{
		hoverOutline.SetActive(false);
	}
	#endregion


}
}
