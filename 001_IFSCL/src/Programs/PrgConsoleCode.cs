/*
 * Runs a code console window that works in one configured mode at a time: fenleren, build or
 * mcodeStruct, held in configConsole, where none means no mode is set. Configurer accepts a new
 * mode only while configConsole is none and then opens the window. OnOpenStarted resets the
 * textToAdd buffer, and StartingCodeIntro appends that mode's intro text and starts or initialises
 * its procedure. The simulate, save and execute commands, and Conclude, then check the mode and
 * procedure state before acting. Closing stops any active procedure, and OnCloseFinished sets the
 * mode back to none so that Configurer can accept a mode again.
 */
using System;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using static IFSCL.MSG;

namespace IFSCL.Programs
{
    public class PrgConsoleCode : ProgramsF<FConsoleCodePrefab>
    {
        /// <summary>
        /// Backing field for mcodeStructProc. It stays null until the property is first read.
        /// </summary>
        private ProgramActivity _mcodeStructProc;

        /// <summary>
        /// Creates the procedure activity on first access and reuses it after that. Its title is
        /// looked up from the consoleCodeMCodeStruct config name each time the title delegate runs.
        /// </summary>
        public ProgramActivity mcodeStructProc
        {
            get
            {
                return _mcodeStructProc ?? (_mcodeStructProc = new ProgramActivity(this, ActivityKind.procedure, () =>
                {
                    return GetWindowTitleName(ProgramConfigName.consoleCodeMCodeStruct);
                }));
            }
        }
        /// <summary>
        /// The active mode. ConfigConsoleType.none doubles as the "free" marker that Configurer
        /// checks and OnCloseFinished restores.
        /// </summary>
        public ConfigConsoleType configConsole;
        /// <summary>
        /// Text buffer that every method in this class appends to and then follows with
        /// graph.StartCR(). It is only replaced, with "\n", in OnOpenStarted.
        /// </summary>
        public string textToAdd;
        /// <summary>
        /// Set to initialized when a mode starts, confirmed by Conclude and stopped on close or
        /// floppy removal. OnCloseStarted reads it to decide whether a procedure needs stopping.
        /// </summary>
        public ConsoleCodeState consoleCodeState;

        /// <summary>
        /// Selects a console mode and opens the window, optionally loading a software code into the
        /// preview box. A second call while a mode is still set is refused with a red message and
        /// an anomaly word, and configConsole keeps its value.
        /// </summary>
        public void Configurer(ConfigConsoleType nnew, SoftwareCode softwareCode = null)
        {
            // The preview is cleared and reconfigured before the mode check, so even a refused
            // call replaces the preview contents.
            graph.boxPreview.RazStructure();
            if (softwareCode != null)
                graph.boxPreview.Config(softwareCode);

            if (configConsole == ConfigConsoleType.none)
            {
                configConsole = nnew;
                OpenWin(true);
            }
            else
            {
                PrintSentence(SentenceName.configImpossible, MSGcolor.red);
                CompAnomalyWord(WordName.configConsoleCodeImpo);
            }
        }
        /// <summary>
        /// Runs the preview's block simulation only while mcodeStructProc is running and the
        /// console is in mcodeStruct mode. Otherwise it prints the procedure's not-started message.
        /// </summary>
        public void OnStruct_Simulate()
        {
            if (mcodeStructProc.IsRunning() && configConsole == ConfigConsoleType.mcodeStruct)
            {
                graph.boxPreview.SimulateBlockCodes();
            }
            else
            {
                mcodeStructProc.MsgNotStarted();
            }
        }
        /// <summary>
        /// Saves the block structure under the same two conditions as simulation.
        /// </summary>
        public void OnStruct_Save()
        {
            if (mcodeStructProc.IsRunning() && configConsole == ConfigConsoleType.mcodeStruct)
            {
                // Conclude runs only when SaveStructure reports success. It is passed false so the
                // console window stays open after a save.
                if (graph.boxPreview.SaveStructure())
                {
                    Conclude(false);
                }
            }
            else
            {
                mcodeStructProc.MsgNotStarted();
            }
        }
        /// <summary>
        /// Handles the execute command. It is refused while the graph is typing text. In
        /// mcodeStruct mode, execute only reports a procedure that has not started, and in build
        /// mode it does nothing.
        /// </summary>
        public override void OnCmd_Exe()
        {
            if (IsOpen(true))
            {
                if (graph.IsTyping())
                {
                    PrintText(VarG.twoPointsIndispo + GetSentence(SentenceName.loadingInProgress),
                        MSGcolor.red);
                    return;
                }
                

                // For fenleren the procedure concludes if it is active and RTTP is not frozen. If it
                // was never initialised, only the "not initialised" message is printed.
                if (configConsole == ConfigConsoleType.fenleren)
                {
                    // fenleren.etat is read as "initialised". StartingCodeIntro sets it up through
                    // Initialiser when the fenleren intro runs.
                    if (GestionnaireProcedures.fenleren.etat)
                    {
                        if (VarG.otherData.isRttpFreezed)
                            PrintText(GetWord(WordName.indispo), MSGcolor.red);
                        else
                            Conclude();
                    }
                    else
                    {

                        GestionnaireProcedures.fenleren.Msg_pas_init();
                    }
                }

                // A running mcodeStruct procedure is not finished here. Completion goes through
                // OnStruct_Save and Conclude.
                if (configConsole == ConfigConsoleType.mcodeStruct)
                {
                    if (!mcodeStructProc.IsRunning())
                        mcodeStructProc.MsgNotStarted();
                }
            }
            else
            {
                PrintNotOpened(MSGcolor.black);
            }
        }

