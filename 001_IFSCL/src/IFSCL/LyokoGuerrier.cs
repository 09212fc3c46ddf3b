using System;
using System.Collections.Generic;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using IFSCL.AbstractWorld;
using IFSCL.UI;

namespace IFSCL
{
	public class LyokoGuerrier : RealUnit
	{
		public static List<LyokoGuerrier> listeLG = new List<LyokoGuerrier>();

		public Lex Lex;
		public XanaControlStatus controle;
		public CostumeType lyokoCostume;
		public RevirtStatus revirtStatus;
		public LyokoGuerrier realFollow;
		public ReplikaGuide replikaGuide;
		public DnaProtocols dnaProtocols;
		public VirtualProtocols virtualProtocols;
		public BlockingProfile blockingProfile;
		public ConscienceProfile conscienceProfile;
		public FrontiereProfil frontiereProfil;
		public KneelProfile kneelProfile;
		public bool isKnownFromSC;
		public bool boundToEarth;
		public bool storyLock_diffvirt;
		public int telephoneNumInt;
		public int memoryQuantity;
		public CostumeFeedValues costumeFeed;
		public PhoneGuide phoneGuide;
		public bool isBypassKnownFromSC;
		public bool storyLock_scan;
		public bool storyLock_hscan;
		public bool storyLock_transf;
		public bool storyLock_extrap;
		public bool storyLock_virt;

		public static LyokoGuerrier GetByCharacter(CharacterBase _character)
		{
			return listeLG.Find(_lg => _lg.character == _character);
		}

		public static LyokoGuerrier GetByName(string _name)
		{
			if (Enum.TryParse(_name, true, out CharacterBase _character))
				return GetByCharacter(_character);
			return listeLG.Find(_lg => string.Equals(_lg.nomTraduit, _name, StringComparison.OrdinalIgnoreCase));
		}

		public static bool IsLyokoGuerrier(string _name)
		{
			return GetByName(_name) != null;
		}

		public static bool IsLyokoGuerrier(CharacterBase _character)
		{
			return GetByCharacter(_character) != null;
		}

		public LyokoGuide GetGuide(bool _nullable = false)
		{
			return LyokoGuide.GetByName(Lex);
		}

		public void SetObjectif(RealObjectif _objectif, bool _forced)
		{
			throw new NotImplementedException("LyokoGuerrier.SetObjectif");
		}

		public bool IsInTeam()
		{
			throw new NotImplementedException("LyokoGuerrier.IsInTeam");
		}

		public bool IsFront()
		{
			throw new NotImplementedException("LyokoGuerrier.IsFront");
		}

		public bool IsTransf()
		{
			throw new NotImplementedException("LyokoGuerrier.IsTransf");
		}

		public bool IsWanabeTransf()
		{
			throw new NotImplementedException("LyokoGuerrier.IsWanabeTransf");
		}

		public bool IsScan()
		{
			throw new NotImplementedException("LyokoGuerrier.IsScan");
		}

		public bool IsHealthScan()
		{
			throw new NotImplementedException("LyokoGuerrier.IsHealthScan");
		}

		public bool IsInScanner()
		{
			throw new NotImplementedException("LyokoGuerrier.IsInScanner");
		}

		public bool IsUnconscious()
		{
			throw new NotImplementedException("LyokoGuerrier.IsUnconscious");
		}

		public bool IsPlayer()
		{
			throw new NotImplementedException("LyokoGuerrier.IsPlayer");
		}

		public bool IsInTransporteur()
		{
			throw new NotImplementedException("LyokoGuerrier.IsInTransporteur");
		}

		public bool IsInDevirt()
		{
			throw new NotImplementedException("LyokoGuerrier.IsInDevirt");
		}

		public bool IsDisponible()
		{
			throw new NotImplementedException("LyokoGuerrier.IsDisponible");
		}

		public bool IsAvailableForCall()
		{
			throw new NotImplementedException("LyokoGuerrier.IsAvailableForCall");
		}

		public bool IsInSkidbladnirOrNavskid(bool _onlyInside = false)
		{
			throw new NotImplementedException("LyokoGuerrier.IsInSkidbladnirOrNavskid");
		}

		public bool CanVirt_ConsideringFatigue()
		{
			throw new NotImplementedException("LyokoGuerrier.CanVirt_ConsideringFatigue");
		}

