using System;

namespace IFSCL.Programs
{
	public class FCostumeExtrapolatorPrefab : FContentPrefab<PrgCostumeExtrapolator>
	{
		public CostumeExtrapolator3D asset3D;
		public CostumeFeedValues feedValues;

		public void SetupCostume(LyokoGuerrier lg)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.SetupCostume");
		}

		public bool CheckFeedingValues(CharacterBase character, bool withFeedback)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.CheckFeedingValues");
		}

		public void OnSendInputFeed(CostumeFeedInfo feedInfoType, int value)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.OnSendInputFeed");
		}

		public void OnGenerationStarted(CharacterBase character)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.OnGenerationStarted");
		}

		public void OnExtrapolationStarted(CharacterBase character)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.OnExtrapolationStarted");
		}

		public void OnSetStatus(CostumeStatus status)
		{
			throw new NotImplementedException("FCostumeExtrapolatorPrefab.OnSetStatus");
		}
	}
}
