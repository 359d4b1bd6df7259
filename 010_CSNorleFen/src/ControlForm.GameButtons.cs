/*
 * Handles the control form's game-panel buttons and custom painting. It draws sensor readings that
 * are packed into PictureBox tags, switches between virtual and CoSpace modes, loads and resets
 * the blue robot's AI, and runs AI test play through the state-machine form. It also stops games
 * and can build a competition submission package. Handlers act on shared static state in GameInfo,
 * GameControl and AllEntities, then refresh the form through UpdateButtons. Stop paths mostly
 * follow the same order: GameStop, a 100 ms sleep, ResetRobotAll, UnLoadAI, then clearing
 * BlueBot.Quit. In ICooL mode, stopping records in iSubmission whether a submission file should be
 * created.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;

using CS.Base;
using CS.Base.Doc;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Policy;
using CS.AI.StateMachine.GP;
using CS.Math3D;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Windows.Forms.VisualStyles;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace CS.NorleFen
{
    public partial class ControlForm : Form
    {

        /// <summary>
        /// Paints an RGB sensor reading held in pb.Tag as a 24-bit int: red is the bits above 16,
        /// green bits 8–15, blue bits 0–7. For example, a tag of 0x12AB34 gives R=18, G=171, B=52.
        /// The colour fills an ellipse, and each channel number is centred in its textbox's
        /// rectangle. Red is not masked, so the tag must stay within 0..0xFFFFFF, because
        /// Color.FromArgb throws for a channel above 255.
        /// </summary>
        void DrawRGBSensor(System.Drawing.Graphics graphics, PictureBox pb, TextBox rb, TextBox gb, TextBox bb)
        {
            // Nothing is drawn until a reading has been stored in the tag and all three textboxes
            // are supplied; pb itself is not checked.
            if (pb.Tag == null || rb == null || gb == null || bb == null) return;
            int iBrasarel = (int)pb.Tag;
            int R = iBrasarel >> 16;
            int G = (iBrasarel & 65280) >> 8;
            int B = iBrasarel & 255;

            System.Drawing.SolidBrush setcolor = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(R,G,B));
            System.Drawing.SolidBrush setText = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(R, 0, 0));

            System.Drawing.SolidBrush setG = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, G, 0));
            System.Drawing.SolidBrush setB = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, B));
            
            // Coordinates come from pb.Location, so the graphics object must belong to the
            // PictureBox's parent, and the shape is painted over where the box sits.
            graphics.FillEllipse(setcolor, pb.Location.X, pb.Location.Y, pb.Width, pb.Height);
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;//横向居中
            stringformat.LineAlignment = StringAlignment.Center;//纵向居中
            // All three numbers use setText, a brush that carries only the red channel, so the
            // text colour follows the red reading.
            graphics.DrawString(R.ToString(), rb.Font, setText, new RectangleF(rb.Location, rb.Size), stringformat);
            graphics.DrawString(G.ToString(), gb.Font, setText, new RectangleF(gb.Location, gb.Size), stringformat);
            graphics.DrawString(B.ToString(), bb.Font, setText, new RectangleF(bb.Location, bb.Size), stringformat);
            return;
        }
        /// <summary>
        /// Paints one line-follow sensor cell from pb.Tag. A value of exactly 1 gives white and any
        /// other value gives black. The cell is inset 2 px on each side and drawn 4 px shorter,
        /// with a dark gray outline.
        /// </summary>
        void Draw_6D_LFS(ref PaintEventArgs e, PictureBox pb) 
        {
            if (pb.Tag == null) return;
            bool bDigital = AllEntities.Virtual_Blue.mBotProp.bLFS_Digital && pb != pB_Color;
            int iBrasarel = (int)pb.Tag;
            int iCrr = 0;
            if (iBrasarel == 1) iCrr = 255; else iCrr = 0;
            System.Drawing.SolidBrush setcolor = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(iCrr, iCrr, iCrr));
            Pen pen = new Pen(setcolor);
            e.Graphics.FillRectangle(setcolor, pb.Location.X+2, pb.Location.Y, pb.Width-4, pb.Height-4);
            e.Graphics.DrawRectangle(Pens.DarkGray, pb.Location.X+2, pb.Location.Y, pb.Width-4, pb.Height-4);
        }
        /// <summary>
        /// Paints a colour sensor reading from pb.Tag. Unlike DrawRGBSensor, each channel is
        /// masked, so any int yields values in 0..255; for example, 0xFF8000 gives 255, 128, 0. The
        /// colour fills an ellipse at pb's position on the parent's graphics.
        /// </summary>
        void Draw_ColorSensor(ref PaintEventArgs e, PictureBox pb, System.Windows.Forms.TextBox tbR, System.Windows.Forms.TextBox tbG, System.Windows.Forms.TextBox tbB)
        {
            if (pb.Tag == null) return;
            int iBrasarel = (int)pb.Tag;
            int iBrasarelR = (iBrasarel & 0xFF0000) >> 16;
            int iBrasarelG = (iBrasarel & 0x00FF00) >> 8;
            int iBrasarelB = (iBrasarel & 0x0000FF);

            System.Drawing.SolidBrush setcolor = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(iBrasarelR, iBrasarelG, iBrasarelB));
            Pen pen = new Pen(setcolor);
            e.Graphics.FillEllipse(setcolor, pb.Location.X, pb.Location.Y, pb.Width, pb.Height);
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;//横向居中
            stringformat.LineAlignment = StringAlignment.Center;//纵向居中


            // Each textbox area gets a fixed dark red, dark green or blue background, so the white
            // numbers drawn next stay readable whatever the sensed colour.
            e.Graphics.FillRectangle(Brushes.DarkRed,new RectangleF(tbR.Location,tbR.Size));
            e.Graphics.FillRectangle(Brushes.DarkGreen, new RectangleF(tbG.Location, tbG.Size));
            e.Graphics.FillRectangle(Brushes.Blue, new RectangleF(tbB.Location, tbB.Size));

            e.Graphics.DrawString(iBrasarelR.ToString(), tbR.Font, Brushes.White, new RectangleF(tbR.Location, tbR.Size), stringformat);
            e.Graphics.DrawString(iBrasarelG.ToString(), tbG.Font, Brushes.White, new RectangleF(tbG.Location, tbR.Size), stringformat);
            e.Graphics.DrawString(iBrasarelB.ToString(), tbG.Font, Brushes.White, new RectangleF(tbB.Location, tbR.Size), stringformat);
            return;
        }
        /// <summary>
        /// Selects the virtual game mode and refreshes the mode buttons; null arguments are passed
        /// because PB_GameMode_Update is called directly, not from an event.
        /// </summary>
        private void pB_GameMode_Virtual_Click(object sender, EventArgs e)
        {
            GameInfo.bCoSpaceGame = false;
            PB_GameMode_Update(null,null);
        }
        private void pB_GameMode_CoSpace_Click(object sender, EventArgs e)
        {
            // In experience mode the CoSpace game is refused with a bilingual message, and
            // bCoSpaceGame keeps its previous value.
            if (CS.Base.Doc.GP_SYS.bBrasarelExp)
            {
                GP_SYS.Show("CoSpace Competition is not supported for Expirence Mode!", "试用模式不支持CoSpace比赛！");
            }
            else
            {
                GameInfo.bCoSpaceGame = true;
                PB_GameMode_Update(null, null);
            }
        }

       
        /// <summary>
        /// Resets the field for a new run. Only a click on pB_Blue_Reset itself asks for
        /// confirmation, clears iSubmission, stops the game and unloads the AI. Any other caller
        /// goes straight to the robot reset below.
        /// </summary>
        private void pB_Blue_Reset_Click(object sender, EventArgs e)
        {
            
            if (sender == pB_Blue_Reset)
            {
                string str = GP_SYS.Get("Reset?", "重置");
                if (MessageBox.Show(str, str, MessageBoxButtons.YesNo) == DialogResult.No) return;
                iSubmission = 0;
                GameControl.GameStop(true);
                AllEntities.Virtual_Blue.UnLoadAI();
            }
            // Waits 100 ms between stopping and resetting, the same pause used in the other stop
            // paths of this form.
            System.Threading.Thread.Sleep(100);
            GameControl.ResetRobotAll();
            
            GameInfo.BlueBot.Quit = false;
            GameInfo.BlueBot.bRaceCompleted = false;
            // Clears every milestone's passed flag, so waypoint progress from the previous run
            // does not carry over.
            foreach (SYS_MileStone  storyEvent in AllEntities.SYS_MileStones) storyEvent.bPassed = false;
           
            AllEntities.Real_Blue.Start();
            UpdateButtons();


            FieldLoader.ResetCamView();
            GameInfo.BlueBot.TeamName = "";
            AllEntities.Virtual_Blue.ResetTime();
            return;
        }
        /// <summary>
        /// Loads the blue robot's AI. The robot console is started first, even during play, but a
        /// game in Play state leaves the AI untouched.
        /// </summary>
        private async void pB_Blue_Load_Click(object sender, EventArgs e)
        {
            StartRobotConsole(AIConsole);
            if (GameInfo.game_state == GameState.Play) return;
            
            await GameControl.LoadAI_Task("", GameInfo.BlueBot, AllEntities.Virtual_Blue);
            // In assessment mode the task combobox is moved to the current task, but only in
            // single-task mode and only when curTask is a valid item index.
            if ((Base.Doc.CSF.bAssessment))
            {
                if (ICh_Task_Manager.bSingleTaskMode && ICh_Task_Manager.curTask>=0 && ICh_Task_Manager.curTask< ComboBox_Taskes.Items.Count)
                       ComboBox_Taskes.SelectedIndex= ICh_Task_Manager.curTask;
                AllEntities.Virtual_Blue.ResetTime();
            }
            // Replay status becomes 1 when the loaded AI file name contains "CSRS_Replay",
            // otherwise 0; the pause handler acts only on status 2.
            if (GameInfo.BlueBot.AIFile.Contains("CSRS_Replay")) GameInfo.iCSRS_Replay_Status = 1; else GameInfo.iCSRS_Replay_Status = 0;
            UpdateButtons();
            GameControl.ResetRobotAll();
            
            return;
        }

        /// <summary>
        /// Update Reset Points to Combobox
        /// </summary>
        private void UpdateResetPointToComboBox()
        {
            // Rebuilds the reset-point list. Entry 0 is always a clone of the start point, renamed
            // to the localized "Start".
            mCB_ResetPts.Items.Clear();
            CBotAndView SelBV = _DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx];
            StPoint stp = SelBV.StP.Clone();
            stp.Name = GP_SYS.Get("Start","起点");
            this.mCB_ResetPts.Items.Add(stp);
            // i is the start point's 100-unit column, found by truncating (X+50)/100; for example,
            // X=230 gives 280/100 = 2.
            int i = (Int32)(stp.Pos.X+50) / 100;
            // With no reset points configured, the list holds only the start entry.
            if (_DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].ResetPts == null || _DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].ResetPts.Count == 0)
                return;
            for (int j = 0; j < _DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].ResetPts.Count; j++)
            {
                // Works on clones, so the renaming and shifting below do not change the field
                // configuration.
                stp = _DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].ResetPts[j].Clone();
                // Shifts each reset point by whole multiples of 100 in X into the start point's
                // column. For example, with i=2 and a point at X=520, (570)/100=5, so k=-3 and the
                // new X is 220. Y and Z are kept.
                int k = i - (Int32)(stp.Pos.X + 50) / 100;
                stp.Pos = new Vector3(stp.Pos.X + k * 100, stp.Pos.Y, stp.Pos.Z);
                stp.Name = CS.Base.Doc.GP_SYS.Get("Reset Pt-","重置点-")+(j + 1).ToString();
                this.mCB_ResetPts.Items.Add(stp);
            }
            return;
        }

        /// <summary>
        /// Checks whether at least one process with the given name exists. A trailing ".exe" in any
        /// letter case is stripped first, because GetProcessesByName matches names without the
        /// extension; for example, "Console.EXE" becomes "Console".
        /// </summary>
        private static bool IsProcessRunning(string processName)
        {
            if (processName != null && processName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                processName = processName.Substring(0, processName.Length - 4);
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
            return processes.Length > 0;
        }

        /// <summary>
        /// Launches programName minimized only when no process of that name is running, so repeated
        /// clicks do not open more console copies.
        /// </summary>
        private static void StartRobotConsole(string programName)
        {
            if (!IsProcessRunning(programName))
            {                              
                Process p = new Process();
                p.StartInfo.FileName = programName;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                p.Start();
            }
            return;
        }





        /// <summary>
        /// Opens the AI environment. With bUserAIDeveloper false, it hands the form over to the
        /// built-in state-machine AI editor; otherwise it starts an external program.
        /// </summary>
        private void pB_AI_Click(object sender, EventArgs e)
        {
            ICh_Task_Manager.bAllowPause=true;
            if (bUserAIDeveloper == false)
            {
                StartRobotConsole(AIConsole);
                RobotDebugForm.Close();
                // AI_Play is attached only while the event has no handler, so repeated clicks do
                // not subscribe it more than once.
                if (StateMachineForm.AI_Play == null) StateMachineForm.AI_Play += AI_Play;
                // While a game is playing, the click stops here after starting the console and
                // closing the debug form.
                if (GameInfo.game_state == GameState.Play)
                    return;
                if (AllEntities.Virtual_Blue != null) AllEntities.Virtual_Blue.UnLoadAI();
                
                // Unloads any current AI and selects the virtual blue robot before entering AI
                // mode, so the editor always drives that robot.
                PB_Rob_Click(PB_Rob_VirtualBlue,null);

                dranebexSimForm.SetInAIMode(true);
                this.TopMost = false;

                this.Hide();
                // Forces the virtual game mode, because AI_Play starts a game only when
                // bCoSpaceGame is false.
                pB_GameMode_Virtual_Click(pB_GameMode_Virtual, null);
                StateMachineForm.TaskStrings.Clear();
                // Passes the task names as plain strings, in the same order as the combobox items.
                foreach (object c in ComboBox_Taskes.Items) StateMachineForm.TaskStrings.Add(c.ToString());
                // Stays disabled while the editor is open; Action_AfterAIFormClose enables it
                // again.
                pB_AI.Enabled = false;
                // Copies the task count and current task into the shared assessment fields, for
                // use while the editor is shown.
                Base.Doc.CSF.Assessment_TotalTasks =ICh_Task_Manager.MyTaskList.Count;
                Base.Doc.CSF.Assessment_CurTask = ICh_Task_Manager.curTask;
                StateMachineForm.Show();
            }
            else
            {
                try
                {
                    //Load user AI development environment from external configuration file.
                    string InterprisePath = Base.Doc.CSF.Get(CSFolder.GP);
                    // The external program path is stored as a serialized string in UserAIProg.SYS
                    // inside the GP folder; the file type is passed only as the string type for
                    // deserializing.
                    string externalPath = InterprisePath + "UserAIProg.SYS";
                    if (!File.Exists(externalPath)) throw new Exception("No User AI Development Configure File");
                    string thePath = (string)BRASAREL.Archive.Load_XMLObj(externalPath, externalPath.GetType());

                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = thePath;
                    process.StartInfo = startInfo;
                    //开启新进程
                    process.Start();
                }catch(Exception exc)
                {
                    // On any failure to read the file or start the program, the flag is cleared
                    // and the handler calls itself. The second call takes the built-in branch, so
                    // the recursion ends after one step.
                    CBase.LanHelp.Show("Error in Loaing Customized AI Development Panel! CoSpace Robot AI development panal will be loaded!\r\n\r\n"+exc.Message,"装载用户AI编程界面出错!将加载酷思倍机器人编程界面。\r\n\r\n"+ exc.Message);
                    bUserAIDeveloper = false;
                    pB_AI_Click(null, null);
                }
            }
        }
        //Resume user action after AI test play function is closed.
        void Action_AfterAIFormClose()
        {
            // Restores the control form after the AI editor closes. It re-enables the AI button,
            // updates the panel for test play, and reloads reset points in case the field changed.
            pB_AI.Enabled = true;
            AIP_Update(StateMachineForm.bAITestPlay);
          
            
            //Update Reset Pts
            UpdateResetPointToComboBox();
            this.TopMost = true;
            this.Show();
            dranebexSimForm.SetInAIMode(false);
            ShowWindow(GetConsoleWindow(), 2);
            PicBox_Update();
        }
        /// <summary>
        /// STARTS AI TEST PLAY
        /// </summary>
        async Task AI_Play(string AI_File, bool bLoadAI = false, bool bPause = true)
        {
            if (bLoadAI)
            {
                StartRobotConsole(AIConsole);
                GameInfo.bPauseWhenPlay = false;
            }
            else GameInfo.bPauseWhenPlay = true;
            // The path is stored before the existence check, so _AI_File holds the requested file
            // even when it is missing.
            _AI_File = AI_File;
            if (!File.Exists(AI_File))
            {
                GP_SYS.Show("The file : " + AI_File + "is not existing", "不存在文件 : " + AI_File + "。");
                return;
            }

            
                if (bLoadAI) await AllEntities.Virtual_Blue.LoadAI(AI_File);
                // The team name is read from the robot in both cases, so without bLoadAI it comes
                // from whatever AI is already loaded.
                GameInfo.BlueBot.TeamName = AllEntities.Virtual_Blue.GetTeamName();
           

            // If a game is paused or playing, it is simply resumed. There is no reset or restart,
            // and the pause flag set above still applies.
            if (GameInfo.game_state != GameState.Stop && GameInfo.game_state != GameState.GameEnd)
            {
                GameControl.GamePlay();
                UpdateButtons();
                return;
            }
            // From Stop or GameEnd, robots are reset only when a paused start is requested.
            if (bPause) GameControl.ResetRobotAll();
            GameInfo.BlueBot.Quit = false;
            if (!GameInfo.bCoSpaceGame)
            {

                // A new virtual game starts only outside CoSpace mode. With bPause, it is paused
                // at once, so the AI is ready but waiting for a play click.
                GameControl.GameStart_Virtual();
                if (bPause) pB_GamePause_Click(null, null);
            }
            return;
        }
        /// <summary>
        /// Pauses the game and zeroes the wheel speeds and LEDs, so the robot stands still while
        /// paused instead of keeping its last command.
        /// </summary>
        void AI_Pause()
        {
            GameControl.GamePause();
            AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
            AllEntities.Virtual_Blue.SetLED(0, 0);
            UpdateButtons();
            return;
        }
        /// <summary>
        /// Ends a test run in the usual stop order, then unloads the AI and closes the debug
        /// window.
        /// </summary>
        void AI_Stop()
        {
            // Stop
            GameControl.GameStop(true);
            Thread.Sleep(100);
            GameControl.ResetRobotAll();

            AllEntities.Virtual_Blue.UnLoadAI();
            GameInfo.BlueBot.Quit = false;
            

            UpdateButtons();
            RobotDebugForm.Close();

        }
        void AI_SetSpeed(int left, int right) 
        {
            AllEntities.Virtual_Blue.SetSpeed(left, right, false);
        }
        private void pB_Help_Click(object sender,EventArgs e)
        {
            GP_SYS.ADC_Help();
        }
        
        /// <summary>
        /// Replaces RobotDebugForm with a new instance whenever its window handle no longer exists,
        /// for example after it was closed. An open debug form is left as it is.
        /// </summary>
        void ShowDebugInfo()
        {
            if(this.RobotDebugForm.IsHandleCreated==false)
            {
                RobotDebugForm = new RobotDebugInfo();
                RobotDebugForm.Show();
            }
        }
        private void pB_Debug_Click(object sender,EventArgs e) 
        { 
            ShowDebugInfo();
            UpdateButtons();
        }
        
        void pB_GamePause_Click(object sender, EventArgs e)
        {
            // During a replay in status 2, physics is switched back on globally and for the robot
            // before pausing.
            if (GameInfo.iCSRS_Replay_Status == 2)
            {
                Base.Doc.MSG_Manager.Set_Physics(true);
                AllEntities.Virtual_Blue.SetPhysic(true);
            }
            
            // In test play, the pause goes through AI_Pause so the motors and LEDs are also
            // zeroed.
            if (StateMachineForm.bAITestPlay == true) {
                AI_Pause();
            }
            else {
                GameControl.GamePause(); 
                UpdateButtons();
            }
        }
        /// <summary>
        /// Formats seconds as m:ss:mmm. Milliseconds are truncated and zero-padded to three digits,
        /// seconds to two, and minutes are not padded. For example, 125.0429 gives 125 s and 42 ms,
        /// so the result is "2:05:042".
        /// </summary>
        static string GetTimeString(double t)
        {
            int it = (Int32)t;
            double td = t - it;
            string str = ((Int32)(td * 1000)).ToString();
            if (str.Length == 1) str = "00" + str;
            if (str.Length == 2) str = "0" + str;
            int itMin = it / 60;
            it -= itMin * 60;
            string T = itMin.ToString() + ":";
            if (it >= 10) T = T + it.ToString()+":"+ str;
            else T = T + "0" + it.ToString() + ":" + str;
            return T;
        }
       
        /// <summary>
        /// Handles stopping in ICooL mode. It returns false when ICooL is off, when a submission is
        /// already marked (iSubmission 3), or when the user cancels. Otherwise it stops the game
        /// and unloads the AI.
        /// </summary>
        bool ICool_StopToSumbit()
        {
            if (Base.Doc.CSF.bICooL == false) return false;
            if (iSubmission == 3) return false;
            DialogResult dr = DialogResult.OK;
            // For a submission run, the user sees a summary and chooses Yes (create the file), No
            // (stop without it) or Cancel. In assessment mode, the summary adds an overtime
            // warning when it applies, plus the assessment results.
            if (GameInfo.bPauseWhenPlay == false)
            {
                string str = "Team ID: " + AllEntities.Virtual_Blue.GetTeamName();
                string strT = "Last Way Point Passed: " + GameControl.GetSectionStr(GameInfo.BlueBot) + "\r\n";
                strT += "Time: " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime()) + "\r\n";
                string TT = "";
                if (Base.Doc.CSF.bAssessment)
                {
                    if (GameControl_Referee.GetSubtask_Overtime()) TT =CBase.LanHelp.Get("Sub-task MUST be completed in 45s and don't stop more than 10s！\r\n\r\n", "子任务必须在45秒内完成并且不可停止运动10s!\r\n\r\n") + TT;
                    TT = TT + str + "\r\n\r\n";
                    // Passes AssessmentRusultsStr by ref; ICool_GenerateSumbitRusult later writes
                    // that same field into the acknowledgement text.
                    TT+= GameControl_Referee.GetAssessmentStr(ref AssessmentRusultsStr);
                    TT += "Last Task Results: \r\n";
                    TT += "--------------------------\r\n";
                    TT += strT;
                }else
                {
                    TT = str+"\r\nFinal Results: \r\n--------------------\r\n" + strT;
                }
                TT = TT + CBase.LanHelp.Get("\r\n\r\nCreate submission File?", "创建提交文件？");

                dr = MessageBox.Show(TT, Base.Doc.GP_SYS.Get("Confirm", "确认"), MessageBoxButtons.YesNoCancel);
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the run alive but leaves it paused, and reports that nothing
                    // was stopped.
                    pB_GamePause_Click(pB_GamePause, null);
                    return false;
                }
            }
            else
            {
                // A paused test run shows no choice, only a task overtime or completion notice in
                // single-task assessment mode. dr stays OK, so iSubmission becomes 3.
                if (Base.Doc.CSF.bAssessment && ICh_Task_Manager.bSingleTaskMode)
                {
                    if (GameControl_Referee.GetSubtask_Overtime())  CBase.LanHelp.Show("Sub-task MUST be completed in 45s and don't stop more than 10s！\r\n\r\n","子任务必须在45秒内完成并且不可停止运动10s!\r\n\r\n");
                    else CBase.LanHelp.Show("The current task is completed！\r\n\r\n", "当前任务已经完成!\r\n\r\n");

                }
            }
            // No stores 2; Yes, or the OK default, stores 3, which also blocks further calls to
            // this method.
            if (dr == DialogResult.No) iSubmission = 2; else iSubmission = 3;
            GameControl.GameStop(true);
            Thread.Sleep(100);
            AllEntities.Virtual_Blue.UnLoadAI();
            GameInfo.BlueBot.Quit = false;


            UpdateButtons();
            return true;
        }
        /// <summary>
        /// Builds the .ics submission archive for an ICooL run started with bLoadAI. A caught
        /// exception is shown in full and the method still returns true; false comes only from the
        /// early checks, a missing file, a cancelled dialog or missing support files.
        /// </summary>
        bool ICool_GenerateSumbitRusult()
        {
            try
            {
                if (GameInfo.bPauseWhenPlay) return false;
                if (Base.Doc.CSF.bICooL == false) return false;
                string file= AllEntities.Virtual_Blue.Get_AI_FileName();//AI dll file.
                if (!File.Exists(file))
                {
                    GP_SYS.Show(file + " File is not existing.", file + "文件不存在！");
                    return false;
                }

                FileInfo fi = new FileInfo(file);
                string fileName1 = fi.Name;
                // The base name is the AI file name without its extension, or "fld" plus the name
                // when there is no extension.
                if (fi.Extension.Length > 0) fileName1 = fileName1.Substring(0, fi.Name.Length - fi.Extension.Length).Trim();
                else fileName1 = "fld" + fi.Name;
                ; // Get the dll name without extension name as the results file name.
                string fs1 = fi.DirectoryName;//Get the dll file path
                // Paths for the AI file C:\AI\team.dll would be: temporary folder fl = C:\AI\team,
                // and per-file prefix fl1 = C:\AI\team\team. Every copied file shares that prefix.
                string fl = fs1 + "\\" + fileName1; //Temp Folder name
                string fl1 = fs1 +"\\"+fileName1+"\\"+fileName1; //results file name to be saved.
                SaveFileDialog sf = new SaveFileDialog();
                sf.AddExtension = true; 
                sf.Filter = GP_SYS.Get("Game Submission File","竞赛提交文件")+ "(*.ics)|*.ics";
                sf.Title = GP_SYS.Get("Save Game Submission File","保存竞赛提交文件");
                sf.RestoreDirectory = true;
                sf.FileName = fileName1 + ".ics";
                //Requirements from ICooL Competition: Save the results under the Desktop Folder.
                sf.AddExtension = true; 
                // The save dialog opens on the desktop and suggests base-name.ics.
                sf.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (sf.ShowDialog() != DialogResult.OK) return false;
                //Create Temperary Folder
                if (Directory.Exists(fl)) DeleteDirectory(fl);
                else Directory.CreateDirectory(fl);
               
               
                // save AI file
                if (fi.Extension.Equals(".py",StringComparison.CurrentCultureIgnoreCase))
                {
                    // A Python AI is copied alone as .py. Other AI files are copied as .DLL and
                    // need a .smp or .c file beside the temporary folder, for example
                    // C:\AI\team.smp.
                    System.IO.File.Copy(file, fl1 + ".py", true);
                }
                else
                {
                    System.IO.File.Copy(file, fl1 + ".DLL", true);//Copy the AI dll file from the project folder to temperary file.
                    //Python needn't other support files.
                    if (!File.Exists(fl + ".smp") && !File.Exists(fl + ".c"))
                    {
                        CBase.LanHelp.Show(fl + ".smp File and .c is not existing. Failed to Generate File.", fl + ".smp文件和c不存在！无法生成ICOOL提交文件！");
                        return false;
                    }
                }
                // Whichever of the .smp and .c sources exist are copied into the folder. For
                // Python this is optional.
                if (File.Exists(fl + ".smp")) System.IO.File.Copy(fl + ".smp", fl1 + ".smp", true);
                if (File.Exists(fl + ".c")) System.IO.File.Copy(fl + ".c", fl1 + ".c", true);

                //save Photo
                scoreForm.UpdateInfo("",_DraneBexCfg.Results,fl1 + ".bmp",-1);//Save the screen copy to the temp folder.
                //Save the acknowledge file to the Temporary file
                string strAckTxt = "Team ID: " + AllEntities.Virtual_Blue.GetTeamName()+"\r\n"; 
                // In assessment mode the result is END when all tasks are finished, otherwise V
                // followed by the number of passed steps. Outside assessment mode it is the last
                // section passed.
                if (Base.Doc.CSF.bAssessment)
                {
                    if (ICh_Task_Manager.IsTaskFinished()) strAckTxt+="Result: END; Used Time: " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime())+"\r\n";
                    else  strAckTxt +="Result: V"+ICh_Task_Manager.GetPassedStepNum().ToString() + "; Used Time: " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime()) + "\r\n";
                    strAckTxt += AssessmentRusultsStr + "\r\n";
                }
                else
                {
                    strAckTxt += "Result: " + GameControl.GetSectionStr(GameInfo.BlueBot) + "; Used Time: " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime()) + "\r\n";
                }
                strAckTxt += "Game Time: " + DateTime.Now.ToString() + "\r\n";
                strAckTxt += "CoSpace Core Version: " + Base.Doc.CSF.CoreVersion + "\r\n";
                strAckTxt += "Auto-Driving Challenge Version : " + Base.Doc.GP_SYS.GPVersion + "\r\n";
                strAckTxt += MapSelectForm.curMapInfo + "\r\n";
                strAckTxt += GP_SYS.GetAllMapInfo() + "\r\n";
                strAckTxt += AllEntities.Virtual_Blue.Get_AI_ArchiveString();

                // The acknowledgement text lands in the temporary folder, which is then zipped
                // into the file chosen in the dialog and deleted.
                File.WriteAllText(fl + "\\CoSpaceADC.txt", strAckTxt);

                //zip the files  ( bmp and smp )
                BRASAREL.Archive.ZipFolder(sf.FileName, fl + "\\", BRASAREL.Archive.GetMap());
                DeleteDirectory(fl);
            }catch(Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

           
            return true;
        }



        /// <summary>
        /// Handles a stop outside test play. In ICooL mode the whole decision passes to
        /// ICool_StopToSumbit. Otherwise a confirmation shows the team, last waypoint and total
        /// time.
        /// </summary>
        void GameStop_Click2C()
        {
            NorleFenTeamResult result = GameControl.GetTeamResults(GameInfo.BlueBot, AllEntities.Virtual_Blue);
            if (Base.Doc.CSF.bICooL)
            {
                ICool_StopToSumbit();
                return;
            }
            string str = GP_SYS.Get("Stop?\r\n\r\n", "停止比赛?\r\n\r\n");
            str = str+"Team ID: "+ AllEntities.Virtual_Blue.GetTeamName()+"\r\n\r\nFinal Results:\r\n-------------------\r\nLast Waypoint Passed:  ";
            str = str+GameControl.GetSectionStr(GameInfo.BlueBot) + "\r\nTotal Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime());
            // In CoSpace mode the virtual time is the competition time minus the real time; for
            // example, 90 s minus 60 s shows "0:30:000".
            if (GameInfo.bCoSpaceGame)
            {
                str = str + "\r\n\r\n       Real Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_RealGameTime());
                str = str + "\r\n   Virtual Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime() - AllEntities.Virtual_Blue.Get_RealGameTime());
            }
            // Answering No leaves the game running unchanged.
            if (MessageBox.Show(str, GP_SYS.Get("Stop", "停止比赛"), MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            GameControl.GameStop(true);
            Thread.Sleep(100);
            GameControl.ResetRobotAll();
            AllEntities.Virtual_Blue.UnLoadAI();
            GameInfo.BlueBot.Quit = false;


            UpdateButtons();
            return;
        }
        

        /// <summary>
        /// In test play, stopping also reopens the AI editor through pB_AI_Click. iSubmission is
        /// cleared before and after, so the reopened session starts with no pending submission.
        /// Other stops go through GameStop_Click2C.
        /// </summary>
        private void pB_GameStop_Click(object sender, EventArgs e)
        {
            if (StateMachineForm.bAITestPlay == true)
            {

                iSubmission = 0;
                AI_Stop();
                pB_AI_Click(pB_AI, null);
                iSubmission = 0;
            }
            else GameStop_Click2C();
            return;
        }
          
    }
}
