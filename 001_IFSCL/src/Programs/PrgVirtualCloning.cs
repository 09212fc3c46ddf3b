/*
 * Runs the virtual cloning window. A chosen warrior and a target coordinate are checked, energy is
 * requested, and the clonageSim scanner is launched; when that scanner completes, a guide named by
 * Lex.virtualClone is spawned at the coordinate and the map program starts searching for it. The
 * shared cloneStatus moves from empty to loading in VirtClone, then to OK on scan completion, and
 * back to empty on cancel, failed checks or Raz_FromRestart. While the status is OK, UpdateTimers
 * keeps the 3D model's walk and idle animations in step with the guide, and DoAnalysis makes the
 * clone chase a target. Closing the window ends the clone, refunds energy and resets every field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Pathfinding.RVO;
using DG.Tweening;
using JetBrains.Annotations;
using TMPro;
using IFSCL.Save;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
namespace IFSCL.Programs
{
  /// <summary>
  /// Programme du clonage Virtuel.=center
  /// Créé un clone du guerrier réel sélectionné, afin qu'il puisse traiter les données de façon virtuelle.=lightb
  /// FONCTIONNEMENT:
  /// 1-SelectionLW>
  /// Créé un clone afin d'analyser les évènements pour le réel.
  /// </summary>
  public class PrgVirtualCloning : ProgramsF<FVirtualCloningPrefab>
  {
    /// <summary>
    /// Gates almost every action here: a warrior can be selected and a clone started only while
    /// empty, loading means the scanner is running, and OK is set only right after lGuide has been
    /// created.
    /// </summary>
    public VirtualBuildStatus cloneStatus;
    public bool autoMove;
    /// <summary>
    /// OnOpenStarted sets this to null, so after opening, a coordinate must come from SetCRD or
    /// from the Aelita coordinate used by PreSelectAndExecute or OnOpenFinished.
    /// </summary>
    public CRDManager CRDclonage = new CRDManager();
    public VirtualWorld.LyokoGuide lGuide;
    public LyokoGuerrier lwSelected;
    public bool analysisAfterVirt;
    public bool playingWalk;
    /// <summary>
    /// Warrior queued by PreSelectAndExecute while the window was closed; OnOpenFinished consumes
    /// it once the opening animation ends.
    /// </summary>
    public LyokoGuerrier DoCloneOnOpened;
    public bool isTransmittingData;
    /// <summary>
    /// Runs once after assemblies load, before any instance exists. Each delegate looks up the
    /// program at call time, so registration does not depend on the window having been created.
    /// </summary>
    [RuntimeInitializeOnLoadMethod ( RuntimeInitializeLoadType.AfterAssembliesLoaded )]
    static void RegisterProgramsBridge ( )
    {
      ProgramsBridge.virtualCloningCloseWinSC = ( ) => GetAByOS<PrgVirtualCloning> ( OSTarget._OS , false ).CloseWin ( false );
      ProgramsBridge.virtualCloningIsTransmittingDataSC = ( ) => GetAByOS<PrgVirtualCloning> ( OSTarget._OS , false ).isTransmittingData;
      ProgramsBridge.virtualCloningOnSkidChangeSector = ( _t ) => GetAByOS<PrgVirtualCloning> ( OSTarget._OS , false ).OnSkidChangeSector ( _t );
      ProgramsBridge.virtualCloningExecutionSC = ( ) => GetA_SC<PrgVirtualCloning> ( ).Execution ( );
      ProgramsBridge.virtualCloningSetTransmitDataModeSC = ( _on ) => GetAByOS<PrgVirtualCloning> ( OSTarget._OS , false ).SetTransmitDataMode ( _on );
      ProgramsBridge.virtualCloningEndCloneSC = ( ) => GetAByOS<PrgVirtualCloning> ( OSTarget._OS , false ).EndClone ( false );
     }
    public override void OnGraphCreated ( )
    {
      Clonage3D.Instance.Hide ( );
      energyProfile = new EnergieNeeder ( DepensesEnergetiques.virtualCloning );
      DoCloneOnOpened = null;
      analysisAfterVirt = false;
    }
    public void SetCRD ( CRDManager _crd )
    {
      // Three checks reject the coordinate with the same error: it cannot be localized, it points
      // at a warrior who is not virtualized, or it points at a vehicle that is not materialized.
      // Only a coordinate that passes all three is stored and confirmed by sound.
      if ( _crd.IsNotLocalizable ( ) )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyWord ( "erreurCoord" , this );
        return;
      }
      if ( _crd.GetLyokoGuerrier ( ) != null && !_crd.GetLyokoGuerrier ( ).IsVirt ( ) )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyWord ( "erreurCoord" , this );
        return;
      }
      if ( _crd.GetVehicle ( ) != null && !_crd.GetVehicle ( ).IsMater ( ) )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyWord ( "erreurCoord" , this );
        return;
      }
      CRDclonage = _crd;
      PlayOneShot ( Singleton<BanqueSonore>.Instance.data.sonConfirmSector );
      graph.UpdateCases_TXT ( );
    }
    public override void OnSkidDemater ( DematerOriginType dematerOriginType ) => EndIfCloneWasOnReplika ( );
    public void OnSkidChangeSector ( Territoire _skidSector ) => EndIfCloneWasOnReplika ( _skidSector );
    /// <summary>
    /// Both skid events feed this check. A dematerialization passes null, so an existing clone
    /// always ends. A sector change ends it only when the clone stands on a Replika and the skid
    /// has moved to a different territory.
    /// </summary>
    void EndIfCloneWasOnReplika ( [ CanBeNull ] UnityEngine.Object _skidSector = null )
    {
      if ( cloneStatus != VirtualBuildStatus.OK )
        return;
      if ( _skidSector != null )
      {
        if ( lGuide.GetSuperc ( ).IsReplika ( ) && _skidSector != lGuide.GetTerritoire ( ) )
        {
          CompAnomalySentence ( "linkToSkidLostClone" );
          EndClone ( );
          return;
        }
      }
      else
      {
        CompAnomalySentence ( "linkToSkidLostClone" );
        EndClone ( );
      }
    }
    public void SetTransmitDataMode ( bool onOff )
    {
      graph.mainAnimator.SetBool ( "transmitData" , onOff );
      isTransmittingData = onOff;
    }
    public void TryLocate ( )
    {
      // Reopens the map and restarts the search on the clone guide, so the user can find the clone
      // again.
      if ( !IsOpen ( ) || cloneStatus != VirtualBuildStatus.OK )
        return;
      PrgVirtualMap cartProg = GetAByOS<PrgVirtualMap> ( OSTarget._OS , false );
      cartProg.Execution ( false );
      cartProg.StartResearch ( CRDManager.C ( lGuide , true ) );
    }
    /// <summary>
    /// Takes one of two paths. If the window is open, it clones right away at Aelita's coordinate.
    /// If it is closed, the warrior is queued and the window is opened, and OnOpenFinished finishes
    /// the job. In both cases analysisAfterVirt makes the clone start following a target as soon as
    /// it is built.
    /// </summary>
    public void PreSelectAndExecute ( LyokoGuerrier lgg )
    {
      UnityEngine.Debug.Log ( $"CLONAGE PreSelectAndExecute {lgg.nomTraduit}" );
      if ( IsOpen ( ) )
      {
        if ( !VarG.otherData.transferPtcModeVirtual )
        {
          CompAnomaly ( AnomalyString.transfertModeDeactivated );
          return;
        }
        CRDclonage = CRDManager.C ( VarG.aelita , false );
        SetCloneLW ( lgg );
        // SetCloneLW can refuse (incompatible character or a clone already present) and leave
        // lwSelected unchanged; this check stops cloning with the wrong warrior.
        if ( lwSelected != lgg )
          return;
        analysisAfterVirt = true;
        VirtClone ( );
      }
      else
      {
        DoCloneOnOpened = lgg;
        analysisAfterVirt = true;
        Execution ( );
      }
    }
    public override void Execution ( bool withErrorMessage = true , bool _direct = false )
    {
      // Links the clonageSim scanner to this program before the window opens.
      PrgScannerIndiv.GetSpecific ( ScannerIndivType.clonageSim , OSTarget._OS ).graph.SetPrgLink ( this , false );
      base.Execution ( withErrorMessage );
    }
    public override void OnOpenStarted ( bool direct )
    {
      Clonage3D.Instance.Show ( );
      // Drops any coordinate left over from a previous session.
      CRDclonage = null;
      if ( Clonage3D.Instance.model3dAnimator != null )
      {
        Clonage3D.Instance.model3dAnimator.Play ( "TPose" );
      }
    }
    public override void OnCancelScannerIndiv ( )
    {
      // Only a scan that is still loading is undone: the status goes back to empty and the energy
      // profile is refunded, so VirtClone can be tried again.
      if ( cloneStatus == VirtualBuildStatus.loading )
      {
        UnityEngine.Debug.Log ( $"OnCancelScannerIndiv while loading" );
        cloneStatus = VirtualBuildStatus.empty;
        energyProfile.GiveBackEnergy ( );
      }
    }
    public override void OnOpenFinished ( bool direct )
    {
      if ( DoCloneOnOpened != null )
      {
        if ( !VarG.otherData.transferPtcModeVirtual )
        {
          CompAnomaly ( AnomalyString.transfertModeDeactivated );
          return;
        }
        CRDclonage = CRDManager.C ( VarG.aelita , false );
        SetCloneLW ( DoCloneOnOpened );
        if ( lwSelected != DoCloneOnOpened )
          return;
        VirtClone ( );
      }
    }
    /// <summary>
    /// Clears the transmit flag first, even when the selection is then refused. Warriors unknown to
    /// SC and the XANA and Franz Hopper characters are rejected. _direct, used when loading a save,
    /// hides the messages.
    /// </summary>
    public void SetCloneLW ( LyokoGuerrier _lg , bool _direct = false )
    {
      isTransmittingData = false;
      if ( !_lg.isKnownFromSC || _lg.character == CharacterBase.xana || _lg.character == CharacterBase.franz_hopper )
      {
        CompAnomalyWord ( "clonageImpossibleIncomp" , this );
        return;
      }
      UnityEngine.Debug.Log ( $"SetCloneLW {_lg.nomTraduit}" );
      PushFront ( );
      // A warrior can only be chosen while no clone is loading or built; changing warrior
      // mid-build would mismatch the guide's cloneFrom.
      if ( cloneStatus != VirtualBuildStatus.empty )
      {
        if ( !_direct )
        {
          PrintWord ( "cloneErreur2" , MSGcolor.red );
          CompAnomalyWord ( "cloneErreur2" , this );
        }
        return;
      }
      lwSelected = _lg;
      Clonage3D.Instance.SetCloneLw ( lwSelected );
      if ( !_direct )
      {
        PrintText ( $"{MSG.GetWord ( "selection" )}{VarG.twoPoints}{_lg.nomTraduit}" );
      }
      graph.UpdateCases_TXT ( );
    }
    public override void OnCompleteScannerIndiv ( )
    {
      // Does nothing if a clone guide already exists, so a second completion cannot create a
      // duplicate.
      if ( LyokoGuide.GetByName ( Lex.virtualClone ) != null )
        return;
      PushFront ( );
      // Each failure below refunds energy and resets the status to empty, so the user can retry. A
      // Replika coordinate needs a materialized skid in the same territory; interior territories
      // and territories not yet built are refused.
      if ( CRDclonage == null )
      {
        CompAnomalyWord ( "erreurCoord" , this );
        energyProfile.GiveBackEnergy ( );
        cloneStatus = VirtualBuildStatus.empty;
        return;
      }
      if ( CRDclonage.GetSuperc ( ).IsReplika ( ) )
      {
        if ( !VarG.skidbladnir.IsMater ( ) || VarG.skidbladnir.GetGuide ( ).GetTerritoire ( ) != CRDclonage.GetTerritoire ( ) )
        {
          CompAnomalyWord ( "erreurCoord" , this );
          energyProfile.GiveBackEnergy ( );
          cloneStatus = VirtualBuildStatus.empty;
          return;
        }
      }
      if ( CRDclonage.GetTerritoire ( ).tType == TerritoireType.interieur || CRDclonage.GetTerritoire ( ).GetStatus ( ) == VirtualBuildStatus.empty )
      {
        CompAnomalyWord ( "erreurCoord" , this );
        energyProfile.GiveBackEnergy ( );
        cloneStatus = VirtualBuildStatus.empty;
        return;
      }
      SetTransmitDataMode ( false );
      lGuide = LyokoGuide.Create ( Lex.virtualClone , crd: CRDclonage , aTarget: true );
      // Records which warrior the clone copies, using the warrior's Lex.
      lGuide.cloneFrom = lwSelected.Lex;
      cloneStatus = VirtualBuildStatus.OK;
      PrintWord ( "cloneCreate" );
      Clonage3D.Instance.OnCloneVirt ( );
      graph.OnCloneCreated ( lGuide );
      PlayOneShot ( Singleton<BanqueSonore>.Instance.data.clonageConfirm );
      PrgVirtualMap cartProg = GetAByOS<PrgVirtualMap> ( OSTarget._OS , false );
      cartProg.Execution ( false );
      cartProg.StartResearch ( CRDManager.C ( lGuide , true ) );
      // The analysis flag is used once and then cleared, so later clones do not auto-follow unless
      // asked again.
      if ( analysisAfterVirt )
      {
        DoAnalysis ( );
      }
      analysisAfterVirt = false;
    }
    /// <summary>
    /// Checks run in order: a build in progress or a closing scanner, an existing clone, no
    /// warrior, no coordinate, a coordinate on a non-virtualized warrior or one in Carthage, a
    /// Carthage territory, a dematerialized vehicle, then a busy Carthage data interface. Energy is
    /// requested only after all checks pass, and the status becomes loading only once the scanner
    /// has been launched.
    /// </summary>
    public void VirtClone ( )
    {
      if ( cloneStatus == VirtualBuildStatus.loading || PrgScannerIndiv.GetSpecific ( ScannerIndivType.clonageSim ).IsClosing ( ) )
      {
        PrintWord ( "cloneErreurInCreation" , MSGcolor.red );
        CompAnomalyWord ( "cloneErreurInCreation" , this );
        return;
      }
      if ( cloneStatus != VirtualBuildStatus.empty )
      {
        PrintWord ( "cloneErreur2" , MSGcolor.red );
        CompAnomalyWord ( "cloneErreur2" , this );
        return;
      }
      if ( lwSelected == null )
      {
        PrintWord ( "noLwSelected" , MSGcolor.red );
        CompAnomalyWord ( "noLwSelected" , this );
        return;
      }
      if ( CRDclonage == null )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyWord ( "erreurCoord" , this );
        return;
      }
      if ( CRDclonage.GetLyokoGuerrier ( ) != null )
      {
        if ( !CRDclonage.GetLyokoGuerrier ( ).IsVirt ( ) )
        {
          PrintWord ( "erreurCoord" , MSGcolor.red );
          CompAnomalyWord ( "erreurCoord" , this );
          return;
        }
        if ( CRDclonage.GetLyokoGuerrier ( ).GetGuide ( true ).GetTerritoire ( ) == VarG.carthage )
        {
          PrintWord ( "erreurCoord" , MSGcolor.red );
          CompAnomalyText ( VarG.twoPointsIndispo + MSG.GetSentence ( "clonesForbidCarthage" ) , this );
          return;
        }
      }
      if ( CRDclonage.GetTerritoire ( ) == VarG.carthage )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyText ( VarG.twoPointsIndispo + MSG.GetSentence ( "clonesForbidCarthage" ) , this );
        return;
      }
      if ( CRDclonage.GetVehicle ( ) != null && !CRDclonage.GetVehicle ( ).IsMater ( ) )
      {
        PrintWord ( "erreurCoord" , MSGcolor.red );
        CompAnomalyWord ( "erreurCoord" , this );
        return;
      }
      // A running data interval or an active user on the Carthage data interface blocks cloning;
      // this error is reported through the transition program, not through this window.
      if ( GetAByOS<PrgCarthageDataInterface> ( OSTarget._OS , false ).T_DataInterval.IsRunning ( ) || GetAByOS<PrgCarthageDataInterface> ( OSTarget._OS , false ).currentUser != null )
      {
        GetAByOS<PrgTransition> ( OSTarget._OS , false ).CompAnomaly ( $"{MSG.GetWord ( "Mmater" )}{VarG.twoPointsIndispo}" , MSG.GetAnomaly ( "impoInterfaceUtilisation" ) );
        return;
      }
      if ( !AskForEnergyAndSEND ( ) )
        return;
      PushFront ( );
      PrgScannerIndiv.GetSpecific ( ScannerIndivType.clonageSim ).Execution ( false );
      cloneStatus = VirtualBuildStatus.loading;
    }
    public override void OnCloseStarted ( bool direct = false )
    {
      if ( Clonage3D.Instance.model3dAnimator != null )
      {
        if ( cloneStatus != VirtualBuildStatus.empty )
        {
          Clonage3D.Instance.model3dAnimator.CrossFade ( "TPose" , 0.3f );
        }
        else
        {
          Clonage3D.Instance.model3dAnimator.CrossFade ( "HumanoidIdle" , 0.3f );
        }
        playingWalk = false;
      }
      // Passes true so EndClone does not call CloseWin again while the window is already closing.
      EndClone ( true );
      energyProfile.GiveBackEnergy ( );
    }
    public override void OnCloseFinished ( )
    {
      Clonage3D.Instance.ClearModel ( );
      Raz_FromRestart ( );
    }
    public override void UpdateTimers ( )
    {
      if ( !IsOpen ( ) || cloneStatus != VirtualBuildStatus.OK )
        return;
      // Shows the guide's local x and z, e.g. a position of (12.5, 0, -3) gives "12.5,-3".
      graph.coords.text = $"{lGuide.transform.localPosition.x},{lGuide.transform.localPosition.z}";
      if ( playingWalk )
      {
        // When the guide stops or its RVO controller locks, the idle switch is delayed by 2
        // seconds instead of happening at once.
        if ( lGuide.rvoController.locked || !lGuide.isMoving )
        {
          graph.Invoke ( "backToIdle" , 2f );
          playingWalk = false;
        }
      }
      if ( !playingWalk && lGuide.isMoving )
      {
        Clonage3D.Instance.model3dAnimator.CrossFade ( "HumanoidWalk" , 0.5f );
        playingWalk = true;
      }
    }
    /// <summary>
    /// Checks again that the guide is still stopped, so idle is played only if the clone has not
    /// started moving again.
    /// </summary>
    public void ConfirmBackToIdle ( )
    {
      if ( lGuide == null )
      {
        return;
      }
      if ( lGuide.rvoController.locked || !lGuide.isMoving )
      {
        Clonage3D.Instance.model3dAnimator.CrossFade ( "HumanoidIdle" , 0.3f );
      }
    }
    /// <summary>
    /// Returns every field to its initial state. An existing guide is devirtualized first so no
    /// clone stays in the world.
    /// </summary>
    public override void Raz_FromRestart ( )
    {
      SetTransmitDataMode ( false );
      cloneStatus = VirtualBuildStatus.empty;
      lwSelected = null;
      CRDclonage = null;
      if ( lGuide != null )
      {
        lGuide.Devirtualiser ( origin: DematerOriginType.skidDeloaded );
      }
      lGuide = null;
      energyProfile.GiveBackEnergy ( );
      // The graph may already be destroyed or inactive during a restart, so its animators are
      // touched only when it is active.
      if ( graph && graph.isActiveAndEnabled )
      {
        graph.mainAnimator.Play ( "clonageWindow_idleStart" , 0 , 0 );
        graph.dna.Play ( "adnOff" );
        graph.dna1.Play ( "adnOff" );
      }
      Clonage3D.Instance.Hide ( );
      DoCloneOnOpened = null;
      analysisAfterVirt = false;
      playingWalk = false;
    }
    /// <summary>
    /// Acts only while auto-follow is on: the model returns to idle, the DNA display goes blue, the
    /// target field shows "---" and the guide stops.
    /// </summary>
    public void StopMove ( )
    {
      if ( !IsOpen ( ) || cloneStatus != VirtualBuildStatus.OK )
        return;
      if ( autoMove )
      {
        if ( Clonage3D.Instance.model3dAnimator.isActiveAndEnabled )
        {
          Clonage3D.Instance.model3dAnimator.CrossFade ( "HumanoidIdle" , 0.3f );
        }
        playingWalk = false;
        autoMove = false;
        graph.mainAnimator.Play ( "clonageWindow_onLwSet" , 0 , 1 );
        graph.dna.Play ( "adnBlueAnim" );
        graph.dna1.Play ( "adnBlueAnim" );
        graph.targetTextFieldAnimator.Play ( "clonageLoadTarget" , -1 , 0f );
        graph.target.text = "---";
        PrintText ( $"{MSG.GetWord ( "disabled" )}{VarG.twoPoints}{MSG.GetWord ( "cloneMove" )}" );
        if ( lGuide != null )
        {
          lGuide.StopMove ( true , false );
        }
      }
    }
    /// <summary>
    /// One button toggles between stopping an active follow and starting an analysis.
    /// </summary>
    public void Switch_MoveAnalysisStop ( )
    {
      if ( autoMove )
      {
        StopMove ( );
        return;
      }
      DoAnalysis ( );
    }
    /// <summary>
    /// Targets are tried in a fixed order: sissi, then odd, then the cloned warrior's own
    /// character. The first one found in the clone's territory becomes the objective. If none is
    /// found, a missing-targets message is printed.
    /// </summary>
    public void DoAnalysis ( )
    {
      if ( !IsOpen ( ) || cloneStatus != VirtualBuildStatus.OK )
        return;
      lGuide.LaunchCloneAnalysis ( );
      if ( TryFollow ( Lex.sissi.ToString ( ) ) )
      {
      }
      else if ( TryFollow ( Lex.odd.ToString ( ) ) )
      {
      }
      else
      {
        if ( TryFollow ( lwSelected.character.ToString ( ) ) )
        {
        }
        else
        {
          PrintText ( $"{VarG.twoPointsIndispo}{MSG.GetWord ( "ciblePlural" )} == {MSG.GetWord ( "missing" )}" ,MSGcolor.yellow);
          StopMove ( );
        }
      }
    }
    public bool TryFollow ( string charaName )
    {
      UnityEngine.Debug.Log ( $"TryFollow {charaName}" );
      // A target counts only if its guide exists and shares the clone guide's territoire; the
      // clone guide is looked up again by name each time.
      if ( LyokoGuide.GetByName ( charaName ) != null && LyokoGuide.GetByName ( charaName ).territoire == LyokoGuide.GetByName ( Lex.virtualClone ).territoire )
      {
        lGuide.SetObjectif ( LyokoGuide.GetByName ( charaName ) );
        graph.targetTextFieldAnimator.Play ( "clonageLoadTarget" , -1 , 0f );
        graph.target.text = $"{MSG.GetWord ( "cible" )}{VarG.twoPoints}{RefLyokoLife.Get ( charaName ).GetTranslatedName ( ).ToUpper ( )}";
        lGuide.EnableRvoController ( true );
        lGuide.StartMove ( );
        PrintText ( $"{MSG.GetWord ( "enabled" )}{VarG.twoPoints}{MSG.GetWord ( "cloneMove" )}" );
        graph.mainAnimator.Play ( "clonageWindow_onLwSet" , 0 , 1 );
        graph.dna.Play ( "adnGreenAnim" );
        graph.dna1.Play ( "adnGreenAnim" );
        autoMove = true;
        return true;
      }
      return false;
    }
    /// <summary>
    /// Devirtualizes the clone unless it is already dematerialized. cloneStatus is not reset here;
    /// Raz_FromRestart resets it when the window finishes closing. appelDepuisFermeture is true
    /// when called from OnCloseStarted, which skips CloseWin.
    /// </summary>
    public void EndClone ( bool appelDepuisFermeture = false )
    {
      if ( cloneStatus == VirtualBuildStatus.empty )
        return;
      LyokoGuide gvirt = LyokoGuide.GetByName ( Lex.virtualClone );
      if ( gvirt == null || gvirt.status != VirtualBuildStatus.demat )
      {
        LyokoGuide.GetByName ( Lex.virtualClone )?.Devirtualiser ( origin: DematerOriginType.skidDeloaded );
      }
      lGuide = null;
      SetTransmitDataMode ( false );
      if ( !appelDepuisFermeture )
      {
        CloseWin ( );
      }
    }
    public override void Load_Param_FromSavegame ( ProgramsFData data )
    {
      // -1 means no warrior was saved. Only the selection is restored, quietly via _direct; no
      // clone is rebuilt from the save.
      if ( data.cloneChara != -1 )
      {
        SetCloneLW ( LyokoGuerrier.GetByCharacter ( ( CharacterBase )data.cloneChara ) , true );
      }
    }
  }
}