        /// <summary>
        /// Forwards to the preview box and returns its result unchanged.
        /// </summary>
        public bool SetCodeBlock(int id, CodeBlockType codeBlock)
        {
            return graph.boxPreview.SetCodeBlock(id, codeBlock);
        }

        /// <summary>
        /// Replacing textToAdd here, rather than appending, drops any text left from an earlier
        /// session before the header is added. The header pieces have no separators between them,
        /// so they run together except where "\n" is added.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            textToAdd = "\n";
            textToAdd += "initConsoleCode";
            textToAdd += "********************************************";
            textToAdd += "CONSOLE CODE INITIALIZATION";
            textToAdd += "\n";
            textToAdd += "Activating main protocols Alpha 9 - Beta 6 - Gamma 7 // access";
            textToAdd += "\n";
            textToAdd += "************";
            textToAdd += ".main system online and ready";
            textToAdd += "*********";
            textToAdd += "all system enabled";
            textToAdd += "********";
            textToAdd += "\n";
            textToAdd += "******************************";
        }

        /// <summary>
        /// Adds the mode's intro text and starts that mode's procedure. Only fenleren and mcodeStruct
        /// change consoleCodeState. build adds text only, and any other mode falls straight through
        /// to the scroll start.
        /// </summary>
        public void StartingCodeIntro()
        {
            if (configConsole == ConfigConsoleType.fenleren)
            {
                textToAdd += "\n";
                textToAdd += "*************************************";
                textToAdd += "loadfile";
                textToAdd += "**************************************";
                textToAdd += "\n";
                textToAdd += "parameters :";
                textToAdd += ".FIXNUM = 9 ";
                textToAdd += "# TRY CATCH QUANTUM FILES";
                textToAdd += ".BRAINWASH = 5000 x km activity ";
                textToAdd += "# start brainwash tests";
                textToAdd += "\n";
                textToAdd += "#savec memory user\nstart memory saving 3 # lyoko-warriors fixing on lyoko\nstart memory saving 1 # aelita materialization code\nvoid connu (trytest)[\nif self\nactivity < 15";
                textToAdd += ".try fix()";
                textToAdd += ".else if self.activity = 100";
                textToAdd += ".continue()";
                textToAdd += ".end.]";
                textToAdd += "\n";
                textToAdd += "#**************************************";
                textToAdd += "\n";
                textToAdd += "*************************.";
                textToAdd += "*******.#only before timeline activity.";
                textToAdd += "************";
                textToAdd += "\nChemical Memory Saving Configuration enabled";
                // The fenleren procedure is initialised, not started. It is finished later by Conclude
                // through Terminer.
                GestionnaireProcedures.fenleren.Initialiser(osTarget);
                this.consoleCodeState = ConsoleCodeState.initialized;
                // The fenleren branch clears the preview structure, while the mcodeStruct branch
                // shows it instead.
                graph.boxPreview.RazStructure();
            }
            else if (configConsole == ConfigConsoleType.build)
            {
                textToAdd += "\n";
                textToAdd += "***********************************";
                textToAdd += "virtual build ";
                textToAdd += "****************************************";
                textToAdd += "\n";
                textToAdd += "parameters :";
                textToAdd += ".FIXNUM = 2 ";

                textToAdd += "# TRY CATCH QUANTUM FILES";
                textToAdd += ".SYSTEM = 1000 ";
                textToAdd += "# parse all data blocks # fix towers";
                textToAdd += ".start memory saving 1 # tower code";
                textToAdd += "\n";
                textToAdd += "void connu (trytest)[\nif self.activity < 22\n";
                textToAdd += "try fix()";
                textToAdd += "\n";
                textToAdd += "else if self.activity = 100";
                textToAdd += "\ncontinue()";
                textToAdd += ".end.]";
                textToAdd += "\n";
                textToAdd += "#************************************************************************************************";
                textToAdd += "\n";
                textToAdd += "#INTERNAL Aelita K-Keys";
                textToAdd += "\n";
                textToAdd += "#***************************";
                textToAdd += "\n";
                textToAdd += "add new virtual builder codes :";
                textToAdd += "\n";
                textToAdd += "VIRTUAL BUILD CODE ? :.";
            }
            else if (configConsole == ConfigConsoleType.mcodeStruct)
            {
                textToAdd += "\n";
                textToAdd += "***********************";
                textToAdd += "loadfile";
                textToAdd += "*****************************";
                textToAdd += "\n";
                textToAdd += "MACROCODING PARAMETERS: ";
                textToAdd += ".FIXNUM = 89 ";
                textToAdd += "# Setting the fixed number of macrocoding instructions";
                textToAdd += "\n";
                textToAdd += "# Initializing floppy disc structure and allocating memory";
                textToAdd += "\n";
                textToAdd += "[W1]";
                textToAdd += "InitializeFloppyDisc()";
                textToAdd += " + AllocateMemory";
                textToAdd += "\n";
                textToAdd += "# Defining complex macrocoding algorithm with advanced mathematical calculations";
                textToAdd += "\n";
                textToAdd += "DefineMacrocodingAlgorithm(SineFunction, QuadraticEquationSolver)";
                textToAdd += "\n";
                textToAdd += "#********************************************************************************";
                textToAdd += "\n";
                textToAdd += "CreateProgramStructure()";
                textToAdd += " + AllocateMemory";
                textToAdd += "\n";
                textToAdd += "# Storing extensive macrocoding instructions on the floppy disc";
                textToAdd += "\n";
                textToAdd += "StoreMacrocodingInstructions() + AllocateMemory(CalculateInstructionSize() * NumberOfInstructions)";
                textToAdd += "\n";
                textToAdd += "# Verifying integrity of the stored code using checksum calculations";
                textToAdd += "\n";
                textToAdd += "VerifyCodeIntegrity(CalculateChecksum())";
                textToAdd += "\n";
                textToAdd += "#*****************************************************************";
                textToAdd += "\n";
                textToAdd += "[W1]";
                textToAdd += "OptimizeMacrocodingExecutionSpeed()";
                textToAdd += " + OptimizeMemoryUsage()";
                textToAdd += "\n";
                textToAdd += "# Encrypting program structure for enhanced security";
                textToAdd += "\n";
                textToAdd += "EncryptProgramStructure(AES256)";
                textToAdd += "\n";
                textToAdd += "# Implementing robust error handling mechanism for error-free execution";
                textToAdd += "\n";
                textToAdd += "ImplementErrorHandling(try-catch, exception handling)";
                textToAdd += "\n";
                textToAdd += "#****************PROCESSING******************************";
                textToAdd += "\n";
                textToAdd += "#*******************************************";
                textToAdd += "\n";
                textToAdd += "#[W1]";
                textToAdd += "Finalizing floppy disc structure and deallocating unused memory";
                textToAdd += "\n";
                textToAdd += "FinalizeFloppyDiscStructure()";
                textToAdd += " + DeallocateMemory(UnusedMemory)";
                textToAdd += "\n";
                textToAdd += "#[W2]";
                textToAdd += "Floppy disc macrocoding completed successfully with efficient memory utilization";
                textToAdd += "\nMater Code Source Configuration enabled";
                // Unlike fenleren, which is only initialised, the mcodeStruct procedure is started
                // here. That is the running state OnStruct_Simulate, OnStruct_Save and OnCmd_Exe
                // all require.
                mcodeStructProc.Start(true, osTarget);
                this.consoleCodeState = ConsoleCodeState.initialized;
                graph.boxPreview.Show();
                graph.boxPreview.UpdateText(-1);

            }
            // Runs for every mode, including unconfigured ones, so the intro text is always
            // followed by StartCR and isAnimatingIntro is always cleared.
            graph.StartCR();
            graph.isAnimatingIntro = false;
        }

