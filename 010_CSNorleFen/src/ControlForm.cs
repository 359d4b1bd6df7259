/*
 * Runs the control panel window of the robot simulator. On load it checks a key, connects the
 * state machine form, camera, scoreboard and referee boxes, fills the field view and task lists,
 * reads the referee distance thresholds and starts a background thread that polls COM ports. A
 * timer tick then drives each frame: task reloads, game-end reporting, the referee and game AI
 * updates, sensor readouts, unplug handling and a repaint. Sensor values come from a replay frame,
 * the virtual robot or the real robot, and are written to text boxes and control Tags.
 * InitAITestinCtls records the controls that AIP_Update later moves or hides to switch between the
 * normal layout and the AI test layout, so it has to run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using CBase;
using CS.Base.Doc;
using CS.AI.StateMachine.GP;
using CS.Device;
using CS.Math3D;
using CS.NorleFen;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;
using CS.NorleFen.Lib.CFG2017;


namespace CS.NorleFen
{
    public partial class ControlForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Empties target_dir but keeps the directory itself. Files are deleted one at a time and
        /// subfolders are removed with their contents. A directory that does not exist returns
        /// silently.
        /// </summary>
        private static void DeleteDirectory(string target_dir)
        {
            try
            {
                if (!System.IO.Directory.Exists(target_dir)) return;

                //删除目录中所有的文件
                System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(target_dir);

                //遍历文件
                foreach (System.IO.FileInfo NextFile in TheFolder.GetFiles())
                {
                    // A file that cannot be deleted is skipped, so one locked file does not stop
                    // the rest of the loop.
                    try
                    {
                        NextFile.Delete();
                    }
                    catch { }
                }

                //遍历文件夹
                foreach (System.IO.DirectoryInfo NextFolder in TheFolder.GetDirectories())
                {
                    try
                    {
                        // Delete(true) removes the subfolder together with everything inside it,
                        // so there is no need to recurse here.
                        NextFolder.Delete(true);
                    }
                    catch { }

                }
            }
            catch (Exception ex)
            {
                // Only failures from the existence check or from listing the folder reach this
                // handler, because each per-item delete catches its own errors.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks di recursively and deletes every file whose first four characters, upper-cased,
        /// contain preLanHead. For example, with preLanHead "EN" the file "en_ab.txt" matches
        /// because "EN_A" contains "EN". A lower-case preLanHead can never match the upper-cased
        /// text.
        /// </summary>
        private static void DeleteLanFiles(System.IO.DirectoryInfo di, string preLanHead)
        {
            try
            {
                //遍历文件
                foreach (System.IO.FileInfo NextFile in di.GetFiles())
                {
                    try
                    {
                        // A name shorter than four characters makes Substring throw. The inner
                        // catch then skips that file without deleting it.
                        if (NextFile.Name.Substring(0, 4).ToUpper().Contains(preLanHead))
                            NextFile.Delete();
                    }
                    catch { }
                }

                //遍历文件夹
                foreach (System.IO.DirectoryInfo NextFolder in di.GetDirectories())
                    DeleteLanFiles(NextFolder, preLanHead);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Fallback for a 2018-format list that loaded without any bot-and-view entries. It reads
        /// tfile as a 2017-format list, converts each entry with ConvertFromV2017 and replaces the
        /// contents of cfgs in place. Nothing changes when cfgs is null or empty, when its first
        /// Field is null, or when it already holds views. Only the first element is checked in both
        /// lists.
        /// </summary>
        private void TryLoadCooSRCFG2017(ref List<CS.NorleFen.Lib.CFG2018.DraneBexConfig> cfgs, string tfile)
        {
            if (cfgs == null) return;
            if (cfgs.Count == 0) return;
            if (cfgs[0].Field == null) return;

            // At least one BotAndViews entry in the first config is taken to mean the 2018 file
            // loaded correctly, so the 2017 file is never read.
            if (cfgs[0].Field.BotAndViews != null)
                if (cfgs[0].Field.BotAndViews.Count > 0) return; //正常，V2018 配置文件已加载了

            List<CS.NorleFen.Lib.CFG2017.DraneBexConfig> cfg2017;
            cfg2017 = (List<CS.NorleFen.Lib.CFG2017.DraneBexConfig>)BRASAREL.Archive.Load_XMLObj(tfile, typeof(List<CS.NorleFen.Lib.CFG2017.DraneBexConfig>));
            if (cfg2017 == null) return; //Fail To Load 2017 config file
            if (cfg2017.Count == 0) return; //No config
            if (cfg2017[0].Field == null) return; //KeyData Error !!!!!

            // The list is cleared only after the 2017 data has passed every check, so a failed
            // load leaves cfgs untouched.
            cfgs.Clear();
            foreach (var cfg in cfg2017)
            {
                var cfgN = CS.NorleFen.Lib.CFG2018.DraneBexConfig.ConvertFromV2017(cfg);
                cfgs.Add(cfgN);
            }
        }

        /// <summary>
        /// In assessment mode the task combo box takes the place and position of the field view
        /// combo box, and the label changes to "Task". When tasks exist, the list is refilled with
        /// their names and the first task is selected. The manager's curTask is set to 0 at the
        /// same time, so the UI and the manager agree. With no tasks, the old items stay in place.
        /// This runs on load and again from the tick whenever TaskEditFrm.bUpdateTask is set.
        /// </summary>
        private void LoadTaskes_IntoCoboBox()
        {
            if (!CSF.bAssessment)
            {
                this.ComboBox_Taskes.Visible = false;
            }
            else
            {
                this.label_Field.Text = GP_SYS.Get("Task", "任务");
                this.comboBox_FieldView.Visible = false;
                this.ComboBox_Taskes.Visible = true;
                this.ComboBox_Taskes.Location = this.comboBox_FieldView.Location;

                if (ICh_Task_Manager.HasTask())
                {
                    ComboBox_Taskes.Items.Clear();
                    for (int i = 0; i < ICh_Task_Manager.MyTaskList.Count; i++)
                        ComboBox_Taskes.Items.Add(ICh_Task_Manager.MyTaskList[i].TaskName);
                    ComboBox_Taskes.SelectedIndex = 0;
                    ICh_Task_Manager.curTask = 0;
                }
            }
        }

        /// <summary>
        /// Runs the whole form setup inside a single try block. An exception shows its message and
        /// skips every step after the one that failed.
        /// </summary>
        void ControlForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The size is stored before any later step changes the layout.
                CP_FullSize = this.Size;

                // When the two key values differ, the process exits at once and none of the setup
                // below runs.
                if (!YourKey.Equals(MyKey))
                { System.Environment.Exit(0); return; }


                base.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                this.InitPicBoxCtrl();
                this.UpdateButtons();
                this.DoubleBuffered = true;

                // The state machine form is initialised before the game mode is chosen and before
                // its status event is subscribed further down.
                StateMachineForm.InitSMForm(AIString, _DraneBexCfg.RobDesp.mBotProp);

                // Calls the click handler directly to start in virtual game mode, passing null
                // event arguments.
                pB_GameMode_Virtual_Click(pB_GameMode_Virtual, null);
                // MyUpdate_Tick returns early until this flag is true. Ticks that arrive before
                // this point only handle tasks, focus and game end.
                this.bLoaded = true;

                // As a background thread, the COM polling loop does not keep the process alive
                // after the window closes.
                Thread t = new Thread(new ThreadStart(CSDevThread));
                t.IsBackground = true;
                t.Start();

                CS.NorleFen.Lib.AllEntities.Virtual_Blue.SetStopAtStation(_DraneBexCfg.bStopAtStation);

                foreach (var su in _DraneBexCfg.Field.BotAndViews)
                    comboBox_FieldView.Items.Add(su);

                // An out-of-range saved index falls back to 0. For example, with three views and a
                // saved index of 5, the first view is selected.
                if (_DraneBexCfg.Field.SelBVIdx >= comboBox_FieldView.Items.Count || _DraneBexCfg.Field.SelBVIdx <= 0)
                    _DraneBexCfg.Field.SelBVIdx = 0;

                this.comboBox_FieldView.SelectedIndex = _DraneBexCfg.Field.SelBVIdx;

                // RBDistance.xml must hold exactly two integers. The first is the start threshold
                // and the second the end threshold, and both apply to the TCP and the wired
                // referee box. For example, [30, 50] sets start 30 and end 50. Any other count
                // leaves the thresholds unchanged.
                List<int> vs = (List<int>)BRASAREL.Archive.Load_XMLObj(CSF.Get(CSFolder.DocumentPath) + "CFG\\RBDistance.xml", typeof(List<int>));
                if (vs != null)
                    if (vs.Count == 2)
                    {
                        TCPRefereeBox.SetStartDistanceTh(vs[0]);
                        WireRefereeBox.SetStartDistanceTh(vs[0]);

                        TCPRefereeBox.SetEndDistanceTh(vs[1]);
                        WireRefereeBox.SetEndDistanceTh(vs[1]);
                    }

                this.Location = new Point(1, 99);
                this.Init_pBSensorBMPS();
                this.InitAITestinCtls();
                // Captured after InitAITestinCtls has run. AIP_Update restores the zoom button's
                // size from this rectangle when it leaves AI test mode.
                pB_SensorZoom_Rect = new Rectangle(pB_Sensor_Zoom.Location, pB_Sensor_Zoom.Size);

                // The camera and the state machine form subscribe to each other's events, so
                // background bitmaps go one way and status updates go the other.
                CS.NorleFen.Lib.AllEntities.AP_Cam.Update_AP_BKBMP += StateMachineForm.AP_BK_BMP_Handler;
                this.StateMachineForm.MyActiveSatusUpdate += CS.NorleFen.Lib.AllEntities.AP_Cam.StateMachineFormUpdate;
                this.scoreForm = this.dranebexSimForm.Create_ScoreBoardForm();

                this.mCB_ResetPts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
                this.comboBox_FieldView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);

                // The overhead camera view is always applied. The main camera window and blue bot
                // parameters are applied only when their CamPara.Width is above zero, so a zero
                // width keeps the current settings.
                var MP = CSRS_Help.GetMapPara();

                Vector3 oPos = new Vector3(MP.OverheadCamPosition.X, MP.OverheadCamPosition.Y, MP.OverheadCamPosition.Z);
                Vector3 oLook = new Vector3(MP.OverheadCamLookAt.X, MP.OverheadCamLookAt.Y, MP.OverheadCamLookAt.Z);

                CS.NorleFen.Lib.AllEntities.MainCamera.SetOverheadCamView(oPos, oLook);

                if (MP.MCWPara.CamPara.Width > 0)
                    CSRS_Help.SetMainCamWindowPara(MP.MCWPara);

                if (MP.BlueBotPara.CamPara.Width > 0)
                    CS.NorleFen.Lib.AllEntities.Virtual_Blue.SetBotPara(MP.BlueBotPara);

                // In iCooL mode the CoSpace mode button is disabled. The block that follows
                // repeats this and also disables the real blue robot button.
                if (CSF.bICooL)
                {
                     this.pB_GameMode_CoSpace.Enabled = false;
                }

                if (CSF.bICooL)
                {
                     this.PB_Rob_RealBlue.Enabled = false;
                     this.pB_GameMode_CoSpace.Enabled = false;
                }

                this.LoadTaskes_IntoCoboBox();

                // The AI assistant window opens only when its executable exists on disk.
                if (System.IO.File.Exists(AIAssistantForm.FileNameEXE))
                {
                    ai_assistant_form = new AIAssistantForm();
                    ai_assistant_form.Show();
                }

                // Lets the referee move this form's task selection forward when a task is
                // completed.
                GameControl_Referee.MoveToNextTask_AtTeldenoForm += new GameControl_Referee.OnMoveToNextTask(this.MoveToNextTask_ForGameCtr);
            }
            catch(System.Exception ex){
                        MessageBox.Show(ex.Message);
                    }
            }

        /// <summary>
        /// Records a control with its current location as the origin and that location shifted by
        /// AIP_Offset as its AI test position. For example, a location of (10,20) with an offset of
        /// (5,-3) gives (15,17).
        /// </summary>
        void AddOneTeldenoToAIP(System.Windows.Forms.Control teldeno)
        {
            Point orgin = teldeno.Location;
            Point AIP = teldeno.Location + AIP_Offset;
            var AITeldeno = new AI_Control(teldeno, orgin,  AIP);

            this.AIP_Ctrls.Add(AITeldeno);
        }

        /// <summary>
        /// Same as the overload above, but the AI test position is given explicitly instead of
        /// being derived from AIP_Offset.
        /// </summary>
        void AddOneTeldenoToAIP(System.Windows.Forms.Control teldeno, Point pt2)
        {
            Point orgin = teldeno.Location;
            var AITeldeno = new AI_Control(teldeno, orgin, pt2);

            this.AIP_Ctrls.Add(AITeldeno);
        }

        /// <summary>
        /// Builds the two lists that AIP_Update uses. AIP_Ctrls holds controls moved between origin
        /// and AI test positions. AIP_Ctrls_InVisble holds controls hidden in AI test mode.
        /// </summary>
        void InitAITestinCtls()
        {
            // In C6 RCU mode, the seven IR boxes are laid out in a row around X0 = 105 with
            // spacing 20 and ±5 nudges, giving X = 45, 70, 90, 105, 120, 140, 165. Every box takes
            // pb_IR_L1's Y, which is unchanged when L1 itself moves, so the row stays level.
            if(LanHelp.bC6_RCU)
            {
                int X0 = 105;
                int dis = 20;

                pb_IR_L3.Location = new Point(X0 - dis*3, pb_IR_L1.Location.Y);
                pb_IR_L2.Location = new Point(X0 - dis*2 + 5, pb_IR_L1.Location.Y);
                pb_IR_L1.Location = new Point(X0 - dis + 5, pb_IR_L1.Location.Y);
                pb_IR_M0.Location = new Point(X0, pb_IR_L1.Location.Y);
                pb_IR_R1.Location = new Point(X0 + dis - 5, pb_IR_L1.Location.Y);
                pb_IR_R2.Location = new Point(X0 + dis*2 - 5, pb_IR_L1.Location.Y);
                pb_IR_R3.Location = new Point(X0 + dis*3, pb_IR_L1.Location.Y);
            }

            



            // These controls move by AIP_Offset in AI test mode.
            Control[] ctls = new Control[] {
                pB_Sensor_Zoom, pb_IR_L1, pb_IR_L2, pb_IR_L3, pb_IR_M0, pb_IR_R1, pb_IR_R2, pb_IR_R3,
                label_FL_CP, tB_C_B, tB_C_G, tB_C_R, label_ColorSensor, tB_Rotation, label_Rotation,
                tB_Tilt, label_Tilt, tB_State, label_State, 
                tB_Time, label_Time, tB_UL_Front, label_UL_Front, pB_No_UltraSonic, pB_Color, tb_Wheel_Right, tB_Wheel_Left
                , pB_CP_LED
            };

            foreach (var c in ctls) AddOneTeldenoToAIP(c);

            // pB_Sensor_Zoom is also in the array above, so AIP_Ctrls holds two entries for it.
            // AIP_Update applies the entries in order, so in AI test mode it ends up at the
            // explicit point given here.
            AddOneTeldenoToAIP(this.pB_GamePause, new Point(147, 32)); //Pause
            AddOneTeldenoToAIP(this.pB_GamePlay, new Point(168, 13)); //Play
            AddOneTeldenoToAIP(this.pB_GameStop, new Point(192, 32)); //Stop
            AddOneTeldenoToAIP(this.pB_Debug, new Point(80, 6));
            AddOneTeldenoToAIP(this.pB_Sensor_Zoom, new Point(14, 8)); //expand
            AddOneTeldenoToAIP(this.mCB_ResetPts, new Point(14, 34)); //reset pts
            mCB_ResetPts.Size = new Size(125, 23);


            // Controls hidden in AI test mode. In C6 RCU mode the two robot selector buttons are
            // left out, so AIP_Update never changes their visibility.
            ctls = new Control[] {
                pB_Help,
                pB_Blue_Reset, pB_Blue_Load, pB_GameMode_Virtual, pB_GameMode_CoSpace,
                PB_Rob_RealBlue, PB_Rob_VirtualBlue, pB_AI, label_Robot, label_Field, comboBox_FieldView,
            };

            foreach (var teldeno in ctls)
            {
                if(LanHelp.bC6_RCU && (teldeno == this.PB_Rob_RealBlue || teldeno == this.PB_Rob_VirtualBlue)) 
                    continue;

                this.AIP_Ctrls_InVisble.Add(teldeno);
            }

            // The reset point combo box starts hidden. AIP_Update shows it only in AI test mode.
            this.label_ResetPt.Visible = false;
            mCB_ResetPts.Visible = false;
        }

        /// <summary>
        /// True moves the recorded controls to their AI test positions and hides the others; false
        /// puts them back. The background image depends on the mode, on Chinese versus any other
        /// language, and on the category: CoSpace4, PlayroomCoding1 or anything else. C6 RCU
        /// changes only the images used outside test mode.
        /// </summary>
        void AIP_Update(bool bTestAI)
        {
            foreach (AI_Control ac in AIP_Ctrls)
            {
                if (bTestAI)
                    ac.teldeno.Location = ac.AIP;
                else
                    ac.teldeno.Location = ac.Orgin;
            }

            foreach (Control teldeno in AIP_Ctrls_InVisble)
            {
                if (bTestAI)
                    teldeno.Visible = false;
                else
                    teldeno.Visible = true;
            }

            if (bTestAI)
            {
                if (LanHelp.iLanShow == LanguageID.Chinese)
                {
                    if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__AI;
                    else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__F1P_AI;
                    else
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__F1S_AI;
                }
                else
                {
                    if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final__AI;
                    else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final__F1P_AI;
                    else
                        this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final__F1S_AI;
                }

                label_Robot.Visible = false;
                label_ResetPt.Visible = false;
                mCB_ResetPts.Visible = true;
                // In test mode the title bar buttons are removed and the caption is cleared.
                // Leaving test mode restores both.
                base.ControlBox = false;
                bSensorPanelExpanded = false;
                this.Text = null;
                this.pB_Sensor_Zoom.Size = new Size(58, 22);
            }
            else
            {
                if (LanHelp.bC6_RCU)
                {
                    if (LanHelp.iLanShow == LanguageID.Chinese)
                    {
                        if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.CN_Panel__Final_C6;
                        else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.CN_Panel__Final_C6_F1P;
                        else
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.CN_Panel__Final_C6_F1S;
                    }
                    else
                    {
                        if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final_C6;
                        else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final_C6_F1P;
                        else
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final_C6_F1S;
                    }
                }
                else
                {
                    if (LanHelp.iLanShow == LanguageID.Chinese)
                    {
                        if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final_;
                        else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__F1P;
                        else
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__F1S;
                    }
                    else
                    {
                        if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CoSpace4)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final_;
                        else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.PlayroomCoding1)
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final__F1P;
                        else
                            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.EN_Panel__Final__F1S;
                    }
                }

                label_Robot.Visible = true;
                label_ResetPt.Visible = false;
                mCB_ResetPts.Visible = false;
                base.ControlBox = true;
                this.Text = GP_SYS.Get("Control Panel", "控制板");
                bSensorPanelExpanded = false;
                this.pB_Sensor_Zoom.Size = pB_SensorZoom_Rect.Size;

                // This sets the task combo's visibility. The block after the if/else sets it again
                // with the same result and also handles the field view combo.
                if (CSF.bAssessment)
                    this.ComboBox_Taskes.Visible = true;
                else
                    this.ComboBox_Taskes.Visible = false;
            }

            // Outside test mode, exactly one of the two combo boxes is visible: the task list in
            // assessment mode, the field view list otherwise. In test mode neither is visible.
            if (CSF.bAssessment)
            {
                if (bTestAI)
                    this.ComboBox_Taskes.Visible = false;

                else
                    this.ComboBox_Taskes.Visible = true;
                this.comboBox_FieldView.Visible = false;
            }
            else
            {
                this.ComboBox_Taskes.Visible = false;

                if (bTestAI)
                    this.comboBox_FieldView.Visible = false;
                else
                    this.comboBox_FieldView.Visible = true;
            }


            // Called last, so the sensor panel is refreshed against the final layout and
            // visibility.
            this.UpdateMapSensorPanel();
        }

        /// <summary>
        /// Loops forever. Each pass refreshes COM port info and then sleeps for 2 seconds. The
        /// counter only increases in this loop, so the registry key lookup and Authenticate call
        /// happen once, on the second pass, about 4 seconds after the thread starts. A null key
        /// skips authentication.
        /// </summary>
        static void CSDevThread()
        {
            while (true)
            {
                ComPortInfo.Update_COMPortsInfo();
                Thread.Sleep(2000);

                DevThreadCount++;
                if (DevThreadCount == 2)
                {
                    string key = GP_SYS.GetRegStr(GP_SYS.GetDeafault_MapID(GP_SYS.GetDeafault_AppID()));

                    if (key != null)
                        CS.Core.System.Authenticate(key);
                }
            }
        }

        void FormLoad_UpdateGUI()
        {
            bool b = false;

            // The state label shows only for NorleFen_Type above 1. The value text boxes always start
            // hidden, and only the labels reflect which sensors the robot has.
            if ((int)CS.NorleFen.Lib.AllEntities.Virtual_Blue.mBotProp.NorleFen_Type > 1) b = true;

            label_State.Visible = b;
            tB_State.Visible = false;

            // The "no ultrasonic" picture shows exactly when the robot lacks the sensor; the front
            // ultrasonic label shows only when it has one.
            b = AllEntities.Virtual_Blue.mBotProp.bUltrasonic;

            pB_No_UltraSonic.Visible = !b;
            tB_UL_Front.Visible = false;
            label_UL_Front.Visible = b;

            b = AllEntities.Virtual_Blue.mBotProp.bColorSensor;

            label_ColorSensor.Visible = b;
            tB_C_B.Visible = false;
            tB_C_G.Visible = false;
            tB_C_R.Visible = false;

            // The gyro flag controls both the tilt and the rotation labels.
            b = AllEntities.Virtual_Blue.mBotProp.bGyro;

            tB_Tilt.Visible = false;
            label_Tilt.Visible = b;
            tB_Rotation.Visible = false;
            label_Rotation.Visible = b;
        }

        /// <summary>
        /// Reads sensor and actuator values from one source. A replay frame is used when replay
        /// status is 2. Otherwise the virtual robot is used when the selected robot has
        /// Virtual_Blue's runtime type, or the real robot when its type name contains
        /// "WheelBot_Real". With no matching source, every value stays 0. The values are then
        /// written to text boxes, IR box Tags and the colour box Tag, and the panel LED colour is
        /// set.
        /// </summary>
        void UpdateSensorValueToGUI()
        {
            if (AllEntities.SelectedRobot == null) return;

            int state, US_Left, US_Right;
            int IR_L3, IR_L2, IR_L1, IR_M0, IR_R1, IR_R2, IR_R3;
            int CS_R, CS_G, CS_B;
            int iTiltX, iCompass, WheelL, WheelR, LED0;
            int time;

            // All values start at zero, so any field a source does not supply is shown as 0.
            US_Left = 0; US_Right = 0;
            IR_L3 = 0; IR_L2 = 0; IR_L1 = 0; IR_M0 = 0; IR_R1 = 0; IR_R2 = 0; IR_R3 = 0;
            CS_R = 0; CS_G = 0; CS_B = 0;
            iTiltX = 0; iCompass = 0; WheelL = 0; WheelR = 0; LED0 = 0;
            state = 0;
            time = 0;


            if (GameInfo.iCSRS_Replay_Status == 2)
            {
                var F = curCSRS_Replay_Frame;
                state = F.State;

                US_Left = F.US[0];
                US_Right = F.US[1];

                // In C6 RCU mode replay frames carry seven IR readings, with the middle sensor at
                // index 3. Otherwise there are six readings and IR_M0 stays 0.
                if (LanHelp.bC6_RCU)
                { 
                    IR_L3 = F.IR[0];
                    IR_L2 = F.IR[1];
                    IR_L1 = F.IR[2];
                    IR_M0 = F.IR[3];

                    IR_R1 = F.IR[4];
                    IR_R2 = F.IR[5];
                    IR_R3 = F.IR[6];
                }
                else
                {
                    IR_L3 = F.IR[0];
                    IR_L2 = F.IR[1];
                    IR_L1 = F.IR[2];

                    IR_R1 = F.IR[3];
                    IR_R2 = F.IR[4];
                    IR_R3 = F.IR[5];
                }

                CS_R = F.CS[0];
                CS_G = F.CS[1];
                CS_B = F.CS[2];

                LED0 = F.LED1;
                WheelL = F.WheelL;
                WheelR = F.WheelR;
                
                iCompass = F.Compass;
                iTiltX = F.TiltX;
                time = (int)F.Time;

                // Only during Play is the replay pose applied to the virtual blue robot, with Y
                // raised by 0.001, and its wheels and LED driven from the frame.
                if (GameInfo.game_state == GameState.Play)
                {
                    ((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(new Vector3(F.PX, F.PY + 0.001f, F.PZ), new Vector3(F.RX, F.RY, F.RZ));
                    AllEntities.Virtual_Blue.SetReplayActuators(WheelL, WheelR, LED0);
                }

            }
            else if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
            {
                var virtualBot = (BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot;
                virtualBot.GetData(ref US_Left, ref US_Right, ref IR_L1, ref IR_L2, ref IR_L3,
                                              ref IR_M0, ref IR_R1, ref IR_R2, ref IR_R3, ref CS_R, ref CS_G,
                                              ref CS_B, ref iCompass, ref iTiltX, ref WheelL, ref WheelR, ref LED0, ref time, ref state);
            }
            else if (AllEntities.SelectedRobot.GetType().ToString().Contains("WheelBot_Real"))
            {
                var realBot = (WheelBot_Real)AllEntities.SelectedRobot;
                realBot.GetData(ref US_Left, ref US_Right, ref IR_L1, ref IR_L2, ref IR_L3,
                                              ref IR_M0, ref IR_R1, ref IR_R2, ref IR_R3, ref CS_R, ref CS_G,
                                              ref CS_B, ref iCompass, ref iTiltX, ref WheelL, ref WheelR, ref LED0, ref time, ref state);
            }

            tB_Wheel_Left.Text = "" + WheelL;
            tb_Wheel_Right.Text = "" + WheelR;

            tB_Rotation.Text = "" + iCompass;
            tB_Tilt.Text = "" + iTiltX;
            tB_UL_Front.Text = "" + US_Left;
            tB_State.Text = "" + state;

            pb_IR_L1.Tag = IR_L1;
            pb_IR_L2.Tag = IR_L2;
            pb_IR_L3.Tag = IR_L3;
            pb_IR_M0.Tag = IR_M0;

            pb_IR_R1.Tag = IR_R1;
            pb_IR_R2.Tag = IR_R2;
            pb_IR_R3.Tag = IR_R3;

            // Packs the colour into one integer as R·65536 + G·256 + B. For example, R=200, G=100,
            // B=50 gives 13132850.
            pB_Color.Tag = (CS_R << 16) + (CS_G << 8) + CS_B;


            if (GameInfo.game_state == GameState.Play)
            {
                // During Play, times below 100000 are shown as-is; anything larger shows "999.99".
                if (time < 100000) tB_Time.Text = "" + time;
                else tB_Time.Text = "999.99";
            }

            // In the Ready and GameEnd states the time box is reset to 0.
            if (GameInfo.game_state == GameState.Ready || GameInfo.game_state == GameState.GameEnd)
            {
                time = 0; tB_Time.Text = "" + time;
            }

            // The counter advances once per call. When LED0 is 1, the shown state alternates every
            // four calls: counts 0–3 mod 8 give bright red (2) and counts 4–7 give dark red (1).
            // Any LED value other than 0, 1 or 2 leaves the colour unchanged.
            LED_FlashCount++;

            int iCP_LED = LED0;
            if (iCP_LED == 1) //Yellow Flash
            {
                if (LED_FlashCount % 8 < 4) iCP_LED = 2;
                else iCP_LED = 1;
            }

            if (iCP_LED == 0) this.pB_CP_LED.BackColor = Color.FromArgb(128, 128, 128);
            if (iCP_LED == 2) this.pB_CP_LED.BackColor = Color.FromArgb(255, 0, 0);
            if (iCP_LED == 1) this.pB_CP_LED.BackColor = Color.FromArgb(128, 0, 0);
        }

        private void AIDev_ActionShow_Update() //Only AI Dev Use, 在State Machine Form, the form for GUI Setting for Virtual ITire Bot in AI Dev Mode
        {

            // The task selection is synced before the action preview logic so the early return
            // below cannot skip it.
            if (StateMachineForm.bUpdateCurTask) //For Task System
            {
                StateMachineForm.bUpdateCurTask = false;
                ComboBox_Taskes.SelectedIndex = CSF.Assessment_CurTask;
                ComboBox_Taskes_SelectedIndexChanged(null, null);
            }

            // Idle until the state machine form requests a preview. The test robot is then reset
            // and the start time recorded.
            if (!bAIDev_ActionShow)
            {
                if (!StateMachineForm.bActionTest) return;

                CS.NorleFen.Lib.AllEntities.Virtual_Test.Reset();

                AIDev_ActionShow_StartTime = DateTime.Now;
                bAIDev_ActionShow = true;
            }

            else
            {
                // The 2200 ms check comes first because the 2000 ms condition is also true at that
                // point. Between 2000 and 2200 ms the robot is stopped and its LEDs switched off
                // on every call. After 2200 ms the preview ends and the next request can start a
                // new one.
                if ((DateTime.Now - AIDev_ActionShow_StartTime).TotalMilliseconds > 2200)
                {
                    bAIDev_ActionShow = false;
                    CS.NorleFen.Lib.AllEntities.Virtual_Test.Reset();

                    StateMachineForm.bActionTest = false;
                    CS.NorleFen.Lib.AllEntities.Virtual_Test.Reset();
                    StateMachineForm.UpdateActionPreviewButton();
                    return;

                }
                else if ((DateTime.Now - AIDev_ActionShow_StartTime).TotalMilliseconds > 2000)
                {
                    AllEntities.Virtual_Test.SetSpeed(0, 0, true);
                    AllEntities.Virtual_Test.Reset();
                    AllEntities.Virtual_Test.SetLED(0, 0);
                    AllEntities.Virtual_Test.SetLED(1, 0);

                    StateMachineForm.bActionTest = false;
                    StateMachineForm.UpdateActionPreviewButton();
                    return;
                }

                else
                {
                    // During the first 2000 ms the test robot runs with the preview speeds and LED
                    // value from the state machine form.
                    CS.NorleFen.Lib.AllEntities.Virtual_Test.SetSpeed(StateMachineForm.AP_SpeedLeft, StateMachineForm.AP_SpeedRight, false);
                    CS.NorleFen.Lib.AllEntities.Virtual_Test.SetLED(0, StateMachineForm.AP_LED);
                }
            }
        }

        /// <summary>
        /// Per-frame driver. Task reloads, first focus, iCooL submission marking and game-end
        /// handling run even before loading finishes. Everything from the referee box update onward
        /// waits for bLoaded.
        /// </summary>
        void MyUpdate_Tick(object sender, System.EventArgs e)
        {
            if (TaskEditFrm.bUpdateTask)
            {
                this.LoadTaskes_IntoCoboBox();
                TaskEditFrm.bUpdateTask = false;

                CS.NorleFen.Lib.ICh_Task_Manager.StartTask();
            }


            if (bDoFirstFocused)
            {
                bDoFirstFocused = false;
                this.Activate();
                this.Focus();
            }


            // Marks that a game was played in iCooL mode, so the game-end handling below starts
            // the stop-and-submit step.
            if (GameInfo.game_state == GameState.Play)
                if (CSF.bICooL) iSubmission = 1;


            if (GameInfo.game_state == GameState.GameEnd)
            {
                UpdateButtons();
                // The state moves to Ready straight away, so the game-end report and submission
                // steps run only once per game end.
                GameInfo.game_state = GameState.Ready;

                if (GameInfo.bCoSpaceGame)
                {
                    // The virtual time shown is the competition time minus the real game time.
                    string Msg = "Final Results\r\n\r\nTeam ID: " + AllEntities.Virtual_Blue.GetTeamName() + "\r\n\r\nFinal Results:\r\n-------------------\r\nLast Waypoint Passed:  ";
                    Msg += GameControl.GetSectionStr(GameInfo.BlueBot);
                    Msg += "\r\nTotal Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime());
                    Msg += "\r\n\r\n       Real Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_RealGameTime());
                    Msg += "\r\n   Virtual Time:  " + GetTimeString(AllEntities.Virtual_Blue.Get_CompetitionTime() - AllEntities.Virtual_Blue.Get_RealGameTime());

                    MessageBox.Show(Msg);
                }


                if (CSF.bICooL)
                {
                    // A value of 1 starts the stop-and-submit step. Result generation runs only if
                    // iSubmission was already 3 on entry. Either way, the value returns to 0.
                    if (iSubmission == 1)
                    {
                        iSubmission = 2;
                        ICool_StopToSumbit();
                    }

                    if (iSubmission == 3)
                    {
                        iSubmission = 4;
                        ICool_GenerateSumbitRusult();
                    }

                    iSubmission = 0;
                }

            }

            if (!bLoaded) return;

            if (refereeBoxType == RefereeBoxTypeSelectionForm.RefereeBoxType.TCP)
                TCPRefereeBox.Update();

            if (refereeBoxType == RefereeBoxTypeSelectionForm.RefereeBoxType.Wire)
                WireRefereeBox.UpdateConectionStatus();

            // Records the milliseconds between consecutive loaded ticks.
            spans.Add((int)(DateTime.Now - last).TotalMilliseconds);
            last = DateTime.Now;

            if (CS.Base.Doc.CSF.bAssessment)
                GameControl_Referee.GameAIUpdate_ForTaskMode();
            else
                GameControl_Referee.GameAIUpdate();

            this.UpdateSensorValueToGUI();

            if (AllEntities.Real_Blue != null)
                AllEntities.Real_Blue.Update();

            // DetectUnplug returns the id of a removed COM port, or a value of 0 or less when none
            // was removed. If the real robot used that port, the form switches to the virtual
            // robot through its click handler. If the referee used it, the referee is closed.
            int coms = CsDevManager.DetectUnplug();

            if (coms > 0)
            {
                if (AllEntities.Real_Blue != null && AllEntities.Real_Blue.GetCOMID() == coms)
                    PB_Rob_Click(PB_Rob_VirtualBlue, null);

                if (AllEntities.Referee.GetCOMID() == coms)
                    AllEntities.Referee.Close();
            }


            this.Invalidate();

            if (StateMachineForm.Visible)
                this.AIDev_ActionShow_Update();

            // Debug text is pushed only while the debug window exists and its robot selection is
            // 11.
            if (RobotDebugForm.IsHandleCreated && !RobotDebugForm.IsDisposed)
            {
                string debug = "";
                if (RobotDebugForm.DebugRobot == 11)
                {
                    debug = AllEntities.Virtual_Blue.DebugInfo;
                    RobotDebugForm.UpdateDebugInfo(debug, true);
                }
            }

            //ScoreBoard:
            try
            {
                // Scoreboard errors are swallowed so the rest of the tick is unaffected. During
                // replay the frame time is passed; otherwise the time is -1.
                int iSel = GameControl.GetSectionInt();

                if (GameInfo.iCSRS_Replay_Status == 2)
                    scoreForm.UpdateInfo("", _DraneBexCfg.Results, null, curCSRS_Replay_Frame.Time);

                else
                    scoreForm.UpdateInfo("", _DraneBexCfg.Results, null, -1f);

                // Brings this form back in front while the scoreboard's StableCount is between 2
                // and 5.
                if (scoreForm.StableCount > 1 && scoreForm.StableCount < 6)
                    this.BringToFront();
            }
            catch { }

        }

        /// <summary>
        /// Ignored during Play. x values between -100 and 100 are zeroed as a dead zone. When y is
        /// -100 or more, left = y + x and right = y - x; otherwise x's sign is swapped. The results
        /// are divided by 90 using integer division, and magnitudes above 2 are reduced by 2. For
        /// example, x=450 and y=900 give 1350/90=15→13 for left and 450/90=5→3 for right. Speeds go
        /// only to the selected robot.
        /// </summary>
        private void DriveRobot(int Controller, int x, int y)
        {

            if (GameInfo.game_state == GameState.Play) return;

            int left, right;
            int plast = 90;
            if (x > -100 && x < 100) x = 0;


            if (y > -100)
            {
                left = y + x;
                right = y - x;
            }
            else
            {
                left = y - x;
                right = y + x;
            }

            left /= plast; right /= plast;

            left = left > 2 ? left - 2 : (left < -2 ? left + 2 : left);
            right = right > 2 ? right - 2 : (right < -2 ? right + 2 : right);

            if (AllEntities.SelectedRobot == AllEntities.Virtual_Blue)
            {

                if (AllEntities.Virtual_Blue != null)
                    AllEntities.Virtual_Blue.SetSpeed(left, right, false);
            }

            if (AllEntities.SelectedRobot == AllEntities.Real_Blue)
            {
                if (AllEntities.Real_Blue != null)
                    AllEntities.Real_Blue.SetSpeed(left, right);
            }
        }

        /// <summary>
        /// Closes the real blue robot's connection.
        /// </summary>
        public void Release()
        {
            AllEntities.Real_Blue.Close();
        }
    }
}
