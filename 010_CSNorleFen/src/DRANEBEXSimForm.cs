/*
 * Embeds an external simulator process in this WinForms window and runs the menus, score board and
 * control form around it. On load it kills any running simulator by image name, starts a new one
 * with panel_SEL's native handle, waits, and then stores the first child window of that panel as
 * unityHWND. That window later receives MoveWindow and WM_ACTIVATE messages as the form resizes,
 * gains focus or loses focus. A named mutex lets only one copy run, and a confirmed close kills
 * the console and simulator processes before exiting the whole program. Menu handlers mostly pass
 * choices to CSRS_Help, AllEntities and modal setting dialogs, and keep each item's tick image in
 * step with the flag it toggles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using CS.NorleFen.Lib;
using System.IO;
using CBase;
using CS.Base.Doc;using CS.NorleFen.Properties;


namespace CS.NorleFen
{
    public partial class DRANEBEXSimForm : Form
    {
        /// <summary>
        /// Simulator process started in DRANEBEXSimForm_Load; StopCSRS closes and kills it, so Load
        /// must have run before the form is closed.
        /// </summary>
        private Process process;
        /// <summary>
        /// Handle of the first child window found under panel_SEL after the simulator starts. It
        /// stays IntPtr.Zero until WindowEnum runs, and every MoveWindow and WM_ACTIVATE call
        /// targets it.
        /// </summary>
        private IntPtr unityHWND = IntPtr.Zero;
        /// <summary>
        /// wParam values for WM_ACTIVATE (Win32 WA_ACTIVE and WA_INACTIVE), used so the embedded
        /// window follows this form's activation.
        /// </summary>
        readonly IntPtr WA_ACTIVE = new IntPtr(1);
        readonly IntPtr WA_INACTIVE = new IntPtr(0);
        internal delegate int WindowEnumProc(IntPtr hwnd, IntPtr lparam);
        private const int WM_ACTIVATE = 6;

        /// <summary>
        /// True when the named mutex could not be taken; StopCSRS then skips ReleaseMutex, which
        /// throws for a thread that does not own the mutex.
        /// </summary>
        private bool isAnotherInstanceOpen;

        private const int MF_BYCOMMAND = 0;
        /// <summary>
        /// Win32 system-menu command for Close (0xF060), removed from the console window's menu
        /// during Load.
        /// </summary>
        public const int SC_CLOSE = 61536;

        /// <summary>
        /// Created without initial ownership. The name is system-wide, so a second process that
        /// opens it finds it already held by the first.
        /// </summary>
        System.Threading.Mutex mutex_app = new System.Threading.Mutex(false, "BRASAREL.DRANEBEX.CSRS.App");

        /// <summary>
        /// Key received by the constructor and passed unchanged to the ControlForm created in Load.
        /// </summary>
        private string MyKey = null;
        public bool bDRANEBEXSimClosing_Cancel = false;

        [DllImport("User32.dll")]
        private static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool redraw);

        [DllImport("user32.dll")]
        internal static extern bool EnumChildWindows(IntPtr hwnd, WindowEnumProc func, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);



        [DllImport("user32.dll")]
        public static extern int DeleteMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        private void SingletonApp()
        {
            // WaitOne with a zero timeout returns at once: true takes ownership for this instance,
            // and false means another process holds it.
            isAnotherInstanceOpen = !mutex_app.WaitOne(TimeSpan.Zero);
            if (isAnotherInstanceOpen)
            {
                Console.WriteLine("Only one instance of this app is allowed.");
                GP_SYS.Show("Only ONE CoSpaceRobot Studio APP is allowed.", "只允许一个酷思倍机器人平台应用运行！");
                Environment.Exit(0);
            }
        }

        public DRANEBEXSimForm(string key)
        {
            // Runs before InitializeComponent, so a duplicate instance exits before any controls
            // or windows are created.
            SingletonApp();

            MyKey = key;
            InitializeComponent();
            GP_SYS.LoadDeafaultInfo();
            UpdateMenuLanguage();
        }



        private void ActivateUnityWindow()
        {
            SendMessage(unityHWND, WM_ACTIVATE, WA_ACTIVE, IntPtr.Zero);
        }

        private void DeactivateUnityWindow()
        {
            SendMessage(unityHWND, WM_ACTIVATE, WA_INACTIVE, IntPtr.Zero);
        }

        /// <summary>
        /// Callback for EnumChildWindows. Returning 0 stops the enumeration, so only the first
        /// child window of panel_SEL is stored, and it is activated immediately.
        /// </summary>
        private int WindowEnum(IntPtr hwnd, IntPtr lparam)
        {
            unityHWND = hwnd;
            ActivateUnityWindow();

            return 0;
        }

        /// <summary>
        /// Moves the embedded window to the panel's top-left corner at the panel's full size, then
        /// reactivates it.
        /// </summary>
        private void panel_SEL_Resize(object sender, EventArgs e)
        {
            MoveWindow(unityHWND, 0, 0, panel_SEL.Width, panel_SEL.Height, true);
            ActivateUnityWindow();
            this.Validate();
        }

        /// <summary>
        /// Shutdown order: stop the message thread, ask the simulator to close, wait one second,
        /// kill it until HasExited is true, release the mutex and end the process. An exception
        /// skips the remaining steps and only shows its message, so the method then returns instead
        /// of exiting.
        /// </summary>
        public void StopCSRS()
        {
            
            try
            {
                MSG_Manager.StopMSGThread();

                process.CloseMainWindow();
                Thread.Sleep(1000);

                while (!process.HasExited)
                    process.Kill();

                if (!isAnotherInstanceOpen)
                    mutex_app.ReleaseMutex();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }



        private void DRANEBEXSimForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        private void DRANEBEXSimForm_Activated(object sender, EventArgs e)
        {
            ActivateUnityWindow();
        }

        private void DRANEBEXSimForm_Deactivate(object sender, EventArgs e)
        {
            DeactivateUnityWindow();
        }

        /// <summary>
        /// Reapplies the window title and every menu caption; each text is given as an English and
        /// a Chinese pair, and the title ends with GP_SYS.GPVersion. It runs in the constructor,
        /// after the ControlForm is created and after a map reload.
        /// </summary>
        private void UpdateMenuLanguage()
        {            
            Text = RscSYS.Get("CoSpaceRobot Studio", "酷思倍机器人平台") + RscSYS.Get(" Auto-Driving:V", " 倍智能驾驶:V") + GP_SYS.GPVersion;
            Game_StripMenuItem.Text = GP_SYS.Get("Map Selection", "地图选择");
            MapSlection_ToolStripMenuItem.Text = GP_SYS.Get("Map Selection", "地图选择");
            Exit_ToolStripMenuItem.Text = GP_SYS.Get("Exit", "退出");
            View_ToolStripMenuItem.Text = GP_SYS.Get("View", "视图");
            ScoreBoard_ToolStripMenuItem.Text = GP_SYS.Get("Scoreboard", "计分牌");
            StatusBar_ToolStripMenuItem.Text = GP_SYS.Get("Status Bar", "状态栏");
            RenderingSetting_ToolStripMenuItem.Text = GP_SYS.Get("Rendering Setting", "渲染设置");
            Robot_StripMenuItem.Text = GP_SYS.Get("Robot", "机器人");
            CSBot_ToolStripMenuItem.Text = GP_SYS.Get("CoSpace Robot", "酷思倍机器人");
            Display_ToolStripMenuItem.Text = GP_SYS.Get("Camera", "摄像头");
            mainCameraToolStripMenuItem.Text = GP_SYS.Get("Main Camera", "主摄像头");
            csBot_FollowingCamera_ToolStripMenuItem.Text = GP_SYS.Get("CSBot Following Camera", "酷思倍机器人跟踪摄像头");
            CSBotFrontCamera_ToolStripMenuItem.Text = GP_SYS.Get("CSBot Front Camera", "酷思倍机器人前置摄像头");
            globalCameraInSmallWindowToolStripMenuItem.Text = GP_SYS.Get("Show Global Camera in Separate Window", "小窗口内显示全局摄像头");
            cSBotCameraInSeparateWindowToolStripMenuItem.Text = GP_SYS.Get("Show CSBot Front Camera in Separate Window", "小窗口内显示酷思倍前置摄像头");
            help_ToolStripMenuItem.Text = GP_SYS.Get("Help", "帮助");
            help2_ToolStripMenuItem.Text = GP_SYS.Get("Contents", "内容");
            aboutGP_ToolStripMenuItem.Text = GP_SYS.Get("About CoSpaceRobot Studio", "关于酷思倍机器人平台");
        }

        /// <summary>
        /// Runs taskkill in a hidden window to force-end every process named "CoSpaceRobot
        /// Studio.exe" and waits for it, so no leftover simulator is running when Load starts a new
        /// one.
        /// </summary>
        private void QuitCSRS()
        {
            Process p = new Process();

            ProcessStartInfo s = new ProcessStartInfo();
            s.WindowStyle = ProcessWindowStyle.Hidden;
            s.FileName = "taskkill.exe";
            s.Arguments = " /f /im \"CoSpaceRobot Studio.exe\"";
            p.StartInfo = s;
            p.Start();
            p.WaitForExit();
            p.Dispose();
        }


        /// <summary>
        /// The order matters here. Old simulators are killed first, the new one is started with
        /// panel_SEL's handle, and its child window is looked up only after it is idle plus two
        /// seconds. Then the message manager starts, the maximize timer is armed and the
        /// ControlForm is created.
        /// </summary>
        private void DRANEBEXSimForm_Load(object sender, EventArgs e)
        {
            try
            {
                QuitCSRS();

                //Set Control Console(cmd) windows
                DeleteMenu(GetSystemMenu(GetConsoleWindow(), false), SC_CLOSE, 0x0);
                // Show command 2 is SW_SHOWMINIMIZED, so the console window is minimized after its
                // Close item has been removed.
                ShowWindow(GetConsoleWindow(), 2);

                // Both side panels start collapsed; Create_ScoreBoardForm opens the score board
                // panel again later.
                spCt_SB.Panel1Collapsed = true;
                spCt_CF.Panel1Collapsed = true;
                // Uses the same ratio as Get_SB_Split_Dis with a fixed 24 for the menu. For
                // example, a width of 1182 gives 1182*96/1366 = 83 by integer division, plus 24
                // gives 107.
                spCt_SB.SplitterDistance = spCt_SB.Panel1.Width * 96 / 1366+24;

                process = new Process();
                // This relative path is resolved against the current working directory, not
                // against the executable's folder.
                process.StartInfo.FileName = @"..\Sim\CoSpaceRobot Studio.EXE";
                // The simulator receives panel_SEL's handle as an integer after -parentHWND,
                // followed by this program's whole command line.
                process.StartInfo.Arguments =  "-parentHWND " + panel_SEL.Handle.ToInt32()+" "+Environment.CommandLine;
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.CreateNoWindow = true;

                bool ss = process.Start();

                // Blocks until the simulator's message loop is idle; the two-second sleep after it
                // gives the child window time to appear under panel_SEL. Without these waits,
                // unityHWND could remain zero.
                process.WaitForInputIdle();

                Thread.Sleep(2000);

                EnumChildWindows(panel_SEL.Handle, new WindowEnumProc(this.WindowEnum), IntPtr.Zero);
                MSG_Manager.Start();


                spCt_CF.SplitterDistance = 280;

                timerStart.Enabled = true;

                // ControlForm must exist before SetInAIMode(true) or a map reload runs, since both
                // use myTeldenoForm directly.
                myTeldenoForm = new ControlForm(MyKey, this, true);
                myTeldenoForm.Show();
                UpdateMenuLanguage();

            }
            catch (Exception ex)
            {
                // Combines the exception text with an English/Chinese pair that asks the user to
                // stop any running simulator in Task Manager and restart.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.ToString() + "\r\n" + GP_SYS.Get(".\nQuit Program and check whether CoSpaceRobot Studio is runing in Task Manager. If yes, stop CoSpaceRobot Studio in Task Manager, then restart program.",".\n请退出程序,通过任务管理器检查是否有CoSpaceRobot Studio运行.如果有,终止任务管理器中CoSpaceRobot Studio，再次重启程序."));

            }
       }

        /// <summary>
        /// Kills every process with the given name, which GetProcessesByName expects without the
        /// .exe extension; when none are found it returns without doing anything.
        /// </summary>
        private static void KillRobotConsole(string processName)
        {
            Process[] processStatus;
            processStatus = System.Diagnostics.Process.GetProcessesByName(processName);

            if (processStatus.Length == 0)
            {
                return;
            }
            else
            {
                foreach (Process p in processStatus)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// The console process is killed only once the user answers Yes; after No it keeps
        /// running. bDRANEBEXSimClosing_Cancel exposes that answer to other code.
        /// </summary>
        private void DRANEBEXSimForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GP_SYS.Show("Quit the CoSpaceRobot Studio?", "退出酷思倍机器人平台？", GP_SYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) ==DialogResult.No)
            {
                bDRANEBEXSimClosing_Cancel = true;
                e.Cancel = true;
            }
            else
            {
                bDRANEBEXSimClosing_Cancel = false;
                // On Yes the console is killed first, then the control form is released, then
                // StopCSRS ends the process. MSG_Manager.Close runs only when StopCSRS returns
                // after catching an exception.
                Process p = new Process();

                ProcessStartInfo s = new ProcessStartInfo();
                s.WindowStyle = ProcessWindowStyle.Hidden;
                s.FileName = "taskkill.exe";
                s.Arguments = " /f /im \"CSBotBlue-Console.exe\"";
                p.StartInfo = s;
                p.Start();
                p.WaitForExit();
                p.Dispose();

                if (myTeldenoForm != null) myTeldenoForm.Release();
                StopCSRS();
                MSG_Manager.Close();
            }
        }

        private void sdsdsdToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Height reserved above the score board for the menu. It starts at the menu's designed
        /// height of 24, and Create_ScoreBoardForm sets it to 0 when the menu is hidden.
        /// </summary>
        int iMenuHeight = 24;
        /// <summary>
        /// Score board height scales with panel width at 96 pixels per 1366, using integer math; a
        /// width of 683 gives 48.
        /// </summary>
        private int Get_SB_Height()
        {
            return spCt_SB.Panel1.Width * 96 / 1366;
        }

        /// <summary>
        /// Adds iMenuHeight to the score board height; MoveResize receives the same iMenuHeight.
        /// </summary>
        private int Get_SB_Split_Dis()
        {
            return spCt_SB.Panel1.Width * 96 / 1366+iMenuHeight;
        }

        /// <summary>
        /// Creates the score board once and returns the same instance on later calls. TopLevel is
        /// turned off before the form is added to Panel1, because WinForms refuses to add a
        /// top-level form as a child control. The border is removed and the form is sized to
        /// Panel1's width.
        /// </summary>
        public ScoreBoardForm Create_ScoreBoardForm()
        {
            if (scoreBoardForm != null) return scoreBoardForm;
            if (MainMenu.Visible) iMenuHeight = MainMenu.Height;
            else iMenuHeight = 0;
            scoreBoardForm = new ScoreBoardForm();
            spCt_SB.Panel1Collapsed = false;
            spCt_SB.SplitterDistance = Get_SB_Split_Dis();
            scoreBoardForm.TopLevel = false;
            scoreBoardForm.AutoScroll = false;
            spCt_SB.Panel1.Controls.Add(scoreBoardForm);
            scoreBoardForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            scoreBoardForm.Show();
            scoreBoardForm.MoveResize(new Size(spCt_SB.Panel1.Width, Get_SB_Height()), iMenuHeight);

            return scoreBoardForm;
        }

        /// <summary>
        /// With true, ControlForm is detached from spCt_CF.Panel1, made a hidden, topmost top-level
        /// window, and the panel is collapsed. With false, only the score board visibility is
        /// applied again, and ControlForm stays where it is.
        /// </summary>
        public void SetInAIMode(bool val)
        {
            bInAIMode = val;
            if (bInAIMode)
            {
                spCt_CF.Panel1.Controls.Remove(myTeldenoForm);
                myTeldenoForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                myTeldenoForm.Parent = null;
                myTeldenoForm.Visible = false;
                myTeldenoForm.TopMost = true;
                myTeldenoForm.TopLevel = true;
                spCt_CF.Panel1Collapsed = true;
                return;
            }
            else
            {
                Show_ScoreBoard();
            }
        }

        /// <summary>
        /// Applies bScoreBoard_Show. Hidden collapses Panel1 and clears the tick; shown reopens
        /// Panel1, resizes the board to the current width and restores the tick. Without a score
        /// board it does nothing.
        /// </summary>
        private void Show_ScoreBoard()
        {
            if (scoreBoardForm == null) return;
            if (!bScoreBoard_Show)
            {
                ScoreBoard_ToolStripMenuItem.Image = null;
                spCt_SB.Panel1Collapsed = true;
                scoreBoardForm.Hide();
            }
            else
            {
                spCt_SB.Panel1Collapsed = false;
                scoreBoardForm.MoveResize(new Size(spCt_SB.Panel1.Width, Get_SB_Height()), iMenuHeight);
                ScoreBoard_ToolStripMenuItem.Image = Resources.tick;
                scoreBoardForm.Show();
            }
        }

        private bool bInAIMode = false;
        bool bScoreBoard_Show = true;
        /// <summary>
        /// The flag flips even before a score board exists. It takes effect only at the next
        /// Show_ScoreBoard call, because Create_ScoreBoardForm always shows the board.
        /// </summary>
        private void showScoreBoard_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bScoreBoard_Show = !bScoreBoard_Show;
            if (scoreBoardForm != null) Show_ScoreBoard();
        }


        ScoreBoardForm scoreBoardForm = null;

        ControlForm myTeldenoForm = null;

        /// <summary>
        /// True only while MainMenu_ToolStripMenuItem_Click reloads a map; IsReLoadMap reports it
        /// to other code.
        /// </summary>
        private bool bReLoadMap = false;

        /// <summary>
        /// Keeps the score board height proportional to the panel width; for example, a width of
        /// 1366 gives height 96 and a splitter distance of 96 plus iMenuHeight.
        /// </summary>
        private void spCt_SB_Panel1_Resize(object sender, EventArgs e)
        {
            if (scoreBoardForm != null)
            {
                spCt_SB.SplitterDistance = Get_SB_Split_Dis();
                scoreBoardForm.MoveResize(new Size(spCt_SB.Panel1.Width, Get_SB_Height()),iMenuHeight);
            }
        }

        public bool IsReLoadMap()
        {
            return bReLoadMap;
        }
        /// <summary>
        /// After OK, returns to map selection: message handlers are cleared, then the AI, the real
        /// robot and the scene are unloaded with short pauses. The ControlForm is reinitialized
        /// while hidden, and both separate camera windows are turned off with their ticks cleared.
        /// </summary>
        private void MainMenu_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = GP_SYS.Show("Quit the current map and return to main selection panel?", "退出当前地图，回到主选择界面？",GP_SYS.Get("Confirm","确认") , MessageBoxButtons.OKCancel);
            if (dr == DialogResult.Cancel) return;
            MSG_Manager.ClearMsgHandlers();
            Thread.Sleep(100);

            // The reload flag is raised before the unload calls and lowered only after
            // ReInitPlatform returns.
            bReLoadMap = true;
            AllEntities.Virtual_Blue.UnLoadAI();

            AllEntities.Real_Blue.Close();
            AllEntities.Real_Blue.Close();
            CSRS_Help.UnloadScene();
            Thread.Sleep(600);

            myTeldenoForm.Hide();
            myTeldenoForm.ReInitPlatform(false);
            myTeldenoForm.Show();
            UpdateMenuLanguage();
            bReLoadMap = false;

            // Each setting is read, its show flag is cleared, and it is written back through the
            // matching setter.
            MainCamWindowPara temp_Para = CSRS_Help.GetMainCamWindowPara();
            temp_Para.bShow = false;
            CSRS_Help.SetMainCamWindowPara(temp_Para);
            globalCameraInSmallWindowToolStripMenuItem.Image = null;

            BRASAREL_WheelWithArm_RobotEntity.BotPara tempBotPara = AllEntities.Virtual_Blue.GetBotPara();
            tempBotPara.bShowFrontCam = false;
            AllEntities.Virtual_Blue.SetBotPara(tempBotPara);
            cSBotCameraInSeparateWindowToolStripMenuItem.Image = null;

        }
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// Starts true to match the tick image set in the designer.
        /// </summary>
        bool bShowStatusBar = true;
        private void StatusBar_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            bShowStatusBar = !bShowStatusBar;
            if (bShowStatusBar) StatusBar_ToolStripMenuItem.Image = Resources.tick;                
            else StatusBar_ToolStripMenuItem.Image = null;
            CSRS_Help.Set_ShowStatus(bShowStatusBar);
        }

        /// <summary>
        /// The three camera items work as a group: each passes its own id to
        /// CSRS_Help.Set_MainCamera_FID and ticks only itself.
        /// </summary>
        private void mainCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSRS_Help.Set_MainCamera_FID(1000);
            mainCameraToolStripMenuItem.Image = Resources.tick;
            CSBotFrontCamera_ToolStripMenuItem.Image = null;
            csBot_FollowingCamera_ToolStripMenuItem.Image = null;
        }

        private void csBotFrontCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSRS_Help.Set_MainCamera_FID(6000);
            mainCameraToolStripMenuItem.Image = null;
            CSBotFrontCamera_ToolStripMenuItem.Image = Resources.tick;
            csBot_FollowingCamera_ToolStripMenuItem.Image = null;
        }

        private void csBotFollowingCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSRS_Help.Set_MainCamera_FID(6001);
            mainCameraToolStripMenuItem.Image = null;
            CSBotFrontCamera_ToolStripMenuItem.Image = null;
            csBot_FollowingCamera_ToolStripMenuItem.Image = Resources.tick;

        }

        private void GraphicSetting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphicSettingForm GFS_Form = new GraphicSettingForm();
            GFS_Form.ShowDialog();
        }

        private void gPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSBotSettingForm GCS_Form = new CSBotSettingForm(AllEntities.Virtual_Blue,false);
            GCS_Form.ShowDialog();
        }

        /// <summary>
        /// The tick follows the dialog's ICameraShow result after the dialog closes, not the click
        /// itself.
        /// </summary>
        private void globalCameraInSmallWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GlobalCameraWinForm GCW_Form = new GlobalCameraWinForm();
            GCW_Form.ShowDialog();
            if(GCW_Form.ICameraShow()) globalCameraInSmallWindowToolStripMenuItem.Image = Resources.tick;
            else globalCameraInSmallWindowToolStripMenuItem.Image = null;
        }

        /// <summary>
        /// Looks for the PDF help first and falls back to the CHM file in the same Doc folder. A
        /// file is opened through its file association only after checking that one is registered,
        /// and a message appears if neither file exists.
        /// </summary>
        private void help2_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {             
                string sPath = CSF.Get(CSFolder.Doc) + LanHelp.Get("Help\\CSRS_Help.pdf", "Help\\CSRS_Help_CN.pdf");
                if (File.Exists(sPath))
                {
                    if(!FileAssociation.IsAssociated(".pdf"))
                    {
                        GP_SYS.Show("Please set a default application for opening \".pdf\" file.", "请在视窗（Windows）系统中设置打开\".pdf\" 文件的默认应用程序.");
                        return;
                    }
                    Process proc = new Process();
                    proc.StartInfo.FileName = sPath;
                    proc.Start();
                    return;
                }
                sPath = CSF.Get(CSFolder.Doc) + GP_SYS.Get("Help\\CSRS_Help.chm", "Help\\CSRS_Help_CN.chm");
                if (File.Exists(sPath))
                {
                    if (!FileAssociation.IsAssociated(".chm"))
                    {
                        GP_SYS.Show("Please set a default application for opening \".chm\" file.", "请在视窗（Windows）系统中设置打开\".chm\" 文件的默认应用程序.");
                        return;
                    }
                    Process proc = new Process();
                    proc.StartInfo.FileName = sPath;
                    proc.Start();
                    return;
                }
                GP_SYS.Show("Help file is not exist!", "帮助文件不存在!");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Fires once after Load enables it, maximizes the form and then disables itself, so the
        /// maximize happens after the embedded window has been set up.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            timerStart.Enabled = false;
        }

        /// <summary>
        /// Opens the same dialog class as the Robot menu, but with true; the tick follows
        /// ICameraShow after the dialog closes.
        /// </summary>
        private void cSBotCameraInSeparateWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSBotSettingForm GCS_Form= new CSBotSettingForm(AllEntities.Virtual_Blue,true);
            GCS_Form.ShowDialog();
            if (GCS_Form.ICameraShow()) cSBotCameraInSeparateWindowToolStripMenuItem.Image = Resources.tick;
            else cSBotCameraInSeparateWindowToolStripMenuItem.Image = null;
        }

        /// <summary>
        /// Shown modeless, so each click opens another About box.
        /// </summary>
        private void aboutGP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxCSRS aboutCSRS_Form = new AboutBoxCSRS();
            aboutCSRS_Form.Show();
        }

        private void MainMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }




    }
}
