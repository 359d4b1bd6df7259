/*
 * Embeds a separately started GUI program inside panel_SEL and wraps it with a menu of view,
 * robot, camera and help commands. The constructor enforces a single running copy through a named
 * mutex, then builds and localizes the menus. Load force-kills any leftover copy of the embedded
 * program, starts a new one with panel_SEL's handle, finds its child window with EnumChildWindows,
 * starts MSG_Manager and shows the ControlForm. Afterwards, resize and activation events are
 * forwarded to the stored window handle with MoveWindow and WM_ACTIVATE. Closing asks for
 * confirmation, kills the robot consoles, releases the ControlForm and ends the whole process
 * through StopCSRS.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using CBase;
using CS.Base.Doc;
using CS.Rescue.Lib;
using static CS.Rescue.Lib.AllEntities;
using CS.Rescue.Properties;

namespace CS.Rescue
{
    public partial class DRANEBEXSimForm : Form
    {
        /// <summary>
        /// Child process started in Load. StopCSRS asks its main window to close and then kills it.
        /// </summary>
        private Process process;
        /// <summary>
        /// Handle of the embedded child window, stored by WindowEnum during Load. Until then it
        /// holds IntPtr.Zero.
        /// </summary>
        private IntPtr unityHWND = IntPtr.Zero;
        /// <summary>
        /// WM_ACTIVATE's wParam is 1 for WA_ACTIVE and 0 for WA_INACTIVE, as defined by Win32.
        /// </summary>
        private readonly IntPtr WA_ACTIVE = new IntPtr(1);
        private readonly IntPtr WA_INACTIVE = new IntPtr(0);
        /// <summary>
        /// Named mutex, created not owned. Every process that opens this name shares it, and
        /// SingletonApp tries to take it without waiting.
        /// </summary>
        private Mutex mutex_app = new Mutex(false, "BRASAREL.DRANEBEX.CSRS.App");
        /// <summary>
        /// For a child window, x and y are relative to the parent's client area, so 0,0 is
        /// panel_SEL's top-left corner.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool MoveWindow(IntPtr handle, int x, int y,
                    int width, int height, bool redraw);
        /// <summary>
        /// Calls func once per child window of hwnd. Enumeration stops as soon as func returns 0.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool EnumChildWindows(IntPtr hwnd, WindowEnumProc
                    func, IntPtr lParam);
        /// <summary>
        /// Synchronous Win32 send: it returns only after the target window has processed the
        /// message.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg,
                    IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Callback shape for EnumChildWindows. A nonzero return continues the enumeration and zero
        /// stops it.
        /// </summary>
        internal delegate int WindowEnumProc(IntPtr hwnd, IntPtr lparam);
        /// <summary>
        /// Win32 WM_ACTIVATE message id. Only top-level windows receive it on their own, so the
        /// embedded child is sent it by hand.
        /// </summary>
        private const int WM_ACTIVATE = 0x6;
        [DllImport("user32.dll")]
        public static extern int DeleteMenu(IntPtr hMenu, int nPosition,
                    int wFlags);
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        /// <summary>
        /// True when the mutex was already held elsewhere. StopCSRS releases the mutex only when
        /// this is false, because releasing a mutex this thread does not own throws.
        /// </summary>
        private bool isAnotherInstanceOpen = false;
        /// <summary>
        /// Key from the constructor, passed unchanged to the ControlForm in Load.
        /// </summary>
        private string MyKey;
        /// <summary>
        /// Created lazily by Create_ScoreBoardForm. Every show and resize path checks it for null
        /// first.
        /// </summary>
        private ScoreBoardForm scoreBoardForm;
        /// <summary>
        /// Assigned near the end of Load. It stays null if Load throws before that point.
        /// </summary>
        private ControlForm myTeldenoForm;
        private void SingletonApp()
        {
            // A zero timeout makes WaitOne return at once. False means another process owns the
            // mutex.
            isAnotherInstanceOpen = !mutex_app.WaitOne(TimeSpan.Zero);
            if (isAnotherInstanceOpen)
            {
                Console.WriteLine("Only one instance of this app is allowed.");
                LanHelp.Show("Only one CoSpace Robot Studio APP is allowed.", "只允许一个酷思倍机器人平台应用运行！");
                // Ends this second copy before InitializeComponent, so it never shows a window.
                Environment.Exit(0);
            }
        }

        [DllImport("kernel32.dll", ExactSpelling = true)]
        static extern IntPtr GetConsoleWindow();
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        public const int SC_CLOSE = 0xF060;
        private const int MF_BYCOMMAND = 0;
        /// <summary>
        /// SingletonApp must run first so a duplicate exits before any controls exist.
        /// InitializeComponent must precede UpdateMenuLanguage, which overwrites the menu texts the
        /// designer set. LoadDeafaultInfo runs before the RscSYS.Get calls that pick each string.
        /// </summary>
        public DRANEBEXSimForm(string key)
        {
            SingletonApp();
            MyKey = key;
            InitializeComponent();
            RscSYS.LoadDeafaultInfo(false);
            UpdateMenuLanguage();
        }

        #region - ActivateUnityWindow -
        /// <summary>
        /// Makes the embedded window behave as activated. It gets no WM_ACTIVATE of its own because
        /// this form owns the top-level activation.
        /// </summary>
        private void ActivateUnityWindow()
        {
            SendMessage(this.unityHWND, WM_ACTIVATE, WA_ACTIVE, IntPtr.Zero);
        }
        #endregion

        #region - DeactivateUnityWindow -
        private void DeactivateUnityWindow()
        {
            SendMessage(this.unityHWND, WM_ACTIVATE, WA_INACTIVE, IntPtr.Zero);
        }
        #endregion

        #region - WindowEnum -
        /// <summary>
        /// Callback for EnumChildWindows. It keeps the handle it is given and returns 0, so only
        /// the first child found under panel_SEL is stored and activated.
        /// </summary>
        private int WindowEnum(IntPtr hwnd, IntPtr lparam)
        {
            this.unityHWND = hwnd;
            ActivateUnityWindow();
            return 0;
        }
        #endregion

        /**
         * <summary>Event Handler for Resizing the Unity Application through changes in the Bounds of the panel</summary>
         * <param name="sender">Sending System.Windows.Forms.Panel</param>
         * <param name="e">Empty Event Arguments</param>
         * */
        #region - panel_SEL_Resize -
        private void panel_SEL_Resize(object sender, EventArgs e)
        {
            // Keeps the embedded window filling panel_SEL exactly, then reactivates it, because
            // resizing can leave it inactive.
            MoveWindow(this.unityHWND, 0, 0, this.panel_SEL.Width,
                                this.panel_SEL.Height, true);
            ActivateUnityWindow();
            this.Validate();
        }
        #endregion

        #region - StopCSRS -
        /// <summary>
        /// Order matters: the message thread stops first, the child gets a close request and one
        /// second to exit, then it is killed. The mutex is released and the process exits with code
        /// 0. On any exception a message box appears and the method returns without exiting.
        /// </summary>
        public void StopCSRS()
        {
            try
            {
                MSG_Manager.StopMSGThread();
                process.CloseMainWindow();
                Thread.Sleep(1000);
                while (!process.HasExited) process.Kill();
                if (!isAnotherInstanceOpen)
                {
                    mutex_app.ReleaseMutex();
                }
                Environment.Exit(0);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

        #region - DRANEBEXSimForm_FormClosed -
        private void DRANEBEXSimForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region - DRANEBEXSimForm_Activated -
        /// <summary>
        /// Host and embedded window share focus state: activating this form activates the child.
        /// </summary>
        private void DRANEBEXSimForm_Activated(object sender, EventArgs e)
        {
            ActivateUnityWindow();
        }
        #endregion

        #region - DRANEBEXSimForm_Deactivate -
        /// <summary>
        /// Deactivating this form sends WA_INACTIVE to the child so both stay in step.
        /// </summary>
        private void DRANEBEXSimForm_Deactivate(object sender, EventArgs e)
        {
            DeactivateUnityWindow();
        }
        #endregion

        /// <summary>
        /// Each RscSYS.Get call chooses between an English and a Chinese text. The title joins
        /// three parts, ending with RCAP_RSCVersion. The method runs in the constructor and again
        /// at the end of Load.
        /// </summary>
        private void UpdateMenuLanguage()
        {
            this.Text = RscSYS.Get("CoSpaceRobot Studio", "酷思倍机器人平台") + RscSYS.Get("-Rescue:V", "-搜救:V") + RscSYS.RCAP_RSCVersion;
            // The top-level Simulation item is given the same text as its Map Selection child.
            Game_StripMenuItem.Text = RscSYS.Get("Map Selection", "地图选择");
            MapSlection_ToolStripMenuItem.Text = RscSYS.Get("Map Selection", "地图选择");
            Exit_ToolStripMenuItem.Text = RscSYS.Get("Exit", "退出");
            View_ToolStripMenuItem.Text = RscSYS.Get("View", "视图");
            ScoreBoard_ToolStripMenuItem.Text = RscSYS.Get("Scoreboard", "计分牌");
            StatusBar_ToolStripMenuItem.Text = RscSYS.Get("Status Bar", "状态栏");
            RenderingSetting_ToolStripMenuItem.Text = RscSYS.Get("Rendering Setting", "渲染设置");
            Robot_StripMenuItem.Text = RscSYS.Get("Robot", "机器人");
            CSBotBlue_ToolStripMenuItem.Text =RscSYS.Get("Blue CSBot ", "酷思倍蓝色机器人");
            CSBotRed_ToolStripMenuItem.Text =RscSYS.Get("Red CSBot ", "酷思倍红色机器人");
            Display_ToolStripMenuItem.Text = RscSYS.Get("Camera", "摄像头");
            tSMI_MainCamera.Text = RscSYS.Get("Main Camera", "全局摄像头");
            tSMI_CSBotCamera_Blue.Text =RscSYS.Get("Blue CSBot Front Camera", "蓝色机器人前向摄像头");
            tSMI_CSBotCamera_Red.Text = RscSYS.Get("Red CSBot Front Camera", "红色机器人前向摄像头");
            tSMI_CSBotCamera_BlueFollow.Text =RscSYS.Get("Blue CSBot Follow Camera", "蓝色机器人跟踪摄像头");
            tSMI_CSBotCamera_RedFollow.Text = RscSYS.Get("Red CSBot Follow Camera", "红色机器人跟踪摄像头");
            showGloballStripMenuItem.Text = RscSYS.Get("Show Global Camera in Seperated Window", "小窗口内显示全局摄像头");
            showBluelStripMenuItem.Text = RscSYS.Get("Show Blue CSBot Front Camera in Seperated Window", "小窗口内显示蓝色机器人前向摄像头");
            showRedToolStripMenuItem.Text = RscSYS.Get("Show Red CSBot Front Camera in Seperated Window", "小窗口内显示红色机器人前向摄像头");
            help_ToolStripMenuItem.Text = RscSYS.Get("Help", "帮助");
            help2_ToolStripMenuItem.Text = RscSYS.Get("Contents", "内容");
            aboutGP_ToolStripMenuItem.Text = RscSYS.Get("About CoSpaceRobot Studio", "关于酷思倍机器人平台");
        }
        /// <summary>
        /// Runs the Windows taskkill tool hidden, force-ending every process with the embedded
        /// program's image name, and blocks until it exits. Its exit code is not read, so nothing
        /// changes when no copy is running.
        /// </summary>
        private void QuitCSRS()
        {
            Process Killprocess = new Process();
            ProcessStartInfo pstartinfo = new ProcessStartInfo();
            pstartinfo.WindowStyle = ProcessWindowStyle.Hidden;
            pstartinfo.FileName = "taskkill.exe";
            pstartinfo.Arguments = " /f /im \"CoSpaceRobot Studio.exe\""; 
            Killprocess.StartInfo = pstartinfo;
            Killprocess.Start();
            Killprocess.WaitForExit();
            Killprocess.Dispose();
        }
        private void DRANEBEXSimForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears any copy left from an earlier run before a new one is started below.
                QuitCSRS();
                // Both side panels start collapsed so panel_SEL fills the client area.
                // Create_ScoreBoardForm later expands the scoreboard panel.
                spCt_SB.Panel1Collapsed = true;
                spCt_CF.Panel1Collapsed = true;
                // Integer arithmetic: a Panel1 width of 1366 gives 96 + 24 = 120, and 908 gives
                // 87144 / 1366 = 63 + 24 = 87.
                spCt_SB.SplitterDistance = (spCt_SB.Panel1.Width * 96 / 1366) + 24;
                process = new Process();
                process.StartInfo.FileName = @"..\Sim\CoSpaceRobot Studio.EXE";
                // Reading Handle forces panel_SEL's window handle to exist. Its value follows
                // -parentHWND, and this process's own full command line is appended after it.
                process.StartInfo.Arguments = "-parentHWND " +
                                    this.panel_SEL.Handle.ToInt32().ToString() + " " + Environment.CommandLine;
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                // Waits until the child's message loop is idle, so its window exists before
                // EnumChildWindows looks under panel_SEL.
                process.WaitForInputIdle();

                // Finds the child window under panel_SEL and stores it in unityHWND through
                // WindowEnum.
                EnumChildWindows(panel_SEL.Handle, new WindowEnumProc(this.WindowEnum), IntPtr.Zero);

                // Started after the child window is found. StopCSRS calls StopMSGThread and
                // FormClosing calls Close on it.
                MSG_Manager.Start();

                // Sets the width the control panel will have whenever Panel1 is shown.
                spCt_CF.SplitterDistance = 280;
                // The designer already enables this timer. Its first tick maximizes the form and
                // disables it, so it acts once after the WinForms default 100 ms interval.
                timerStart.Enabled = true;

                myTeldenoForm = new ControlForm(MyKey, this);
                myTeldenoForm.Show();
                UpdateMenuLanguage();
            }
            catch (Exception ee)
            {
                // The form stays open with whatever steps succeeded. The bilingual text tells the
                // user to end the embedded program in Task Manager and restart.
                MessageBox.Show(ee.Message + "\r\n" + ee.ToString() + "\r\n" + RscSYS.Get(@".
Quit Program and check whether CoSpaceRobot Studio is runing in Task Manager. If yes, stop CoSpaceRobot Studio in Task Manager, then restart program.", @".
请退出程序,通过任务管理器检查是否有CoSpaceRobot Studio运行.如果有,终止任务管理器中CoSpaceRobot Studio，再次重启程序."));
            }
        }
        //Close CSBOt Console
        private static void KillRobotConsole(string programName)
        {
            // Names are matched without the .exe extension. Each match is killed, and an empty
            // result returns early.
            Process[] RunningProcess = Process.GetProcessesByName(programName);
            if (RunningProcess.Length == 0)
            {
                return;
            }
            foreach (Process p in RunningProcess)
            {
                p.Kill();
            }
        }
        #region - DRANEBEXSimForm_FormClosing -
        /// <summary>
        /// Public flag: true when the user answered No to the quit prompt, false once they confirm.
        /// </summary>
        public bool bDRANEBEXSimClosing_Cancel = false;

        /// <summary>
        /// On Yes, both robot consoles are killed, the ControlForm is released and StopCSRS ends
        /// the process through Environment.Exit. MSG_Manager.Close below therefore runs only if
        /// StopCSRS caught an exception.
        /// </summary>
        private void DRANEBEXSimForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (LanHelp.Show("Quit the CoSpaceRobot Studio?", "退出酷思倍机器人平台？",
                RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) ==
                System.Windows.Forms.DialogResult.No)
            {
                this.bDRANEBEXSimClosing_Cancel = true;
                e.Cancel = true;
                return;
            }
            bDRANEBEXSimClosing_Cancel = false;
            KillRobotConsole("CSBotRed-Console");
            KillRobotConsole("CSBotBlue-Console");
            // myTeldenoForm is still null if loading failed before the control form was created.
            if(myTeldenoForm!=null)   myTeldenoForm.Release();
            StopCSRS();
            MSG_Manager.Close();
        }
        #endregion

        #region - sdsdsdToolStripMenuItem_Click -
        private void sdsdsdToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region - runToolStripMenuItem_Click -
        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region - editToolStripMenuItem_Click -
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region - ReCalScoreBoard -
        /// <summary>
        /// Scoreboard height scales with Panel1 width at 96 per 1366 pixels, using integer
        /// division: 1366 gives 96 and 683 gives 48.
        /// </summary>
        int Get_SB_Height()
        {
            return spCt_SB.Panel1.Width * 96 / 1366 ;
        }
        /// <summary>
        /// Same height plus iMenuHeight. With a width of 1366 and a 24-pixel menu the splitter
        /// lands at 120.
        /// </summary>
        int Get_SB_Split_Dis()
        {
            return (spCt_SB.Panel1.Width * 96 / 1366) + iMenuHeight;
        }
        #endregion

        #region - Create_ScoreBoardForm -
        /// <summary>
        /// Starts at 24 and is overwritten by Create_ScoreBoardForm: the real menu height if the
        /// menu is visible, otherwise 0.
        /// </summary>
        int iMenuHeight = 24;
        /// <summary>
        /// Returns the existing scoreboard on repeat calls. The first call embeds a borderless,
        /// non-top-level form in spCt_SB.Panel1, expands that panel, places the splitter and sizes
        /// the form with MoveResize.
        /// </summary>
        public ScoreBoardForm Create_ScoreBoardForm()
        {
            if(scoreBoardForm!=null)
            {
                return scoreBoardForm;
            }

            if (MainMenu.Visible)
            {
                iMenuHeight = MainMenu.Height;
            }
            else
            {
                iMenuHeight = 0;
            }
            scoreBoardForm = new ScoreBoardForm();
            spCt_SB.Panel1Collapsed = false;
            spCt_SB.SplitterDistance = Get_SB_Split_Dis();
            // TopLevel must be false before the form is added to Panel1.Controls, because WinForms
            // refuses to add a top-level form to a control.
            scoreBoardForm.TopLevel = false;
            scoreBoardForm.AutoScroll = false;
            spCt_SB.Panel1.Controls.Add(scoreBoardForm);
            scoreBoardForm.FormBorderStyle = FormBorderStyle.None;
            scoreBoardForm.Show();
            scoreBoardForm.MoveResize(new Size(spCt_SB.Panel1.Width, Get_SB_Height()), iMenuHeight);

            return scoreBoardForm;
        }

        #endregion

        #region - SetInDemoMode -
        bool bInAIMode = false;

        /// <summary>
        /// True detaches the ControlForm from spCt_CF.Panel1, makes it a hidden topmost top-level
        /// window with a fixed border, and collapses that panel. False only reapplies the
        /// scoreboard visibility. True requires myTeldenoForm to be non-null.
        /// </summary>
        public void SetInAIMode(bool val)
        {
            bInAIMode = val;
            if (bInAIMode)
            {
                spCt_CF.Panel1.Controls.Remove(myTeldenoForm);
                myTeldenoForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                // Parent is cleared before TopLevel is set, since a top-level form cannot keep a
                // parent control.
                myTeldenoForm.Parent = null;
                myTeldenoForm.Visible = false;
                myTeldenoForm.TopMost = true;
                myTeldenoForm.TopLevel = true;
                spCt_CF.Panel1Collapsed = true;
            }
            else
            {
                Show_ScoreBoard();
            }
        }
        #endregion

        #region - Show_ScoreBoard -
        /// <summary>
        /// Does nothing until the scoreboard exists. Otherwise it applies bScoreBoard_Show to the
        /// panel, the form and the menu tick.
        /// </summary>
        void Show_ScoreBoard()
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
        #endregion

        #region - showScoreBoard_ToolStripMenuItem_Click -
        /// <summary>
        /// Starts true, matching the tick image the designer puts on the Scoreboard item.
        /// </summary>
        bool bScoreBoard_Show = true;
        private void showScoreBoard_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag flips even when no scoreboard exists yet. Show_ScoreBoard applies it on a
            // later toggle or on SetInAIMode(false).
            bScoreBoard_Show = !bScoreBoard_Show;
            if (scoreBoardForm != null)
            {
                Show_ScoreBoard();
            }
        }
        #endregion

        #region - spCt_SB_Panel1_Resize -
        /// <summary>
        /// Recomputes the splitter and scoreboard size from the new width so their 96/1366
        /// proportion holds.
        /// </summary>
        private void spCt_SB_Panel1_Resize(object sender, EventArgs e)
        {
            if (scoreBoardForm != null)
            {
                spCt_SB.SplitterDistance = Get_SB_Split_Dis();
                scoreBoardForm.MoveResize(new Size(spCt_SB.Panel1.Width, Get_SB_Height()), iMenuHeight);
            }
        }
        #endregion

        #region - MainMenu_ToolStripMenuItem_Click -
        /// <summary>
        /// After the user confirms, both robots' AI is unloaded, the ControlForm is released, the
        /// scene is unloaded, and the ControlForm is reinitialized and reshown. The three
        /// separate-window cameras are then turned off, each by reading its parameters, clearing
        /// the show flag, writing them back and removing the menu tick.
        /// </summary>
        private void MainMenu_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LanHelp.Show("Quit the current map and return to main map selection dialog?"
                , "退出当前地图，回到主地图选择对话框？", RscSYS.Get("Confirm", "确认"), MessageBoxButtons.OKCancel)
                == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            Virtual_Red.UnLoadAI();
            Virtual_Blue.UnLoadAI();
            myTeldenoForm.Release();
            CSRS_Help.UnloadScene();
            myTeldenoForm.Hide();
            myTeldenoForm.ReInitForm();
            myTeldenoForm.Show();

            MainCamWindowPara mCamWinPara = CSRS_Help.GetMainCamWindowPara();
            mCamWinPara.bShow = false;
            CSRS_Help.SetMainCamWindowPara(mCamWinPara);
            showGloballStripMenuItem.Image = null;

            DIY_WheelWithArm_RobotEntity.BotPara botBluePara = Virtual_Blue.GetBotPara();
            botBluePara.bShowFrontCam = false;
            Virtual_Blue.SetBotPara(botBluePara);
            showBluelStripMenuItem.Image = null;

            DIY_WheelWithArm_RobotEntity.BotPara botRedPara = Virtual_Red.GetBotPara();
            botRedPara.bShowFrontCam = false;
            Virtual_Red.SetBotPara(botRedPara);
            showRedToolStripMenuItem.Image = null;
        }
        #endregion

        #region - Exit_ToolStripMenuItem_Click -
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region - StatusBar_ToolStripMenuItem_Click -
        /// <summary>
        /// Starts true, matching the designer's tick on the Status Bar item.
        /// </summary>
        bool bShowStatusBar = true;
        private void StatusBar_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bShowStatusBar = !bShowStatusBar;
            if (bShowStatusBar)
            {
                StatusBar_ToolStripMenuItem.Image = Resources.tick;
            }
            else
            {
                StatusBar_ToolStripMenuItem.Image = null;
            }

            // Passes the new state to CSRS_Help after the tick has been updated.
            CSRS_Help.Set_ShowStatus(bShowStatusBar);
        }
        #endregion

        #region - Refresh_Camera -
        void UpdateTickCamera(Object menuItem)
        {
        }
        #endregion

        #region - GraphicSetting_ToolStripMenuItem_Click -
        private void GraphicSetting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, so the main window waits until the dialog closes.
            GraphicSettingForm gsetFrom = new GraphicSettingForm();
            gsetFrom.ShowDialog();
        }

        #endregion

        #region - CSBotBlue_ToolStripMenuItem_Click -
        private void CSBotBlue_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second argument is false here. The camera-window items below open the same
            // dialog with true.
            UserInterface.CSBotSettingForm csSetFrom
                = new UserInterface.CSBotSettingForm(AllEntities.Virtual_Blue, false);

            csSetFrom.ShowDialog();
        }
        #endregion

        #region - CSBotRed_ToolStripMenuItem_Click -
        private void CSBotRed_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserInterface.CSBotSettingForm csSetFrom
                = new UserInterface.CSBotSettingForm(AllEntities.Virtual_Red, false);
            csSetFrom.ShowDialog();
        }
        #endregion

        #region - rescueEditToolStripMenuItem_Click -
        private void rescueEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 f = new Form1();
            f.ShowDialog();
        }
        #endregion

        #region - timerStart_Tick -
        /// <summary>
        /// Maximizes again after Load, then stops the timer so the code acts once.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            timerStart.Enabled = false;
        }
        #endregion

        #region - csBotBlueCatchToolStripMenuItem_Click -
        private void csBotBlueCatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region - UpdateMainWindowCamera -
        /// <summary>
        /// Sends the camera id to CSRS_Help, clears all five camera ticks, then ticks tsMI. A null
        /// tsMI leaves every camera item unticked.
        /// </summary>
        void UpdateMainWindowCamera(int camID, ToolStripMenuItem tsMI)
        {
            CSRS_Help.Set_MainCamera_FID(camID);
            tSMI_MainCamera.Image = null;
            tSMI_CSBotCamera_RedFollow.Image = null;
            tSMI_CSBotCamera_Red.Image = null;
            tSMI_CSBotCamera_BlueFollow.Image = null;
            tSMI_CSBotCamera_Blue.Image = null;
            if(tsMI==null)
            {
                return;
            }
            tsMI.Image = Resources.tick;
        }
        #endregion

        #region - tSMI_CSBotCamera_Red_Click -
        private void tSMI_CSBotCamera_Red_Click(object sender, EventArgs e)
        {
            // Red front camera uses id 6010. The handler is wired only to a menu item, so the cast
            // holds.
            UpdateMainWindowCamera(6010, (ToolStripMenuItem)sender);
        }
        #endregion

        #region - tSMI_CSBotCamera_Blue_Click -
        private void tSMI_CSBotCamera_Blue_Click(object sender, EventArgs e)
        {
            // Blue front camera uses id 6000.
            UpdateMainWindowCamera(6000, (ToolStripMenuItem)sender);
        }
        #endregion

        #region - tSMI_CSBotCamera_BlueFollow_Click -
        private void tSMI_CSBotCamera_BlueFollow_Click(object sender, EventArgs e)
        {
            // Blue follow camera uses id 6001.
            UpdateMainWindowCamera(6001, (ToolStripMenuItem)sender);
        }
        #endregion

        #region - tSMI_CSBotCamera_RedFollow_Click -
        private void tSMI_CSBotCamera_RedFollow_Click(object sender, EventArgs e)
        {
            // Red follow camera uses id 6011.
            UpdateMainWindowCamera(6011, (ToolStripMenuItem)sender);
        }
        #endregion

        #region - tSMI_MainCamera_Click -
        private void tSMI_MainCamera_Click(object sender, EventArgs e)
        {
            // Main camera uses id 1000.
            UpdateMainWindowCamera(1000, (ToolStripMenuItem)sender);
        }
        #endregion

        #region - tSMI_MainCamera_InWindow_Click -
        private void tSMI_MainCamera_InWindow_Click(object sender, EventArgs e)
        {
            GlobalCameraWinForm mCamSetFrom = new GlobalCameraWinForm();
            mCamSetFrom.ShowDialog();
            // The tick reflects ICameraShow as it stands after the modal dialog closes.
            if(mCamSetFrom.ICameraShow())
            {
                showGloballStripMenuItem.Image = Resources.tick;
            }
            else
            {
                showGloballStripMenuItem.Image = null;
            }
        }
        #endregion

        #region - showBluelStripMenuItem_Click -
        private void showBluelStripMenuItem_Click(object sender, EventArgs e)
        {
            UserInterface.CSBotSettingForm csSetFrom
                    = new UserInterface.CSBotSettingForm(AllEntities.Virtual_Blue, true);

            csSetFrom.ShowDialog();
            // Same pattern as the global camera: the tick follows ICameraShow once the dialog
            // closes.
            if (csSetFrom.ICameraShow())
            {
                showBluelStripMenuItem.Image = Resources.tick;
            }
            else
            {
                showBluelStripMenuItem.Image = null;
            }
        }
        #endregion

        #region - showRedlStripMenuItem_Click -
        private void showRedlStripMenuItem_Click(object sender, EventArgs e)
        {
            UserInterface.CSBotSettingForm csSetFrom
                    = new UserInterface.CSBotSettingForm(AllEntities.Virtual_Red, true);
            csSetFrom.ShowDialog();
            // Same as the blue case, applied to the red robot's separate-window camera.
            if (csSetFrom.ICameraShow())
            {
                showRedToolStripMenuItem.Image = Resources.tick;
            }
            else
            {
                showRedToolStripMenuItem.Image = null;
            }
        }
        #endregion

        #region - aboutGP_ToolStripMenuItem_Click -
        private void aboutGP_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxCSRS fromAbout = new AboutBoxCSRS();
            // Modeless: each click opens a new About box.
            fromAbout.Show();
        }
        #endregion

        #region - help2_ToolStripMenuItem_Click -
        private void help2_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // PDF first: the name ends in either .pdf or _CN.pdf under AppPkgPath, as chosen
                // by LanHelp.Get.
                string strFileName = CSF.Get(CSFolder.AppPkgPath) + @"Help\CSRS_Help" + LanHelp.Get(@".pdf", @"_CN.pdf");
                if(System.IO.File.Exists(strFileName))
                {
                    // Opened through the shell's file association. If the file exists but no
                    // association is set, a message is shown and the CHM fallback is skipped.
                    if(FileAssociation.IsAssociated(@".pdf"))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = strFileName;
                        p.Start();
                    }
                    else
                    {
                        LanHelp.Show("Please set a default application for opening \".pdf\" file.", "请在视窗（Windows）系统中设置打开\".pdf\" 文件的默认应用程序.");
                    }
                    return;
                }

                // Reached only when no PDF exists. The CHM name is chosen through RscSYS.Get
                // rather than LanHelp.Get.
                strFileName = CSF.Get(CSFolder.AppPkgPath) + RscSYS.Get(@"Help\CSRS_Help.chm", @"Help\CSRS_Help_CN.chm");
                if (System.IO.File.Exists(strFileName))
                {
                    if (FileAssociation.IsAssociated(@".chm"))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = strFileName;
                        p.Start();
                    }
                    else
                    {
                        LanHelp.Show("Please set a default application for opening \".chm\" file.", "请在视窗（Windows）系统中设置打开\".chm\" 文件的默认应用程序.");
                    }
                    return;
                }

                // Neither help file exists for the chosen language.
                LanHelp.Show("Help file is not exist!", "帮助文件不存在!");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

        #region - MainMenu_ItemClicked -
        private void MainMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }
        #endregion
    }//
}//