        /// <summary>
        /// Appends the block-parameter printout. s is inserted verbatim after "#new parameter
        /// value: ". failed selects the red error body or the success body, and both paths end with
        /// the same closing lines and a StartCR call.
        /// </summary>
        public void AddBlockParameter(string s, bool failed)
        {
            textToAdd += "\n";
            textToAdd += "**** opening hex table **********************";
            textToAdd += "accessing authorizations";
            textToAdd += "\n";
            textToAdd += "|||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||";
            textToAdd += "\n";
            textToAdd += "read/write enabled - macrocode block params || enabling systemic changes";
            textToAdd += "\n";
            textToAdd += "*******************************************************";
            textToAdd += "\n";
            textToAdd += "#new parameter value: " + s;
            textToAdd += "\n";
            textToAdd += "gfortran -o monprog monprog.f90";
            textToAdd += "\n";
            textToAdd += "[W1]read/write confirmed || disabling systemic changes ******** SAVING";
            textToAdd += "\n";
            textToAdd += "auto reorg*********************ok";
            textToAdd += "\n";
            textToAdd += "[W1]program data_division implicit none";
            if (failed)
            {
                textToAdd += "\n";
                textToAdd += "<color=red>error</color>";
                textToAdd += "\n";
                textToAdd += "integer, parameter::block_size = 1024! Size of the data block";
                textToAdd += "\n";
                textToAdd += "integer, parameter::chunk_size = 64! Size of each chunk";
                textToAdd += "\n";
                textToAdd += "[W1]<color=red>error implenting block parameter</color>";
                textToAdd += "\n";
                textToAdd += "type::virtual_structure";
                textToAdd += "\n";
                textToAdd += "[W1]<color=red>reload structure...</color>";
                textToAdd += "\n";
                textToAdd += "end type virtual_structure";
                textToAdd += "\n";
                textToAdd += "<color=red>crash log generated :: blockerror658</color>";
            }
            else
            {

                textToAdd += "\n";
                textToAdd += "integer, parameter::block_size = 1024! Size of the data block";
                textToAdd += "\n";
                textToAdd += "integer, parameter::chunk_size = 64! Size of each chunk";
                textToAdd += "\n";
                textToAdd += "integer ::num_chunks! Number of chunks";
                textToAdd += "\n";
                textToAdd += "integer ::remaining_bytes! Remaining bytes in the data block";
                textToAdd += "\n";
                textToAdd += "integer, dimension(block_size) :: data_block! Original data block";
                textToAdd += "\n";
                textToAdd += "integer, dimension(chunk_size) :: optimized_chunk! Optimized chunk";
                textToAdd += "\n";
                textToAdd += "[W1]!Virtual structures";
                textToAdd += "\n";
                textToAdd += "type::virtual_structure";
                textToAdd += "\n";
                textToAdd += "integer ::id";
                textToAdd += "\n";
                textToAdd += "integer ::data(chunk_size)";
                textToAdd += "\n";
                textToAdd += "end type virtual_structure";
                textToAdd += "\n";
                textToAdd += "*******************************************************";
                textToAdd += "\n";
                textToAdd += "type(virtual_structure), dimension(:), allocatable::virtual_structures";
                textToAdd += "\n";
                textToAdd += "[W1]! Hex table";
                textToAdd += "\n";
                textToAdd += "integer, dimension(16) :: hex_table = [0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15]";
                textToAdd += "\n";
                textToAdd += "[W1]! Divide the data block into smaller chunks";
                textToAdd += "\n";
                textToAdd += "do i = 1, num_chunks";
                textToAdd += "\n";
                textToAdd += "do j = 1, chunk_size";
                textToAdd += " chunk(j) = data_block((i-1)*chunk_size + j)";
                textToAdd += "\n";
                textToAdd += "end do";
                textToAdd += "\n";
                textToAdd += "! Optimize the chunk using the hex table";
                textToAdd += "\n";
                textToAdd += "do j = 1, chunk_size";
                textToAdd += " optimized_chunk(j) = hex_table(chunk(j) + 1)";
                textToAdd += "\n";
                textToAdd += "end do";
            }
            textToAdd += "\n";
            textToAdd += "[W1]deallocate(virtual_structures)";
            textToAdd += "\n";
            textToAdd += "end program data_division";
            textToAdd += "\n";
            textToAdd += "*******************************************************";
            graph.StartCR();
        }
        /// <summary>
        /// Opens the simulation printout. AddSimulateCodeBlock, AddSimulateBlockCodeCheck and
        /// AddSimulateEnd append the later sections, and each of them also ends with StartCR.
        /// </summary>
        public void AddSimulateIntro()
        {
            textToAdd += "\n";
            textToAdd += "**** opening hex table **************";
            textToAdd += "accessing authorizations";
            textToAdd += "\n";
            textToAdd += "**** AUTHORIZATION GRANTED ******* ******* *******";
            textToAdd += "\n";
            textToAdd += "|||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||";
            textToAdd += "\n";
            textToAdd += "[W2]";
            textToAdd += "********simulating codeblock structure*********";
            textToAdd += "\n";
            textToAdd += "*************************************";
            textToAdd += "****************";
            graph.StartCR();
        }
        /// <summary>
        /// The block is printed by its enum name in upper case.
        /// </summary>
        public void AddSimulateCodeBlock(CodeBlockType block)
        {
            textToAdd += "\n";
            textToAdd += "#[W1]";
            textToAdd += "UPLOADING DATA*****************";
            textToAdd += "\n#[W1]loading codeblock structure: " + block.ToString().ToUpper();
            textToAdd += "\n#*******************************************************";
            graph.StartCR();
        }
        /// <summary>
        /// Prints the check section for one block, using the same upper-cased enum name as
        /// AddSimulateCodeBlock.
        /// </summary>
        public void AddSimulateBlockCodeCheck(CodeBlockType block)
        {
            textToAdd += "\n#[W1]";
            textToAdd += "TESTING DATA*****************";
            textToAdd += "\n";
            textToAdd += "#*********";
            textToAdd += "Open testing aera";
            textToAdd += "*****************";
            textToAdd += "\n";
            textToAdd += "#|||||||||||||||||||||||||";
            textToAdd += "CHECK BLOCK " + block.ToString().ToUpper();
            textToAdd += "\n#***************";
            textToAdd += "\n";
            textToAdd += "#*********";
            textToAdd += "Close testing aera";
            textToAdd += "*****************";
            graph.StartCR();
        }
        /// <summary>
        /// Closing section of the simulation printout. It appends text only and changes no state.
        /// </summary>
        public void AddSimulateEnd()
        {
            textToAdd += "\n";
            textToAdd += "*******************************************************";
            textToAdd += "\n";
            textToAdd += "[W1]";
            textToAdd += "confirmed - loading structure";
            textToAdd += "\n";
            textToAdd += "LOADING CONFIRMED";
            textToAdd += "\n";
            textToAdd += "[W1]";
            textToAdd += "simulation execution";
            textToAdd += ".............. TERMINATED";
            textToAdd += "\n";
            textToAdd += "*****************************************";
            textToAdd += "\n";
            textToAdd += "*************BUILD REPORT****************";
            textToAdd += "\n";
            textToAdd += "*****************************************";
            graph.StartCR();
        }

