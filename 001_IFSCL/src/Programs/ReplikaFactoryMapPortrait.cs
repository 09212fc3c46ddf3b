/*
 * Shows one character's face, a XANA-control marker, a selection highlight and a translation
 * points counter on the factory map. SetPortrait assigns the character, hiding the whole portrait
 * for CharacterBase.NULL, and refreshes the counter at once. Clicking makes the character leader
 * or follower and tells the map to follow them.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.UI;
using DG.Tweening;
using IFSCL;
using IFSCL.Save;
using IFSCL.Cutscenes;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using TMPro;
using EvdevoTools;

namespace IFSCL.Programs
{
public class ReplikaFactoryMapPortrait : MonoBehaviour
{
	public CharacterBase character;
	public GameObject container;
	public Image face;
	public Image selectedHL;
	public Image xanaIcon;
	public TranslationPointsCounter pointsCounter;
	
	void Awake()
	{
		container.gameObject.SetActive(false);
		selectedHL.gameObject.SetActive(false);
		xanaIcon.gameObject.SetActive(false);
	}
	
	public void SetPortrait(CharacterBase _chara)
	{
		Debug.Log(gameObject.name + " : SetPortrait " + _chara.ToString());
		character = _chara;
		if(_chara == CharacterBase.NULL)
		{
			gameObject.SetActive(false);
			container.gameObject.SetActive(false);
			face.sprite = null;
			xanaIcon.gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
			container.gameObject.SetActive(true);
			face.sprite = DataLoader.GetByKey(DataDictionaryLabel.CUSTOM_SPRITELOAD, LyokoGuerrier.GetByCharacter(_chara).GetLyokoCostumeName(true), false);

			bool isXanaControlled = LyokoGuerrier.GetByCharacter(_chara).controle != XanaControlStatus.NULL;
			xanaIcon.gameObject.SetActive(isXanaControlled);
		}
		// The highlight copies the face sprite, so for an empty portrait it is cleared too.
		selectedHL.sprite = face.sprite;
		
		UpdatePointsDisplay(true);
	}
	
	public void SetSelectedState (bool onOff)
	{
		selectedHL.gameObject.SetActive(onOff);
	}

	
	public void OnPortraitClick()
	{
		LyokoGuerrier.GetByCharacter(character).replikaGuide.SetAsLeaderOrFollower(true);
		ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).FollowChara(character);
		ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip, 1f);
	}
	
	public void UpdatePointsDisplay(bool direct)
	{
		if(pointsCounter == null) return;
		
		// Shows 0 for an empty portrait or a character not translated onto the Replika; otherwise
		// the guide's tep value.
		if(character == CharacterBase.NULL || LyokoGuerrier.GetByCharacter(character).IsTranslatedOnReplika() == false)
		{
			pointsCounter.UpdateDisplay(0, direct);
		}
		else
		{
			pointsCounter.UpdateDisplay(LyokoGuerrier.GetByCharacter(character).replikaGuide.tep, direct);
		}
	}

}
}
