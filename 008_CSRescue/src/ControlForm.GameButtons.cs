/*
 * Handles the game control panel's buttons. The handlers edit and load AI plugins for the virtual
 * red and blue robots; start, pause, stop and reset games; relocate, penalise and park robots;
 * switch the world and the game mode; and copy environment-object poses back into the field data.
 * The AI flow runs from pB_AI_Click to EditAI, which hides this form behind the state-machine
 * editor. When the editor closes, Action_AfterAIFormClose loads the chosen plugin and starts play
 * through pB_GamePlay_Click. Penalty and relocation both look up a reset point in field-local
 * coordinates and then add the field's X/Z offset back. The handlers share several flags on the
 * form: bStartAITest, bQuitAtStart, bInRelocate and ICOOL_Relocate_Count.
 */
using CBase;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CS.Base;
using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue.Lib;
using CS.Rescue.Map;
using RED_StateMachine;

namespace CS.Rescue
{
    public partial class ControlForm : Form
    {
        /// <summary>
        /// Unloads both virtual AIs, hides this form and shows the state-machine editor. The editor
        /// is created once and reused, so the close callback is subscribed only once. The current
        /// task list size and task index are saved into CSF before showing, so the close handler
        /// can restore the task.
        /// </summary>
        private void EditAI()
        {
            // The confirmation appears only on platforms with vision. Answering No returns before
            // any AI is unloaded or the form is hidden.
            if (RscSYS.curPltfm.bHasVision && LanHelp.Show("For vision based Virtual robot AI, please use the AI template at 'CSRS\\RSC-XXXX\\User\\RSC\\DRANEBEX_AI\\' to develop. Continue develop real robot AI with this AI develop Panel?",
                                                            "基于视觉的虚拟小车智能请利用目录下的模板'CSRS\\RSC-XXXX\\User\\RSC\\DRANEBEX_AI\\'开发。继续用当前开发工具开发实体机器人智能程序？", CS.Base.Doc.RscSYS.Get("Continue", "继续"), MessageBoxButtons.YesNo) == DialogResult.No) return;

            AllEntities.Virtual_Red.UnLoadAI();
            AllEntities.Virtual_Blue.UnLoadAI();

            TopMost = false;
            this.Hide();
            if (SMAI_Form == null)
            {
                SMAI_Form = new RED_StateMachine.RED_StateMachineForm(AIFormString);
                SMAI_Form.TeldenoFrmAction_AftAIClose += Action_AfterAIFormClose;
            }

            pB_AI.Enabled = false;
            CSF.Assessment_TotalTasks = ICh_Task_Manager.MyTaskList.Count;
            CSF.Assessment_CurTask = ICh_Task_Manager.curTask;
            // Stays false while editing. Action_AfterAIFormClose sets it only after a plugin has
            // loaded and play has started, and pB_GameStop_Click uses it to reopen the editor.
            bStartAITest = false;
            SMAI_Form.Show();
        }
        /// <summary>
        /// Runs when the AI editor closes. The panel is restored first, so it comes back even when
        /// the editor produced no plugin (AIDLL null). Otherwise it puts the blue robot at the task
        /// start pose and consumes the plugin name. It then loads that plugin into the side chosen
        /// by bTestingBlue, starts that side's console and starts play.
        /// </summary>
        private async void Action_AfterAIFormClose()
        {
            pB_AI.Enabled = true;
            TopMost = true;
            Show();
            UpdateButtons();
            if (SMAI_Form == null)
                return;
            if (SMAI_Form.AIDLL == null)
                return;

            Vector3 pos = new Vector3(0, 0, 0);
            Vector3 rot = new Vector3(0, 0, 0);
            // GetPose fills pos and rot only when it returns true; otherwise the blue robot stays
            // where it is. The blue robot is posed whichever side is being tested.
            if (ICh_Task_Manager.GetPose(ref pos, ref rot))
            {
                AllEntities.Virtual_Blue.SetPose(pos, rot);
            }

            string AIPluginName = SMAI_Form.AIDLL;
            // Cleared at once, so the same plugin is not loaded again on a later close or when
            // PB_Blue_Load_Click runs.
            SMAI_Form.AIDLL = null;
            ICh_Task_Manager.curTask = CSF.Assessment_CurTask;
            ComboBox_Taskes.SelectedIndex = ICh_Task_Manager.curTask;
            // With single-task mode set, pB_GamePlay_Click skips its assessment restart from task
            // 0, so the task restored just above stays selected.
            ICh_Task_Manager.bSIngleTaskMode = true;
            ICh_Task_Manager.bAllowPause = true;

            if (SMAI_Form.bTestingBlue)
            {
                GameInfo.BlueTeam.RobA.AIFile = AIPluginName;
                // The load is awaited and its outcome is read from bLoadAIRes. On failure a
                // message is shown and the method returns, so the game is not started and
                // bStartAITest stays false.
                await AllEntities.Virtual_Blue.LoadAI(GameInfo.BlueTeam.RobA.AIFile);
                if (!AllEntities.Virtual_Blue.bLoadAIRes)
                {
                    LanHelp.Show("Failed to Load " + GameInfo.BlueTeam.RobA.AIFile + ".", "加载文件： " + GameInfo.BlueTeam.RobA.AIFile + "失败..");
                    return;
                }
                GameInfo.BlueTeam.Name = AllEntities.Virtual_Blue.GetTeamName();
                // Calls the virtual-blue button handler directly, as if the button were clicked.
                PB_VirtualBlue_Click(PB_VirtualBlue, null);
                StartRobotConsole(BLueAIConsoleFile);
            }
            else
            {
                GameInfo.RedTeam.RobA.AIFile = AIPluginName;
                await AllEntities.Virtual_Red.LoadAI(GameInfo.RedTeam.RobA.AIFile);
                if (!AllEntities.Virtual_Red.bLoadAIRes)
                {
                    LanHelp.Show("Failed to Load " + GameInfo.RedTeam.RobA.AIFile + ".", "加载文件： " + GameInfo.RedTeam.RobA.AIFile + "失败. ");
                    return;
                }
                GameInfo.RedTeam.Name = AllEntities.Virtual_Red.GetTeamName();
                PB_VirtualRed_Click(PB_VirtualRed, null);
                StartRobotConsole(RedAIConsoleFile);
            }
            // The game clock starts from the blue robot's simulation time, even when red is the
            // side being tested. The elapsed time is zeroed before play starts.
            GameInfo.GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime;
            GameInfo.elapse_time = 0;
            pB_GamePlay_Click(null, null);
            // Set only after play has started, so stopping from now on reopens the AI editor.
            bStartAITest = true;
        }