        /// <summary>
        /// Resets the main animator speed and plays the init sound. If the floppy player for this
        /// OS has an opened item with a software code, the console configures itself into
        /// mcodeStruct mode with that code.
        /// </summary>
        public override void OnOpenFinished(bool direct)
        {
            graph.mainAnm.speed = 1f;
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.consoleCodeInit, 1);


            // The player may be null, and each later condition is checked before the software code
            // is read.
            Lecteur a = Pupitre.GetByOS(osTarget).fdPlayer;
            if (a != null && a.HasCurrentItem() && a.interactiveElement.openCloseStatus == OpenCloseStatus.opened &&
                a.currentItem.GetSoftwareCode() != null)
            {
                // This goes through Configurer, so it is refused with the "impossible" message if
                // configConsole is already set at this point.
                Configurer(ConfigConsoleType.mcodeStruct, a.currentItem.GetSoftwareCode());
            }
        }


        /// <summary>
        /// Stops the procedure of the current mode only when consoleCodeState is not inactive, then
        /// marks the state stopped. The preview is cleared in every case.
        /// </summary>
        public override void OnCloseStarted(bool direct = false)
        {
            if (configConsole == ConfigConsoleType.fenleren && consoleCodeState != ConsoleCodeState.inactive)
            {
                GestionnaireProcedures.fenleren.Stopper();
                consoleCodeState = ConsoleCodeState.stopped;
            }

            if (configConsole == ConfigConsoleType.mcodeStruct && consoleCodeState != ConsoleCodeState.inactive)
            {
                mcodeStructProc.Interrupt();
                consoleCodeState = ConsoleCodeState.stopped;
            }

            graph.boxPreview.RazStructure();
        }

        /// <summary>
        /// Removing the floppy only affects mcodeStruct mode. That mode closes the window without
        /// the direct flag, marks the state stopped and interrupts the structure procedure.
        /// </summary>
        public override void OnFdRemoved()
        {
            if (configConsole == ConfigConsoleType.mcodeStruct)
            {
                CloseWin(false);
                consoleCodeState = ConsoleCodeState.stopped;
                mcodeStructProc.Interrupt();
            }
        }

        /// <summary>
        /// The mode is reset on the PrgConsoleCode that GetAByOS returns for osTarget. After this,
        /// Configurer can accept a new mode.
        /// </summary>
        public override void OnCloseFinished()
        {
            graph.StopCR();
            GetAByOS<PrgConsoleCode>(osTarget, false).configConsole = ConfigConsoleType.none;
        }

        /// <summary>
        /// Does nothing if the window is not open. For fenleren it needs the reuse timer stopped and
        /// energy granted; if either fails, nothing changes. The other modes conclude without
        /// further checks.
        /// </summary>
        public void Conclude(bool closeWin = true)
        {
            if (!IsOpen(false))
                return;

            if (configConsole == ConfigConsoleType.fenleren)
            {
                // While the fenleren reuse timer runs, no state changes and only an anomaly is
                // raised.
                if (FenlerenCore.instance.time_TillReuse.IsRUNNING())
                {
                    // The anomaly is raised against the PrgFenleren program, not against this console.
                    CompAnomalyString(AnomalyString.sx1, GetAByOS<PrgFenleren>(osTarget, false));
                }
                else
                {
                    // AskForEnergy returning false also leaves everything unchanged, with no
                    // message from this method.
                    if (GetAByOS<PrgFenleren>(osTarget, false).AskForEnergy(true))
                    {
                        textToAdd += ".";
                        textToAdd += "********************************************";
                        textToAdd += "ending";
                        textToAdd += "*************************************************";
                        textToAdd += "\n";
                        textToAdd += "config OK";
                        textToAdd += "\n";
                        textToAdd += "Ending GestionnaireProcedures";
                        textToAdd += "\n";
                        textToAdd += "Opening New Window";
                        textToAdd += "\n";
                        textToAdd += "____Done";
                        // PrgFenleren is opened and handed its current seconds before Terminer ends
                        // the procedure.
                        GetAByOS<PrgFenleren>(osTarget, false).OpenWin(true);
                        GetAByOS<PrgFenleren>(osTarget, false).GestionRetour(false, GetAByOS<PrgFenleren>(osTarget, false).graph.secondes);
                        // confirmed is set before Terminer, and the window is closed only when
                        // closeWin is true. OnStruct_Save passes false here.
                        this.consoleCodeState = ConsoleCodeState.confirmed;
                        GestionnaireProcedures.fenleren.Terminer();
                        graph.mainAnm.Play("ConsoleCodeAnm", -1, 0f);
                        if (closeWin) CloseWin(false);
                        graph.StartCR();
                    }
                }
            }
            else
            {
                if (configConsole == ConfigConsoleType.mcodeStruct)
                {
                    textToAdd += ".";
                    textToAdd += "********************************************";
                    textToAdd += "SAVING";
                    textToAdd += "*************************************************";
                    textToAdd += "\n";
                    textToAdd += "config OK";
                    textToAdd += "\n";
                    textToAdd += " Ending GestionnaireProcedures";
                    textToAdd += "\n";
                    textToAdd += "Opening New Window";
                    textToAdd += "\n";
                    textToAdd += "____Done";
                    this.consoleCodeState = ConsoleCodeState.confirmed;
                    // The procedure is completed first. The playing software code, if any, is told
                    // afterwards through OnStructureCompleted. When the floppy player has no
                    // playing code, that notification is skipped.
                    mcodeStructProc.Complete(true);
                    if (GetAByOS<PrgFdPlayer>(osTarget).GetPlayingSoftwareCode() != null)
                        GetAByOS<PrgFdPlayer>(osTarget).GetPlayingSoftwareCode().OnStructureCompleted();
                    graph.mainAnm.Play("ConsoleCodeAnm", -1, 0f);
                    if (closeWin) CloseWin(false);
                    graph.StartCR();
                }
                else
                {
                    // Modes other than fenleren and mcodeStruct, such as build, get only the
                    // animation and StartCR. The state is not changed and the window is not
                    // closed.
                    graph.mainAnm.Play("ConsoleCodeAnm", -1, 0f);
                    graph.StartCR();
                }
            }
        }

        /// <summary>
        /// Prints the new time target from PrgFenleren's seconds, formatted as seconds followed by
        /// ":00". For example, 42 prints "42:00 : ".
        /// </summary>
        public void MSGchanger()
        {
            textToAdd += ".";
            textToAdd += "\n";
            textToAdd += "modification - new seconds";
            textToAdd += "\n";
            textToAdd += "**************";
            textToAdd += " actual time destination : ";
            textToAdd += GetAByOS<PrgFenleren>(osTarget, false).graph.secondes.ToString() + ":00 : ";
            textToAdd += "**************";
            graph.StartCR();
        }
        /// <summary>
        /// Restores the state and mode by casting the saved values back to their enums. Null data
        /// leaves the current values as they are.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null)
                return;
            consoleCodeState = (ConsoleCodeState)data.consoleCodeState;
            configConsole = (ConfigConsoleType)data.configConsole;
        }
    }
}
