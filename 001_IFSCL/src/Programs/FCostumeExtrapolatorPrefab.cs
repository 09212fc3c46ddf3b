/*
 * Holds the costume extrapolator view's state: the warrior shown, the body values typed in, the
 * status, and whether generation or extrapolation has begun. SetupCostume starts a fresh set of
 * values and clears both flags. Each input then writes one value, and CheckFeedingValues compares
 * them with the warrior's own.
 */
using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The costume extrapolator's view: the warrior loaded, the body values entered, the status.
	/// </summary>
	public class FCostumeExtrapolatorPrefab : FContentPrefab<PrgCostumeExtrapolator>
	{
		public CostumeExtrapolator3D asset3D;
		public CostumeFeedValues feedValues;

		internal LyokoGuerrier lgShown;
		internal CostumeStatus statusShown;
		internal bool generating;
		internal bool extrapolating;

		public void SetupCostume(LyokoGuerrier lg)
		{
			lgShown = lg;
			feedValues = new CostumeFeedValues();
			generating = extrapolating = false;
		}

		/// <summary>
		/// Whether the values entered are the warrior's own.
		/// </summary>
		public bool CheckFeedingValues(CharacterBase character, bool withFeedback)
		{
			LyokoGuerrier _lg = LyokoGuerrier.GetByCharacter(character);
			if (_lg == null) return false;
			// All five values must equal the warrior's, so one mismatch returns false. A character
			// with no warrior also gives false.
			foreach (CostumeFeedInfo _type in new[] { CostumeFeedInfo.bmi, CostumeFeedInfo.bmd, CostumeFeedInfo.rhr, CostumeFeedInfo.whr, CostumeFeedInfo.bgp })
				if (feedValues.GetByFeedType(_type) != _lg.costumeFeed.GetByFeedType(_type)) return false;
			return true;
		}

		public void OnSendInputFeed(CostumeFeedInfo feedInfoType, int value)
		{
			feedValues.Set(feedInfoType, value);
		}

		public void OnGenerationStarted(CharacterBase character)
		{
			generating = true;
		}

		public void OnExtrapolationStarted(CharacterBase character)
		{
			extrapolating = true;
		}

		public void OnSetStatus(CostumeStatus status)
		{
			statusShown = status;
		}
	}
}