        /// <summary>
        /// Moves the robot to the nearest reset point and freezes it. The robot position is made
        /// field-local by subtracting the field's X and Z (Y is untouched). The lookup gets the
        /// opponent's position and false, whereas relocation passes true. The result's XYZ plus the
        /// offset becomes the new position, and W becomes the rotation about Y.
        /// </summary>
        private void PanaltyRobot(DIY_WheelWithArm_RobotEntity rob, RobotID robID, ref int PenaltyTime, string RobStr)
        {
            FieldDesigner fld = AllEntities.CurField;
            Vector3 offset = new Vector3(AllEntities.CurField.Position.X, 0, AllEntities.CurField.Position.Z);
            Vector4 res;

            res = fld.FindNearestResetPoint(rob.Position - offset,
                                              rob.Rotation, GetOppoRobotPos(robID), false);
            rob.SetPose(new Vector3(res.X, res.Y, res.Z) + offset, new Vector3(0, res.W, 0));

            // The freeze is counted in update ticks, using integer division. For example, an
            // Interval of 50 gives 9000 / 50 = 180 ticks. The value is written through the ref
            // into the team's PenaltyTime field.
            PenaltyTime = 9000 / MyUpdate.Interval;

            if (robID == RobotID.BLUE)
            {
                // Any deposit in progress is abandoned, and the robot's search is restarted.
                GameInfo.BlueTeam.RobA.bUnloadingGem = false;
                AllEntities.Virtual_Blue.StartSearch();
                AddSBInfo(RobotID.BLUE, RscSYS.Get("Penalty, Frozen 10sec", "处罚： 停止 10 秒"),
                                         "Blue team penalty. Frozen 10 seconds.");
            }
            else
            {
                GameInfo.RedTeam.RobA.bUnloadingGem = false;
                AllEntities.Virtual_Red.StartSearch();
                AddSBInfo(RobotID.RED, RscSYS.Get("Penalty, Frozen 10sec", "处罚： 停止 10 秒"),
                                        "Red team penalty. Frozen 10 seconds.");
            }
        }
        /// <summary>
        /// Passes the red robot's PenaltyTime by ref, so PanaltyRobot sets the freeze on the team
        /// record directly.
        /// </summary>
        private void Penalty_Red()
        {
            PanaltyRobot(AllEntities.Virtual_Red, RobotID.RED, ref GameInfo.RedTeam.RobA.PenaltyTime, "Red");
        }
        private void Penalty_Blue()
        {
            PanaltyRobot(AllEntities.Virtual_Blue, RobotID.BLUE, ref GameInfo.BlueTeam.RobA.PenaltyTime, "Blue");
        }

