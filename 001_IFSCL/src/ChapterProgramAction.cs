/*
 * Applies a named story preset to software-code and program state: it sets retakes, edit dates,
 * code issues and status on SoftwareCode entries, and sets program flags or uninstalls programs.
 * An unknown preset name does nothing.
 */
using System;
using Beebyte.Obfuscator;
using IFSCL.Programs;
using IFSCL.RealWorld;

namespace IFSCL
{
	public static class ChapterProgramAction
	{
		public static void Call(string presetName)
		{
			// Read once, so every entry changed by a preset gets the same timestamp.
			DateTime now = TimeManager.ABSTRACT_TIME.dateTime;
			if (presetName == "ch03_codeearth_mono")
			{
				SoftwareCode byEnum = SoftwareCode.GetByEnum(CdContentType.EntranceDataCheck, false);
				// EntranceDataCheck needs 6 retakes, gets 10 issues and is set to auto-solve;
				// SectorSecurisationCheck gets 10 issues, 0 retakes and no status change.
				byEnum.totalRetakesNeeded = 6;
				byEnum.lastEditDate = now;
				byEnum.GenerateCodeIssues(10);
				byEnum.SetCodingStatus(CodingStatus.AutoSolving, false);
				SoftwareCode byEnum2 = SoftwareCode.GetByEnum(CdContentType.SectorSecurisationCheck, false);
				byEnum2.totalRetakesNeeded = 0;
				byEnum2.lastEditDate = now;
				byEnum2.GenerateCodeIssues(10);
				ProgramsF.GetA_SC<PrgMonoscan>(false).Uninstall(true);
				ProgramsF.GetA_SC<PrgSuperscan>(false).Uninstall(true);
				return;
			}
			if (presetName == "ch07_codeearthfront")
			{
				ProgramsF.GetA_SC<PrgCodeEarth>(false).firstLoadCompleted = false;
				SoftwareCode byEnum3 = SoftwareCode.GetByEnum(CdContentType.MonitoringUploc, false);
				byEnum3.totalRetakesNeeded = 0;
				// AddDays(-1.0) dates the edit exactly one day before the current abstract time.
				byEnum3.lastEditDate = now.AddDays(-1.0);
				byEnum3.OnStructureCompleted();
				byEnum3.SolveCodeIssues();
				byEnum3.GenerateDataMergeMissing(CodeBlockType.LyokoWorld);
				ProgramsF.GetA_SC<PrgVirtualPacker>(false).expectedStoryBlock = CodeBlockType.LyokoWorld;
				return;
			}
			// Applies the same code steps as "ch07_codeearthfront" but leaves firstLoadCompleted
			// as it is. Before that, it adds the source PC item when Pupitre3's player holds no
			// current item.
			if (presetName == "quick")
			{
				if (!Pupitre.GetByType(PupitreType.Pupitre3, false).fdPlayer.HasCurrentItem())
				{
					RealWorld.Inventory.InventoryManager.AddItem(Inv.SourcePCWindows10);
				}
				SoftwareCode byEnum4 = SoftwareCode.GetByEnum(CdContentType.MonitoringUploc, false);
				byEnum4.totalRetakesNeeded = 0;
				byEnum4.lastEditDate = now.AddDays(-1.0);
				byEnum4.OnStructureCompleted();
				byEnum4.SolveCodeIssues();
				byEnum4.GenerateDataMergeMissing(CodeBlockType.LyokoWorld);
				ProgramsF.GetA_SC<PrgVirtualPacker>(false).expectedStoryBlock = CodeBlockType.LyokoWorld;
			}
		}
	}
}
