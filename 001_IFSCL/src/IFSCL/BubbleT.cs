/*
 * Defines 42 bubble and speaker names as one enum with no explicit numbers.
 */
namespace IFSCL
{
	/// <summary>
	/// Thought bubbles and their speakers.
	/// </summary>
	public enum BubbleT
	{
		/// <summary>
		/// Values count from 0 in order, so Aelita is 0 and is also default(BubbleT).
		/// </summary>
		Aelita,
		AlreadyTvOnline,
		CARTHAGE_LW_BATTLE_DISABLED_WARNING,
		FD_ACCESS_DENIED,
		FORBIDDEN_ZONE,
		GMapNoNeedTelecom,
		MasterCodeCrypted,
		NO_ACTIVATED_TOWER_IN_SECTOR,
		Narrator,
		OS_firstTimeOpenInterface,
		Online,
		RTTPextractionAlreadyKnown,
		RTTPextractionNotHypo,
		SYNC_NOT_SOFTWARE_FD,
		ScExtrapolatorNotStoryLock,
		SetupPterodWarning,
		THOUGHTS_DATE_CORRECT_DAY,
		THOUGHTS_DATE_INCORRECT,
		TUNNEL_REACTOR_TUTORIAL,
		TimeManager,
		UnavailableOnLocalPost,
		bBip,
		botError,
		cannotCloseYet,
		cannotOpenYet,
		cmdDesactivated,
		conscious_condition,
		diffVirt_forbidden_storyNotFinished,
		dontNeedToDecrypt,
		forLoremIpsum,
		impossibleJournalEditeur,
		jotse_telephoneLimiteXana,
		noVoice1,
		nonParle_ouilah,
		poorLocal,
		program_firewall_interdit,
		scStatus_StandbyMustRemain,
		transf_lvLocked,
		transferBarOpen_codeBloque,
		transferBarOpen_stab,
		virtError,
		/// <summary>
		/// Adding a value before the end shifts the number of each later one; appending after this
		/// one keeps them.
		/// </summary>
		virtErrorMA
	}
}