        /// <summary>
        /// Relocates the blue robot to a reset point. With bShowDialog false it moves without
        /// asking and without a freeze. In ICooL mode, during a game that is neither resuming nor
        /// idle, the dialog shows how many relocations have been used. Only a Yes answer counts
        /// toward the limit of 3 that PB_Blue_Relocate_Click enforces.
        /// </summary>
        private void Relocate_BlueA(bool bShowDialog)
        {
            lock (_Reloc_Blue)
            {
                // A C# lock is re-entrant on the same thread, so this flag is what rejects a
                // nested call while a relocation is already in progress.
                if (bInRelocate)
                    return;
                bInRelocate = true;
                FieldDesigner fld = AllEntities.CurField;
                DIY_WheelWithArm_RobotEntity rob = AllEntities.Virtual_Blue;
                RobotID tID = RobotID.BLUE;
                GameRobot rtA = GameInfo.BlueTeam.RobA;
                Vector3 offset = new Vector3(AllEntities.CurField.Position.X, 0, AllEntities.CurField.Position.Z);

                // When no dialog is wanted, the result starts as true, so the relocation goes
                // ahead unconfirmed.
                bool bDlgRes = !bShowDialog;
                if (!bDlgRes)
                {
                    if (CSF.bICooL && GameInfo.game_state != GameState.GAME_RESUME && GameInfo.game_state != GameState.IDLE)
                    {
                        bDlgRes = LanHelp.Show("Virtual Blue : Relocate?\r\n\r\n(Allowed to rolocate up to 3 times, already relocated " +
                                     ICOOL_Relocate_Count.ToString() + " times.",
                                     "重置蓝色机器人? \r\n\r\n每场比赛最多可重置3次，已经重置 " +
                                     ICOOL_Relocate_Count.ToString() + " 次。",
                                     RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                        // Only a confirmed relocation raises the count; answering No leaves it
                        // unchanged.
                        if (bDlgRes)
                            ICOOL_Relocate_Count++;
                    }
                    else
                        bDlgRes = LanHelp.Show("Virtual Blue : Relocate?",
                                           "重置蓝色机器人?",
                                           RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                if (bDlgRes)
                {
                    Vector4 res = fld.FindNearestResetPoint(rob.Position - offset,
                                                            rob.Rotation, GetOppoRobotPos(tID), true);
                    rob.SetPose(new Vector3(res.X, res.Y, res.Z) + offset, new Vector3(0, res.W, 0));
                    // A robot caught mid-deposit is logged as a failed deposit; otherwise the move
                    // is logged as lack of progress. In assessment mode the "Relocated" scoreboard
                    // message is left out, but the log entry is still written.
                    if (rtA.bUnloadingGem)
                    {
                        AddSBInfo(RobotID.BLUE, RscSYS.Get("Deposited unsuccessfully", "卸载失败"),
                                                "Blue team deposited unsucessfully");
                        CompetitionLog.Add("BlueA Unloading Failed.!Score = " + GameInfo.BlueTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
                    }
                    else
                    {
                        if (!CSF.bAssessment)
                            AddSBInfo(RobotID.BLUE, RscSYS.Get("Relocated", "位置重置"),
                                                    "Blue team Relocated");
                        CompetitionLog.Add("BlueA Lack of Progress!Score = " + GameInfo.BlueTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
                    }

                    rtA.bUnloadingGem = false;
                    AllEntities.Virtual_Blue.StartSearch();
                    // Only manual relocations (with the dialog) freeze the robot, for the same
                    // 9000 / Interval ticks as a penalty.
                    if (bShowDialog)
                        rtA.PenaltyTime = 9000 / MyUpdate.Interval;
                }
                bInRelocate = false;
            }
        }
        /// <summary>
        /// Red counterpart of Relocate_BlueA. It has no lock, no busy flag, no relocation limit and
        /// no assessment case; answering No returns before anything moves.
        /// </summary>
        private void Relocate_RedA(bool bShowDialog)
        {
            FieldDesigner fld = AllEntities.CurField;
            DIY_WheelWithArm_RobotEntity rob = AllEntities.Virtual_Red;
            RobotID tID = RobotID.RED;
            GameRobot rtA = GameInfo.RedTeam.RobA;
            Vector3 offset = new Vector3(AllEntities.CurField.Position.X, 0, AllEntities.CurField.Position.Z);

            if (bShowDialog && LanHelp.Show("Virtual Red : Relocate?",
                                      "重置红色机器人?",
                                      RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            Vector4 res = fld.FindNearestResetPoint(rob.Position - offset,
                                                      rob.Rotation, GetOppoRobotPos(tID), true);
            rob.SetPose(new Vector3(res.X, res.Y, res.Z) + offset, new Vector3(0, res.W, 0));
            if (rtA.bUnloadingGem)
            {
                AddSBInfo(RobotID.RED, RscSYS.Get("Deposited unsuccessfully", "卸载失败"),
                                        "Red team deposited unsucessfully");
                CompetitionLog.Add("RedA Unloading Failed.!Red Score = " + GameInfo.RedTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
            }
            else
            {
                AddSBInfo(RobotID.RED, RscSYS.Get("Relocated", "位置重置"), "Red team Relocated");
                CompetitionLog.Add("RedA Lack of Progress!Red Score = " + GameInfo.RedTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
            }

            rtA.bUnloadingGem = false;
            AllEntities.Virtual_Red.StartSearch();
            if (bShowDialog)
                rtA.PenaltyTime = 9000 / MyUpdate.Interval;
        }

        /// <summary>
        /// Opens a new debug window only when the current one has no window handle. RobotDebugForm
        /// must already reference an object for this check.
        /// </summary>
        private void ShowDebugInfo()
        {
            if (!RobotDebugForm.IsHandleCreated)
            {
                RobotDebugForm = new RobotDebugInfo();
                RobotDebugForm.Show();
            }
        }

        /// <summary>
        /// When bQuitAtStart is set the confirmation is skipped. Quitting marks the team and parks
        /// the robot at (100, 0.2, 100) with its rotation unchanged, and the flag is then cleared.
        /// </summary>
        private void QuitRed()
        {
            if (bQuitAtStart || LanHelp.Show("Red team : Quit?",
                "退出红色机器人？",
                RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                GameInfo.RedTeam.bQuit = true;
                AllEntities.Virtual_Red.SetPose(new Vector3(100, 0.2f, 100), AllEntities.Virtual_Red.Rotation);
                bQuitAtStart = false;
            }
        }
        private void QuitBlue()
        {
            if (bQuitAtStart || LanHelp.Show("Blue team : Quit?",
                                              "退出蓝色机器人？",
                                              RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                GameInfo.BlueTeam.bQuit = true;
                // Blue is parked at (99, 0.2, 100), one unit from red's parking point.
                AllEntities.Virtual_Blue.SetPose(new Vector3(99, 0.2f, 100), AllEntities.Virtual_Blue.Rotation);
                bQuitAtStart = false;
            }
        }

        /// <summary>
        /// Clears blue's quit flag and, if bReset is true, puts blue at the task start pose. It
        /// then shows every task object, advances the task and syncs the combo box and the blue
        /// robot's game ID and task. A new RunTaskForm is opened on every call.
        /// </summary>
        private void MoveToNextTask_ForGameCtr(bool bReset = true)
        {
            GameInfo.BlueTeam.bQuit = false;
            if (bReset)
            {
                Vector3 pos = new Vector3(0, 0, 0);
                Vector3 rot = new Vector3(0, 0, 0);
                if (ICh_Task_Manager.GetPose(ref pos, ref rot))
                {
                    AllEntities.Virtual_Blue.SetPose(pos, rot);
                }
            }
            BRASAREL_Entity[,] objslst = AllEntities.Task_Objs;
            // The loops run from each dimension's lower bound to its upper bound, so the whole 2D
            // array is covered. Empty slots are skipped by the null-conditional call.
            var upr_i = objslst.GetUpperBound(0);
            var upr_j = objslst.GetUpperBound(1);
            for (int i = objslst.GetLowerBound(0); i <= upr_i; i++)
                for (int j = objslst.GetLowerBound(1); j <= upr_j; j++)
                {
                    objslst[i, j]?.Show();
                }
            AllEntities.Virtual_Blue.ResetTime();
            GameInfo.MoveToNextTask();
            UpdateButtons();
            ComboBox_Taskes.SelectedIndex = ICh_Task_Manager.curTask;
            AllEntities.Virtual_Blue.SetGameID(ICh_Task_Manager.curTask);
            AllEntities.Virtual_Blue.SetTask();
            bTask_TimeOut = false;

            RunTaskForm TaskForm = new RunTaskForm();
            TaskForm.Show();
        }
        /// <summary>
        /// Refuses to start when neither robot has an AI file name of at least two characters.
        /// bCoSpaceGame is forced to false first, so the check below always enters its block.
        /// </summary>
        private void pB_GamePlay_Click(object sender, EventArgs e)
        {
            if ((AllEntities.Virtual_Blue.AI_File == null || AllEntities.Virtual_Blue.AI_File.Length < 2) &&
                (AllEntities.Virtual_Red.AI_File == null || AllEntities.Virtual_Red.AI_File.Length < 2))
            {
                LanHelp.Show("AI file isn't loaded", "没装载程序");
                return;
            }
            AllEntities.Virtual_Blue.ReSetGameID();
            AllEntities.Virtual_Red.ReSetGameID();


            if (GameInfo.bCoSpaceGame)
                GameInfo.bCoSpaceGame = false;


            bQuitAtStart = false;
            // Read before PlayGame and UpdateButtons run. A team whose quit button is disabled at
            // this point is made to quit through its quit handler once play has begun.
            bool doBlue = !PB_Blue_Quit.Enabled;
            bool doRed = !PB_Red_Quit.Enabled;

            // Every start of play resets the ICooL relocation allowance.
            ICOOL_Relocate_Count = 0;


            if (!GameInfo.bCoSpaceGame)
            {

                // A full assessment run (not single-task mode) restarts at task 0 and advances
                // through MoveToNextTask_ForGameCtr without repositioning the blue robot.
                if (CSF.bAssessment && !ICh_Task_Manager.bSIngleTaskMode)
                {
                    ICh_Task_Manager.curTask = 0;
                    MoveToNextTask_ForGameCtr(false);
                }
            }
            // The state is captured before PlayGame. Resuming from pause therefore keeps the task
            // objects and scores, while any other start clears them.
            GameState state = GameInfo.game_state;
            PlayGame();
            if (CSF.bAssessment && state != GameState.GAME_PAUSED)
            {
                AllEntities.ResetAllTaskObjs();
                // Clears Task_Score entries 0 through 5, six entries in all.
                for (int i = 0; i <= 5; i++)
                    Task_Score[i] = 0;
            }
            UpdateButtons();

            // Set just before the simulated quit clicks, so the quit dialog is skipped. QuitBlue
            // and QuitRed clear the flag once they have quit.
            bQuitAtStart = (doBlue || doRed);
            if (doBlue)
                PB_Blue_Quit_Click(PB_Blue_Quit, null);
            if (doRed)
                PB_Red_Quit_Click(PB_Red_Quit, null);
        }

        private void pB_GamePause_Click(object sender, EventArgs e)
        {
            PauseGame();
            UpdateButtons();
        }
        /// <summary>
        /// Does nothing further when StopGame returns false. Otherwise it unloads the virtual
        /// robots' AIs, stops the virtual robots and any real robots present, and reopens the AI
        /// editor if play was started from it. In assessment mode the blue robot goes back to the
        /// task start pose.
        /// </summary>
        private void pB_GameStop_Click(object sender, EventArgs e)
        {
            if (!StopGame())
                return;


            UpdateButtons();


            if (AllEntities.Virtual_Red != null)
            {
                AllEntities.Virtual_Red.UnLoadAI();
                AllEntities.Virtual_Blue.Stop();
            }
            if (AllEntities.Virtual_Blue != null)
            {
                AllEntities.Virtual_Blue.UnLoadAI();
                AllEntities.Virtual_Red.Stop();
            }

            if (AllEntities.Real_Blue != null)
            {
                AllEntities.Real_Blue.Stop();
            }
            if (AllEntities.Real_Red != null)
            {
                AllEntities.Real_Red.Stop();
            }
            if (bStartAITest)
            {
                pB_AI_Click(pB_AI, null);
            }
            if (CSF.bAssessment)
            {
                Vector3 pos = new Vector3(0, 0, 0);
                Vector3 rot = new Vector3(0, 0, 0);
                if (ICh_Task_Manager.GetPose(ref pos, ref rot))
                {
                    AllEntities.Virtual_Blue.SetPose(pos, rot);
                }
            }
        }
        private void pB_GameReset_Click(object sender, EventArgs e)
        {
            ResetGame();
            UpdateButtons();
        }
        /// <summary>
        /// Check is the specified process running?
        /// </summary>
        /// <param name="programName">process name</param>
        /// <returns></returns>
        private static bool IsProcessRunning(string programName)
        {
            // The name is matched without the .exe extension. Any running process with that name
            // counts.
            Process[] processes = Process.GetProcessesByName(programName);
            return processes.Length != 0;
        }

        /// <summary>
        /// Launches the console minimised only when programName.exe exists and no process with that
        /// name is running, so repeated calls do not start duplicates. The path resolves against
        /// the current working directory.
        /// </summary>
        private static void StartRobotConsole(string programName)
        {

            if (!File.Exists(programName + ".exe") || IsProcessRunning(programName))
                return;

            Process p1 = new Process();
            p1.StartInfo = new ProcessStartInfo
            {
                FileName = programName,
                WindowStyle = ProcessWindowStyle.Minimized
            };
            p1.Start();
        }

        /// <summary>
        /// Starts the blue console, and the red one too unless ICooL mode is on. It invokes the
        /// virtual-blue handler and unloads both AIs before opening the editor.
        /// </summary>
        private void pB_AI_Click(object sender, EventArgs e)
        {
            StartRobotConsole(BLueAIConsoleFile);
            if (!CSF.bICooL)
                StartRobotConsole(RedAIConsoleFile);

            PB_VirtualBlue_Click(null, null);
            if (AllEntities.Virtual_Blue != null)
                AllEntities.Virtual_Blue.UnLoadAI();
            if (AllEntities.Virtual_Red != null)
                AllEntities.Virtual_Red.UnLoadAI();
            EditAI();
        }
        private void pB_AIDebug_Click(object sender, EventArgs e)
        {
            ShowDebugInfo();
            UpdateButtons();
        }
        /// <summary>
        /// Stops robots and ends the game, enters ready, then reloads blue's AI. AIDLL is cleared
        /// so a later editor close cannot load a pending plugin over this one. In assessment mode
        /// it also reselects the current task, clears task objects and scores, and moves blue to
        /// the task start pose.
        /// </summary>
        private async void PB_Blue_Load_Click(object sender, System.EventArgs e)
        {
            StopRobot_and_EndGame(false);
            Enter_Ready();
            StartRobotConsole(BLueAIConsoleFile);
            AllEntities.Virtual_Blue.UnLoadAI();
            if (SMAI_Form != null)
                SMAI_Form.AIDLL = null;
            await LoadAI_BLueA();
            AllEntities.Virtual_Blue.ReSetGameID();
            bTask_TimeOut = false;
            UpdateButtons();

            if (ColorDef_Form != null)
            {
                ColorDef_Form.Close();
                ColorDef_Form = null;
            }

            if (CSF.bAssessment)
            {
                ComboBox_Taskes.SelectedIndex = ICh_Task_Manager.curTask;
                ComboBox_Taskes_SelectedIndexChanged(null, null);
                AllEntities.Virtual_Blue.SetGameID(ICh_Task_Manager.curTask);


                AllEntities.ResetAllTaskObjs();
                for (int i = 0; i <= 5; i++)
                    Task_Score[i] = 0;

                Vector3 pos = new Vector3(0, 0, 0);
                Vector3 rot = new Vector3(0, 0, 0);
                if (ICh_Task_Manager.GetPose(ref pos, ref rot))
                {
                    AllEntities.Virtual_Blue.SetPose(pos, rot);
                }
            }
        }
        /// <summary>
        /// Red counterpart without the game stop, the ready state or the assessment handling.
        /// </summary>
        private async void PB_Red_Load_Click(object sender, System.EventArgs e)
        {
            StartRobotConsole(RedAIConsoleFile);
            AllEntities.Virtual_Red.UnLoadAI();
            if (SMAI_Form != null)
                SMAI_Form.AIDLL = null;

            await LoadAI_RedA();
            AllEntities.Virtual_Red.ReSetGameID();
            UpdateButtons();

            if (ColorDef_Form != null)
            {
                ColorDef_Form.Close();
                ColorDef_Form = null;
            }
        }
        /// <summary>
        /// The ICooL limit of 3 is checked here, before the dialog; Relocate_BlueA raises the count
        /// only when the user confirms.
        /// </summary>
        private void PB_Blue_Relocate_Click(object sender, System.EventArgs e)
        {
            if (CSF.bICooL && ICOOL_Relocate_Count >= 3)
            {
                LanHelp.Show("Allowed to rolocate up to 3 times, already relcoted 3 times!",
                             "每场比赛最多可重置3次，已用完3次重置！");
                return;
            }
            Relocate_BlueA(true);
            UpdateButtons();
        }
        private void PB_Red_Relocate_Click(object sender, System.EventArgs e)
        {
            Relocate_RedA(true);
            UpdateButtons();
        }
        private void PB_Blue_Quit_Click(object sender, System.EventArgs e)
        {
            QuitBlue();
            UpdateButtons();
            UpdateMapBKImage();
        }
        private void PB_Red_Quit_Click(object sender, System.EventArgs e)
        {
            QuitRed();
            UpdateButtons();
            UpdateMapBKImage();
        }

        /// <summary>
        /// Returns without refreshing when world A is already selected, so world selection runs
        /// only on a change.
        /// </summary>
        private void PB_WorldA_Click(object sender, System.EventArgs e)
        {
            if (GameInfo.World == GameWorld.A)
                return;
            GameInfo.World = GameWorld.A;

            SelectWorld();
            UpdateButtons();
        }
        /// <summary>
        /// Unlike world A, this refreshes the buttons even when B is already selected.
        /// PB_GameCoSpace_Click relies on it for its button update.
        /// </summary>
        private void PB_WorldB_Click(object sender, System.EventArgs e)
        {
            if (GameInfo.World == GameWorld.B)
            {
                UpdateButtons();
                return;
            }
            GameInfo.World = GameWorld.B;

            SelectWorld();
            UpdateButtons();
        }
        /// <summary>
        /// Selects the virtual game mode and passes the platform's bSuperTeam flag to both robots.
        /// It also flips the selection flags stored in the two buttons' tags.
        /// </summary>
        private void PB_GameVirtual_Click(object sender, System.EventArgs e)
        {
            GameInfo.bCoSpaceGame = false;
            UpdateButtons();
            AllEntities.Virtual_Blue.SetUpdateOppoSMS(RscSYS.curPltfm.bSuperTeam);
            AllEntities.Virtual_Red.SetUpdateOppoSMS(RscSYS.curPltfm.bSuperTeam);
            (PB_GameVirtual.Tag as PB_BMP_U).bSelected = true;
            (PB_GameCoSpace.Tag as PB_BMP_U).bSelected = false;
        }
        /// <summary>
        /// Co-space mode always switches to world B through PB_WorldB_Click, which also refreshes
        /// the buttons.
        /// </summary>
        private void PB_GameCoSpace_Click(object sender, System.EventArgs e)
        {
            GameInfo.bCoSpaceGame = true;
            PB_WorldB_Click(null, null);
            AllEntities.Virtual_Blue.SetUpdateOppoSMS(RscSYS.curPltfm.bSuperTeam);
            AllEntities.Virtual_Red.SetUpdateOppoSMS(RscSYS.curPltfm.bSuperTeam);
            (PB_GameVirtual.Tag as PB_BMP_U).bSelected = false;
            (PB_GameCoSpace.Tag as PB_BMP_U).bSelected = true;
        }

        /// <summary>
        /// The modal dialog must close before its flags are read. Either robot, both or neither may
        /// be penalised.
        /// </summary>
        private void PB_GamePenalty_Click(object sender, System.EventArgs e)
        {
            PenaltyForm TF = new PenaltyForm();
            TF.ShowDialog();
            if (TF.bBlueA)
                Penalty_Blue();
            if (TF.bRedA)
                Penalty_Red();
            UpdateButtons();
        }
        /// <summary>
        /// For each EO object in both worlds, finds the entity named "EO_" plus its ID and copies
        /// its pose. Entity X, Z and Y go to CX, CY and CV. World2 positions are stored relative to
        /// Field2's position, while World1 positions are taken as they stand. Objects with no
        /// matching entity keep their old values.
        /// </summary>
        private void UpdateVirtualEnv()
        {
            string EO_BlockName;
            #region Update EO
            foreach (FieldObject obj in _VE.World1.FieldObjects)
            {
                if (obj.ObjType == FieldObjectType.EO)
                {
                    EO_BlockName = "EO_" + obj.MyID.ToString();
                    foreach (BRASAREL_Entity ent in AllEntities.EnObjs)
                    {
                        if (EO_BlockName.Equals(ent.Name))
                        {
                            obj.CX = ent.Position.X;
                            obj.CY = ent.Position.Z;
                            obj.CV = ent.Position.Y;
                            obj.rX = ent.Rotation.X;
                            obj.rZ = ent.Rotation.Z;
                            obj.Rot = ent.Rotation.Y;
                            // A negative yaw is moved into range by one addition, for example -90
                            // becomes 270. Only one addition is made, so values below -360 stay
                            // negative.
                            if (obj.Rot < 0)
                                obj.Rot += 360;
                            // The first entity with a matching name wins, and later duplicates are
                            // ignored.
                            break;
                        }
                    }
                }
            }

            foreach (FieldObject obj in _VE.World2.FieldObjects)
            {
                if (obj.ObjType == FieldObjectType.EO)
                {
                    EO_BlockName = "EO_" + obj.MyID.ToString();
                    foreach (BRASAREL_Entity ent in AllEntities.EnObjs)
                    {
                        if (EO_BlockName.Equals(ent.Name))
                        {
                            obj.CX = ent.Position.X - AllEntities.Field2.Position.X;
                            obj.CY = ent.Position.Z - AllEntities.Field2.Position.Z;
                            obj.CV = ent.Position.Y - AllEntities.Field2.Position.Y;
                            obj.rX = ent.Rotation.X;
                            obj.rZ = ent.Rotation.Z;
                            obj.Rot = ent.Rotation.Y;
                            if (obj.Rot < 0)
                                obj.Rot += 360;
                            break;
                        }
                    }
                }
            }
            #endregion
            // Runs after both loops, so the obstacle bitmaps for worlds A and B are written from
            // the updated poses into the Entity folder under Field_DesignDir.
            new ObjToBMP().SaveObstacleBMP(Field_DesignDir + "Entity\\", _VE, Field_ObstacleBMP_A, Field_ObstacleBMP_B);
        }
    }
}