		public bool HasUnstableVirt()
		{
			throw new NotImplementedException("LyokoGuerrier.HasUnstableVirt");
		}

		public bool HasDevirtMortelle()
		{
			throw new NotImplementedException("LyokoGuerrier.HasDevirtMortelle");
		}

		public CostumeType GetLyokoCostumeType()
		{
			throw new NotImplementedException("LyokoGuerrier.GetLyokoCostumeType");
		}

		public string GetLyokoCostumeName(bool _b0 = false)
		{
			throw new NotImplementedException("LyokoGuerrier.GetLyokoCostumeName");
		}

		public CdContentType GetMaterKeyCD()
		{
			throw new NotImplementedException("LyokoGuerrier.GetMaterKeyCD");
		}

		public string GetMaterCdName()
		{
			throw new NotImplementedException("LyokoGuerrier.GetMaterCdName");
		}

		public SeaVehicle GetCurrentSeaV()
		{
			throw new NotImplementedException("LyokoGuerrier.GetCurrentSeaV");
		}

		public void SetInDevirt(bool _inDevirt, DematerOriginType _origin = default)
		{
			throw new NotImplementedException("LyokoGuerrier.SetInDevirt");
		}

		public void DoScanner(bool _isHealthScan)
		{
			throw new NotImplementedException("LyokoGuerrier.DoScanner");
		}

		public void DoHScanToScan()
		{
			throw new NotImplementedException("LyokoGuerrier.DoHScanToScan");
		}

		public void Translater()
		{
			throw new NotImplementedException("LyokoGuerrier.Translater");
		}

		public void Detranslater(DetranslationType _dType)
		{
			throw new NotImplementedException("LyokoGuerrier.Detranslater");
		}

		public void CallToHelp()
		{
			throw new NotImplementedException("LyokoGuerrier.CallToHelp");
		}

		public bool CanBeDiffVirtTarget()
		{
			throw new NotImplementedException("LyokoGuerrier.CanBeDiffVirtTarget");
		}

		public void Jeremifier()
		{
			throw new NotImplementedException("LyokoGuerrier.Jeremifier");
		}

		public void WakeUp()
		{
			throw new NotImplementedException("LyokoGuerrier.WakeUp");
		}

		public bool CanAccelerateLoc()
		{
			throw new NotImplementedException("LyokoGuerrier.CanAccelerateLoc");
		}

		public bool CanDisplayInTransfBar()
		{
			throw new NotImplementedException("LyokoGuerrier.CanDisplayInTransfBar");
		}

		public bool IsInSeavOrReplikaOrSea()
		{
			throw new NotImplementedException("LyokoGuerrier.IsInSeavOrReplikaOrSea");
		}

		public bool IsOnTerritoireDeSurface()
		{
			throw new NotImplementedException("LyokoGuerrier.IsOnTerritoireDeSurface");
		}

		public bool IsReadyForTransporteur()
		{
			throw new NotImplementedException("LyokoGuerrier.IsReadyForTransporteur");
		}

		public bool IsTempAlly()
		{
			throw new NotImplementedException("LyokoGuerrier.IsTempAlly");
		}

		public void SetLyokoCostume(CostumeType _costume)
		{
			throw new NotImplementedException("LyokoGuerrier.SetLyokoCostume");
		}

		public void SetInTeam(bool _inTeam)
		{
			throw new NotImplementedException("LyokoGuerrier.SetInTeam");
		}

		public void Rename()
		{
			throw new NotImplementedException("LyokoGuerrier.Rename");
		}

		public void RenameWithOverride(string _name)
		{
			throw new NotImplementedException("LyokoGuerrier.RenameWithOverride");
		}

		public void ResetRevirtTime()
		{
			throw new NotImplementedException("LyokoGuerrier.ResetRevirtTime");
		}

		public void LureXanaOut()
		{
			throw new NotImplementedException("LyokoGuerrier.LureXanaOut");
		}

		public bool IsAloneInTower(bool _b)
		{
			throw new NotImplementedException("LyokoGuerrier.IsAloneInTower");
		}

		public bool IsAloneOnSector(bool _b0, bool _b1)
		{
			throw new NotImplementedException("LyokoGuerrier.IsAloneOnSector");
		}

		public bool IsSoleVirtualized_JeremieWarrior()
		{
			throw new NotImplementedException("LyokoGuerrier.IsSoleVirtualized_JeremieWarrior");
		}
	}
}
