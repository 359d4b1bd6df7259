/*
 * Handles the control window's keyboard shortcuts, its collapsible map and sensor panels, the help
 * launcher and the choice of which robot the window drives. Key presses, clicks and paint events
 * are the entry points. They read and change shared state in AllEntities (the selected robot and
 * the camera view updater) and in GameInfo (game state and whether a team has quit). Robot
 * selection flows through SelectRobot, then UpdateRobotButtons, then UpdateMapBKImage. The map
 * image that UpdateMapBKImage sets or clears decides whether clicking the field map can place a
 * robot. Panel layout depends on UpdateMapSensorPanel caching the designer sizes on its first
 * call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CS.Base.Doc;
using CBase;
using CS.Rescue.Lib;
using CS.Math3D;
using CS.Rescue.Map;
using CS.Device;
using BRASAREL;
using System.Drawing.Imaging;
using System.Windows.Forms.Design;

namespace CS.Rescue
{
    public partial class ControlForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each shortcut is tested with equality against the modifier state, so it needs that exact
        /// combination; for example, Ctrl+Shift+S does not match Ctrl+S. Blocks without a return
        /// fall through to later tests. Every shortcut above the game-control gate works during
        /// play, while the arrow keys, the save shortcuts and the look keys below it do not.
        /// </summary>
        private void ControlForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+S shows a fixed expiration notice and does not return, so handling continues.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.S))
            {
                MessageBox.Show("Map Expiration Date: 1 JAN 2028\r\n\r\nSystem Expiration Date: 1 JAN 2031\r\n");
            }

            // Alt+T opens the task editor only if the marker file exists and the password dialog
            // reports success through bOK. The editor is shown modelessly.
            if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.T))
            {
                if (!System.IO.File.Exists(@"C:\CoSpace\Pass\Editor.sys"))
                {
                    return;
                }
                
                PasswordForm form = new PasswordForm();

                form.ShowDialog();

                if (form.bOK == false)
                {
                    return;
                }

                TaskEditFrm form1 = new TaskEditFrm();
                form1.Show();
            }

            if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.I))
            {
                LoadColorForm();
            }

            //--Help doc         
            if (e.KeyCode == Keys.F1)
            {
                // F1 reuses the help button handler with null arguments and stops processing the
                // key.
                bt_Help_Click(null, null);
                return;
            }


            //--Update Camera View
            #region Update Camera View
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.H))
            {
                // Ctrl+H resets the camera view and stops processing the key.
                AllEntities.ViewUpdater.UpdateCameraView();
                return;
            }
            #endregion

            #region EditEnv_Function
            // Ctrl+F10 asks for confirmation first; answering No leaves both the environment
            // object and its file untouched. On Yes, UpdateVirtualEnv runs before _VE is
            // serialized as XML to Field_FDFile, so the file receives the refreshed values.
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.F10))
            {
                if (LanHelp.Show("Update CoSpace Field?", "更新CoSpace场地", RscSYS.Get("CoSpace Field", "更新CoSpace场地"), MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                UpdateVirtualEnv();

                Archive.Save_XMLObj(_VE, typeof(VirtualEnv), Field_FDFile);
            }
            #endregion




            //--Version Information
            #region Version Information
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.V))
            {
                // Ctrl+V shows the challenge version and the core version. LanHelp.Show takes
                // English and Chinese variants of the same text.
                LanHelp.Show("Rescue RCAP Ver:" + RscSYS.RCAP_RSCVersion + "   Core Ver :" + CSF.CoreVersion, "亚太机器人世界杯搜救版本:" + RscSYS.RCAP_RSCVersion + "   内核版本：" + CSF.CoreVersion);
                return;
            }
            #endregion

            #region Check Map Expired 
            // Ctrl+M builds one report in EN and copies it into CN, then appends the map deadline
            // and the registration details before showing it.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.M))
            {
                string CN = "";
                string EN = "";
                EN += RscSYS.Get("CoSpace Robot - Platform Version : " + CSF.CoreVersion + "\r\nCoSpace Robot - Rescue Challenge Version : " + RscSYS.RCAP_RSCVersion + "\r\n\r\n",
                    "酷思倍机器人 -- 平台版本号 : " + CSF.CoreVersion + "\r\n酷思倍机器人 -- 搜救挑战版本号 : " + RscSYS.RCAP_RSCVersion + "\r\n\r\n");
  
                int i = RscSYS.GetRegDays_MapLib(MapSelectForm.curMapID);
                // GetRegDays_MapLib encodes three outcomes. A value of 0 or more is the number of
                // days remaining, -1 means not registered, and any other negative value is
                // reported as out of date.
                if (i >= 0)
                {
                    EN += RscSYS.Get("The Package is Registered!  Remains " + i.ToString() + "Days.\r\n\r\n", "地图包已注册! 还有" + i.ToString() + "天。\r\n\r\n");
                }
                else if (i == -1)
                {
                    EN += RscSYS.Get("The Package is not Registered!\r\n\r\n", "地图包没注册！\r\n\r\n");
                }
                else
                {
                    EN += RscSYS.Get("The Package is out of date!\r\n\r\n", "地图包已过期！\r\n\r\n");
                }
                CN += EN;

                CN += RscSYS.Get("\r\n\r\nMap Deadline::" + MapSelectForm.mapDateTime.ToString(), "\r\n\r\n地图过期日::" + MapSelectForm.mapDateTime.ToString()) + "\r\n\r\n";
                CN += RscSYS.GetRegInfo(MapSelectForm.curMapID);
                MessageBox.Show(CN);
            }
            #endregion


            //--Game control
            #region Game Control
            if (CSF.bICooL)
            {
                // When CSF.bICooL is set and a game is Playing or in Challenge, the handler stops
                // here. Manual driving, saving parameters and camera nudges are then unavailable.
                if ((GameInfo.game_state == GameState.Playing) || (GameInfo.game_state == GameState.Challenge))
                {
                    return;
                }
            }
            #endregion



            //--Manual Control
            #region Keyboard Control
            if (e.KeyCode == Keys.Up)
            {
                // Each arrow key sets both wheel speeds once and does not reset them on key
                // release. Up and Down send equal values of +30 and -30. Left and Right send
                // opposite-signed pairs, (-30, 30) and (30, -30). A selected
                // DIY_WheelWithArm_RobotEntity gets the three-argument overload. Any other
                // selected robot is cast to WheelBot_Real.
                if (AllEntities.SelectedRobot.GetType() == typeof(DIY_WheelWithArm_RobotEntity))
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(30, 30, false);
                }
                else
                {
                    ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(30, 30);
                }
            }
            // Down drives both wheels backward at -30.
            if (e.KeyCode == Keys.Down)
            {
                if (AllEntities.SelectedRobot.GetType() == typeof(DIY_WheelWithArm_RobotEntity))
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(-30, -30, false);
                }
                else
                {
                    ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(-30, -30);
                }
            }
            // Left sends (-30, 30).
            if (e.KeyCode == Keys.Left)
            {
                if (AllEntities.SelectedRobot.GetType() == typeof(DIY_WheelWithArm_RobotEntity))
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(-30, 30, false);
                }
                else
                {
                    ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(-30, 30);
                }
            }
            // Right sends (30, -30).
            if (e.KeyCode == Keys.Right)
            {
                if (AllEntities.SelectedRobot.GetType() == typeof(DIY_WheelWithArm_RobotEntity))
                {
                    ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(30, -30, false);
                }
                else
                {
                    ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(30, -30);
                }
            }

            #endregion


            //--Save Options
            #region Save Options
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.O))
            {
                // Ctrl+O does nothing unless the overhead-camera text file exists in the SimInfo
                // folder. That file acts as an enable switch for this feature.
                string IniFile = CSF.Get(CSFolder.SimInfo) + "BRASARELOverheadCam.txt";
                if (!System.IO.File.Exists(IniFile))
                {
                    return;
                }

                // Copies the main camera's current position and look-at into the overhead camera
                // slot for the current world: slot 1 for World_1 and slot 2 for any other world.
                // The new view is applied immediately and written back through UpdateMapPara. This
                // happens before the save dialog, so cancelling the dialog keeps the new overhead
                // view.
                MapPara mapPara = CSRS_Help.GetMapPara();
                if (GameInfo.World == GameWorld.World_1)
                {
                    mapPara.OverheadCamPosition1 = AllEntities.ViewUpdater.GetMCPosition();
                    mapPara.OverheadCamLookAt1 = AllEntities.ViewUpdater.GetMCLookAt();

                    // Rebuilds the stored position and look-at as Vector3 values for
                    // SetOverheadCamView.
                    Vector3 p = new Vector3(mapPara.OverheadCamPosition1.X, mapPara.OverheadCamPosition1.Y, mapPara.OverheadCamPosition1.Z);
                    Vector3 la = new Vector3(mapPara.OverheadCamLookAt1.X, mapPara.OverheadCamLookAt1.Y, mapPara.OverheadCamLookAt1.Z);
                    AllEntities.ViewUpdater.SetOverheadCamView(p, la);
                    CSRS_Help.UpdateMapPara(mapPara);
                }
                else
                {
                    mapPara.OverheadCamPosition2 = AllEntities.ViewUpdater.GetMCPosition();
                    mapPara.OverheadCamLookAt2 = AllEntities.ViewUpdater.GetMCLookAt();

                    Vector3 p = new Vector3(mapPara.OverheadCamPosition2.X, mapPara.OverheadCamPosition2.Y, mapPara.OverheadCamPosition2.Z);
                    Vector3 la = new Vector3(mapPara.OverheadCamLookAt2.X, mapPara.OverheadCamLookAt2.Y, mapPara.OverheadCamLookAt2.Z);
                    AllEntities.ViewUpdater.SetOverheadCamView(p, la);
                    CSRS_Help.UpdateMapPara(mapPara);
                }


                // AddExtension appends .cse when the user types a name without it.
                // RestoreDirectory puts the process working directory back after the dialog
                // closes.
                SaveFileDialog Save = new SaveFileDialog();
                Save.AddExtension = true;
                Save.Filter = RscSYS.Get("CoSpace Enviroment Parameters ", "CoSpace Enviroment Parameters") + "(*.cse)|*.cse";
                Save.Title = RscSYS.Get("Save CoSpace Enviroment Parameters", "Save CoSpace Enviroment Parameters");
                Save.RestoreDirectory = true;
                Save.AddExtension = true;
                Save.InitialDirectory = CSF.Get(CSFolder.EnvPara);
                if (Save.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The string from Archive.GetMap, after InitString with 8, is passed to SaveObj
                // together with the parameters. The same sequence is used for Ctrl+W, so both
                // shortcuts write their files in the same way.
                string ss = Archive.GetMap();
                Archive.InitString(ref ss, 8);
                Archive.SaveObj(mapPara, mapPara.GetType(), Save.FileName, ss);
                return;
            }
            #endregion

            #region Save Map
            // Ctrl+W is gated by the same overhead-camera file as Ctrl+O.
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.W))
            {

                string IniFile = CSF.Get(CSFolder.SimInfo) + "BRASARELOverheadCam.txt";
                if (!System.IO.File.Exists(IniFile))
                {
                    return;
                }

                SaveFileDialog Save = new SaveFileDialog();
                // Adds the main camera window settings and both virtual robots' parameters to the
                // map parameters. Unlike Ctrl+O, these values reach only the chosen file, because
                // UpdateMapPara is not called.
                MapPara mapPara = CSRS_Help.GetMapPara();
                {
                    mapPara.MCWPara = CSRS_Help.GetMainCamWindowPara();
                    mapPara.BlueBotPara = AllEntities.Virtual_Blue.GetBotPara();
                    mapPara.RedBotPara = AllEntities.Virtual_Red.GetBotPara();
                }

                Save.AddExtension = true;
                Save.Filter = RscSYS.Get("CoSpace Enviroment Parameters ", "CoSpace Enviroment Parameters") + "(*.cse)|*.cse";
                Save.Title = RscSYS.Get("Save CoSpace Enviroment Parameters", "Save CoSpace Enviroment Parameters");
                Save.RestoreDirectory = true;
                Save.AddExtension = true;
                Save.InitialDirectory = CSF.Get(CSFolder.EnvPara);
                if (Save.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string ss = Archive.GetMap();
                Archive.InitString(ref ss, 8);
                Archive.SaveObj(mapPara, mapPara.GetType(), Save.FileName, ss);
                return;
            }
            #endregion


            #region Update MCW Params 
            //--Update MCW Params  
            if ((ModifierKeys == Keys.Shift) && (e.KeyCode == Keys.Y))
            {
                // Shift with Y or X calls the positive look methods, and Alt with Y or X calls the
                // negative ones. These tests are not exclusive with earlier blocks that lack a
                // return.
                AllEntities.ViewUpdater.LookYP();
            }

            if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.Y))
            {
                AllEntities.ViewUpdater.LookYN();
            }

            if ((ModifierKeys == Keys.Shift) && (e.KeyCode == Keys.X))
            {
                AllEntities.ViewUpdater.LookXP();
            }

            if ((ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.X))
            {
                AllEntities.ViewUpdater.LookXN();
            }
            #endregion
        }

        /// <summary>
        /// Toggles the map panel and lays it out again. On expanding, on a platform with
        /// coordinates, it reopens the camera view if that view was showing and otherwise the map
        /// view. When a coordinate camera is showing, the map view is not opened.
        /// </summary>
        private void pB_MapTeldeno_Click(object sender, EventArgs e)
        {
            bMapPanelExpanded = !bMapPanelExpanded;
            UpdateMapSensorPanel();
            if (bMapPanelExpanded)
            {
                if (RscSYS.curPltfm.bHasCordinate)
                {
                    if (bShowDRANEBEXCamera)
                    {
                        PB_Map_Camera_Click(null, null);
                        return;
                    }
                    PB_Map_Map_Click(null, null);
                }
            }
        }
        /// <summary>
        /// Places the selected virtual robot at the clicked field point. Nothing happens while the
        /// camera view is shown, when no map image is set, during play under CSF.bICooL, for a team
        /// that has quit, or when a real robot is selected.
        /// </summary>
        private void PB_FieldMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (bShowDRANEBEXCamera)
            {
                return;
            }
            if (PB_FieldMap.BackgroundImage == null)
            {
                return;
            }
            if (CSF.bICooL)
            {
                if ((GameInfo.game_state == GameState.Playing) || (GameInfo.game_state == GameState.Challenge))
                {
                    return;
                }
            }
            FieldDesigner field = AllEntities.CurField;
            Vector3 realPos = new Vector3();
            // Maps the picture box to field coordinates centred on the field, with both axes
            // inverted. For example, with a width of 200 and Dimension.X of 240, a click at X=50
            // gives -(50/200 - 0.5) * 240 = 60. A click at the left edge gives +120, and the
            // centre gives 0. Screen Y maps to world Z using Dimension.Y.
            realPos.X = (-(((float)e.X) / PB_FieldMap.Width - 0.5f)) * field.field_info.Dimension.X;
            realPos.Z = (-(((float)e.Y) / PB_FieldMap.Height - 0.5f)) * field.field_info.Dimension.Y;
            // Places the point just above the floor at a fixed height.
            realPos.Y = 0.06f;

            // The field's X/Z position is added after the nearest-point search, so that search
            // works in field-local coordinates.
            Vector3 tempOffset = new Vector3(AllEntities.CurField.Position.X, 0, AllEntities.CurField.Position.Z);
            Vector3 ZP = new Vector3(0, 0, 0);
            if (AllEntities.SelectedRobot == AllEntities.Virtual_Blue)
            {
                if (GameInfo.BlueTeam.bQuit) return;

                // FindNearestPoint_ForPlacing moves the click to a valid spot, given the
                // opponent's position and the gem positions. The robot is then placed there with a
                // zero orientation vector.
                realPos = field.FindNearestPoint_ForPlacing(realPos, GetOppoRobotPos(RobotID.Blue, GetGemPoses()));
                AllEntities.Virtual_Blue.SetPose(realPos + tempOffset, ZP);
                return;
            }
            if (AllEntities.SelectedRobot == AllEntities.Virtual_Red)
            {
                if (GameInfo.RedTeam.bQuit) return;

                realPos = field.FindNearestPoint_ForPlacing(realPos, GetOppoRobotPos(RobotID.Red, GetGemPoses()));
                AllEntities.Virtual_Red.SetPose(realPos + tempOffset, ZP);
                return;
            }
        }

        /// <summary>
        /// A null background image also disables click-to-place, because PB_FieldMap_MouseClick
        /// returns when no image is set.
        /// </summary>
        private void UpdateMapBKImage()
        {
            // No map is shown for either real robot, or for a virtual robot whose team has quit.
            if ((AllEntities.SelectedRobot == AllEntities.Real_Blue) || (AllEntities.SelectedRobot == AllEntities.Real_Red)
                || (((AllEntities.SelectedRobot == AllEntities.Virtual_Blue) && (GameInfo.BlueTeam.bQuit)) || ((AllEntities.SelectedRobot == AllEntities.Virtual_Red) && GameInfo.RedTeam.bQuit)))
            {
                PB_FieldMap.BackgroundImage = null;
                return;
            }

            // During Ready, Playing or Challenge, the map is hidden if the selected virtual
            // robot's RobA is not in the game. In other states this check is skipped.
            switch (GameInfo.game_state)
            {
                case GameState.Playing:
                case GameState.Challenge:
                case GameState.Ready:
                    {
                        if ((AllEntities.SelectedRobot == AllEntities.Virtual_Blue) && (!GameInfo.BlueTeam.RobA.bInGame))
                        {
                            PB_FieldMap.BackgroundImage = null;
                            return;
                        }

                        if ((AllEntities.SelectedRobot == AllEntities.Virtual_Red) && (!GameInfo.RedTeam.RobA.bInGame))
                        {
                            PB_FieldMap.BackgroundImage = null;
                            return;
                        }
                        break;
                    }
            }

            // Picks FieldMap1 when the view updater reports field 1, and FieldMap2 for any other
            // value.
            if (AllEntities.ViewUpdater.FieldID == 1)
            {
                PB_FieldMap.BackgroundImage = (Image)AllEntities.FieldMap1;
                return;
            }

            PB_FieldMap.BackgroundImage = (Image)AllEntities.FieldMap2;
        }
        /// <summary>
        /// Lays out the two stacked panels and resizes the form to fit. A collapsed panel is a
        /// 211x22 strip.
        /// </summary>
        private void UpdateMapSensorPanel()
        {

            // Only the first call records the designer locations and sizes. The form is resized to
            // the client size of the CN_Normal1 resource image, and ControlFormSize is read again
            // afterwards so that it holds the resized outer size. Every later layout is computed
            // from these cached values.
            if (bFirstUpdateMapSensorPanel)
            {
                MapPanel_Location = panel_Map.Location;
                MapPanel_Size = panel_Map.Size;
                SensorPanel_Location = panel_Sensors.Location;
                SensorPanel_Size = panel_Sensors.Size;
                ControlFormSize = base.Size;

                base.ClientSize = CS.Rescue.Properties.Resources.CN_Normal1.Size;

                ControlFormSize = base.Size;

                bFirstUpdateMapSensorPanel = false;
            }

            panel_Map.Location = MapPanel_Location;

            if (bMapPanelExpanded)
            {
                panel_Map.Size = MapPanel_Size;
                panel_Sensors.Location = SensorPanel_Location;
                if (bSensorPanelExpanded)
                {
                    panel_Sensors.Size = SensorPanel_Size;
                    base.Size = ControlFormSize;
                }
                else
                {
                    // With the map expanded and the sensors collapsed, the form shrinks by the
                    // sensor panel height minus the 22-pixel strip.
                    panel_Sensors.Size = new Size(211, 22);
                    base.Size = ControlFormSize - new Size(0, SensorPanel_Size.Height - 22);
                }
            }
            else
            {
                panel_Map.Size = new Size(211, 22);
                // With the map collapsed, the sensor panel moves up to sit directly under the
                // 22-pixel map strip.
                panel_Sensors.Location = MapPanel_Location + new Size(0, 22);
                if (bSensorPanelExpanded)
                {
                    panel_Sensors.Size = SensorPanel_Size;
                    // With the map collapsed and the sensors expanded, the form shrinks by the map
                    // height minus 14. For example, a 250-pixel map panel removes 236 pixels.
                    base.Size = ControlFormSize - new Size(0, MapPanel_Size.Height - 14);
                }
                else
                {
                    panel_Sensors.Size = new Size(211, 22);
                    // With both panels collapsed, the form shrinks by both heights minus 44. For
                    // example, map 250 and sensors 300 give 250 + 300 - 44 = 506 pixels.
                    base.Size = ControlFormSize - new Size(0, MapPanel_Size.Height + SensorPanel_Size.Height - 44);
                }
            }
        }

        /// <summary>
        /// Toggles the sensor panel, and UpdateMapSensorPanel then recomputes both panels and the
        /// form size.
        /// </summary>
        private void pB_SensorsTeldeno_Click(object sender, EventArgs e)
        {
            bSensorPanelExpanded = !bSensorPanelExpanded;
            UpdateMapSensorPanel();
        }

        /// <summary>
        /// Draws the enabled progress-bar entries of sensorCC, then two LED color swatches. Only an
        /// empty list is guarded. A non-empty list must contain the LED R/G/B entries, which are
        /// read by index whether or not they are enabled.
        /// </summary>
        private void pB_Sensors_Paint(object sender, PaintEventArgs e)
        {
            if (sensorCC.Count <= 0)
            {
                return;
            }
            Font ft = new Font("Arial Black", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);

            for (int i = 0; i < sensorCC.Count; i++)
            {
                SensorDrawingInfo info = sensorCC[i];
                if (!info.Enable)
                {
                    continue;
                }

                if (info.DrawType == SensorDrawingType.ProgressBar)
                {
                    int val = info.Value;

                    // When the selected robot's team has quit, its bars show 0, whether that robot
                    // is real or virtual.
                    if (GameInfo.BlueTeam.bQuit)
                    {
                        if ((AllEntities.SelectedRobot == AllEntities.Real_Blue) || (AllEntities.SelectedRobot == AllEntities.Virtual_Blue))
                        {
                            val = 0;
                        }
                    }

                    if (GameInfo.RedTeam.bQuit)
                    {
                        if ((AllEntities.SelectedRobot == AllEntities.Virtual_Red) || (AllEntities.SelectedRobot == AllEntities.Real_Red))
                        {
                            val = 0;
                        }
                    }

                    // Converts the value to a fill fraction clamped to 0..1. For example, Min 0,
                    // Max 100 and value 25 give 0.25, so the bar fills a quarter of BarSize.Width.
                    // A value of 150 fills the whole bar.
                    float rate = ((float)(val - info.Min)) / ((float)(info.Max - info.Min));
                    rate = rate < 0 ? 0 : rate;
                    rate = rate > 1 ? 1 : rate;

                    // A steady-color bar always uses FillColor. Otherwise each channel is scaled
                    // by the fraction, so lower readings are darker. For example, (200,100,0) at
                    // 0.5 becomes (100,50,0).
                    if (info.bSteadyColor == true)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(info.FillColor), new Rectangle(info.BarPos, new Size((int)(info.BarSize.Width * rate), info.BarSize.Height)));
                    }
                    else
                    {
                        Color FillColor = Color.FromArgb((int)(info.FillColor.R * rate), (int)(info.FillColor.G * rate), (int)(info.FillColor.B * rate));
                        e.Graphics.FillRectangle(new SolidBrush(FillColor), new Rectangle(info.BarPos, new Size((int)(info.BarSize.Width * rate), info.BarSize.Height)));
                    }

                    // For ranges above 1000, only the label is scaled down by integer division.
                    // For example, 2550 is shown as 25; the bar still uses the raw value.
                    if (sensorCC[i].Max > 1000)
                    {
                        val /= 100;
                    }
                    // The label is placed at (BarPos.X + Width + 14 - 4 * digits, BarPos.Y - 5).
                    // For example, a three-digit value starts 2 pixels past the bar's end, and
                    // longer labels shift left.
                    e.Graphics.DrawString((val).ToString(), ft, new SolidBrush(whiteColor), info.BarPos + info.BarSize + new Size((14 - (val).ToString().Length * 4), -5 - info.BarSize.Height));
                }
            }

            // The LED colors come from the R, G and B sensor values. Color.FromArgb throws
            // ArgumentException if any value is outside 0..255.
            Brush LightBrush = new SolidBrush(Color.FromArgb(sensorCC[(int)SensorCC_Index.LED1_R].Value, sensorCC[(int)SensorCC_Index.LED1_G].Value, sensorCC[(int)SensorCC_Index.LED1_B].Value));
            Brush LightBrush1 = new SolidBrush(Color.FromArgb(sensorCC[(int)SensorCC_Index.LED2_R].Value, sensorCC[(int)SensorCC_Index.LED2_G].Value, sensorCC[(int)SensorCC_Index.LED2_B].Value));
            // For World_2 to World_4, the swatches are 10x14 and drawn 17 pixels left of and 5
            // pixels below each LED's red bar. World_5 uses larger 13x20 swatches at offsets -22
            // and +9. Any other app ID draws no swatches.
            if ((RscSYS.curPltfm.AppID == RscSYS.RSCAppID.World_2) || (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.World_3) || (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.World_4))
            {
                Point p = sensorCC[(int)SensorCC_Index.LED1_R].BarPos;
                p = new Point(p.X - 17, p.Y + 5);

                Point p1 = sensorCC[(int)SensorCC_Index.LED2_R].BarPos;
                p1 = new Point(p1.X - 17, p1.Y + 5);

                e.Graphics.FillRectangle(LightBrush, new Rectangle(p.X, p.Y, 10, 14));
                e.Graphics.FillRectangle(LightBrush1, new Rectangle(p1.X, p1.Y, 10, 14));
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.World_5)
            {
                Point p = sensorCC[(int)SensorCC_Index.LED1_R].BarPos;
                p = new Point(p.X - 22, p.Y + 9);

                Point p1 = sensorCC[(int)SensorCC_Index.LED2_R].BarPos;
                p1 = new Point(p1.X - 22, p1.Y + 9);

                e.Graphics.FillRectangle(LightBrush, new Rectangle(p.X, p.Y, 13, 20));
                e.Graphics.FillRectangle(LightBrush1, new Rectangle(p1.X, p1.Y, 13, 20));
            }
        }
        /// <summary>
        /// Tries the help files in order: a PDF named after the current app ID with a
        /// language-dependent suffix, then a CHM file of the same name, then a web page. Any
        /// exception, for example from Process.Start, is shown in a bilingual message instead of
        /// propagating.
        /// </summary>
        private void bt_Help_Click(object sender, System.EventArgs e)
        {
            try
            {
                string tFile = CSF.Get(CSFolder.SimInfo) + "Help\\RSC_" + RscSYS.curPltfm.AppID.ToString() + LanHelp.GetCore(".pdf", "_CN.pdf");
                if (System.IO.File.Exists(tFile))
                {
                    // If the PDF exists but .pdf has no associated application, the user is told
                    // and the method returns without trying the CHM file.
                    var f1 = FileAssociation.IsAssociated(".pdf");
                    if (!f1)
                    {
                        LanHelp.Show("Please set a default application for opening \".pdf\" file.", "请设置打开\"*.pdf\"文件的默认应用 .");
                        return;
                    }
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = tFile;
                    p.Start();
                    return;
                }
                tFile = CSF.Get(CSFolder.SimInfo) + "Help\\RSC_" + RscSYS.curPltfm.AppID.ToString() + LanHelp.GetCore(".chm", "_CN.chm");
                if (System.IO.File.Exists(tFile))
                {
                    var f1 = FileAssociation.IsAssociated(".chm");
                    if (!f1)
                    {
                        LanHelp.Show("Please set a default application for opening \".chm\" file.", "请设置打开\"*.chm\"文件的默认应用 .");
                        return;
                    }
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = tFile;
                    p.Start();
                    return;
                }
                // Reached only when neither help file exists.
                System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                p1.StartInfo.FileName = "https://robocupap.org/rcap-cospace-challenges/";
                p1.Start();

            }
            catch (Exception e1)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + e1.ToString(), "出错信息:\r\n\r\n" + e1.ToString());
            }
        }

        /// <summary>
        /// Returns true only if the robot is non-null, the user confirms the connection dialog and
        /// Connect succeeds with the chosen port parameters and robot ID. The dialog is pre-filled
        /// with the robot's nickname and current ID.
        /// </summary>
        private bool ConectRealRobot(ref WheelBot_Real robot)
        {
            if (robot == null)
            {
                return false;
            }

            AddRealRobotForm frm = new AddRealRobotForm(robot.nickname, robot.MyID);
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

             if (!robot.Connect(frm.PortPara, frm.RobotID))
             {
                 return false;
             }
         
             return true;
        }
        /// <summary>
        /// Callers must pass a WheelBot_Real, because the cast is unconditional. The result of
        /// Close is returned unchanged, and SelectRobot ignores it.
        /// </summary>
        private int DisConectRealRobot(BRASAREL_Entity robot)
        {
            return ((WheelBot_Real)robot).Close();
        }

        /// <summary>
        /// Enables both real-robot buttons only when at least one USB COM port is listed. It then
        /// refreshes the map image for the current selection and repaints the picture boxes. Call
        /// it after SelectRobot so the map matches the new robot.
        /// </summary>
        private void UpdateRobotButtons()
        {
            //--Buttons Check
            var lst = ComPortInfo.GetCOMPortUSB();
            if (lst.Count > 0)
            {
                PB_RealBlue.Enabled = true;
                PB_RealRed.Enabled = true;
            }
            else
            {
                PB_RealBlue.Enabled = false;
                PB_RealRed.Enabled = false;
            }

            //--Map
            UpdateMapBKImage();

            InvalidateAllPBs();
        }

        /// <summary>
        /// The previous selection is saved before the switch so that it can be disconnected
        /// afterwards.
        /// </summary>
        private void SelectRobot(BRASAREL_Entity robot)
        {
            BRASAREL_Entity tmpRobot = AllEntities.SelectedRobot;

            AllEntities.SelectedRobot = robot;
            // Every robot button whose Tag is set gets its bSelected flag updated, so exactly the
            // button for the new robot is marked.
            if (PB_RealBlue.Tag != null)
            {
                if (robot == AllEntities.Real_Blue)
                {
                    ((PB_BMP_U)PB_RealBlue.Tag).bSelected = true;
                }
                else
                {
                    ((PB_BMP_U)PB_RealBlue.Tag).bSelected = false;
                }
            }
            if (PB_RealRed.Tag != null)
            {
                if (robot == AllEntities.Real_Red)
                {
                    ((PB_BMP_U)PB_RealRed.Tag).bSelected = true;
                }
                else
                {
                    ((PB_BMP_U)PB_RealRed.Tag).bSelected = false;
                }
            }
            if (PB_VirtualBlue.Tag != null)
            {
                if (robot == AllEntities.Virtual_Blue)
                {
                    ((PB_BMP_U)PB_VirtualBlue.Tag).bSelected = true;
                }
                else
                {
                    ((PB_BMP_U)PB_VirtualBlue.Tag).bSelected = false;
                }
            }
            if (PB_VirtualRed.Tag != null)
            {
                if (robot == AllEntities.Virtual_Red)
                {
                    ((PB_BMP_U)PB_VirtualRed.Tag).bSelected = true;
                }
                else
                {
                    ((PB_BMP_U)PB_VirtualRed.Tag).bSelected = false;
                }
            }



            // A previously selected real robot is disconnected, even if it is selected again. The
            // exception is a game (bCoSpaceGame) that is in Playing, Ready or Challenge; then the
            // connection is kept.
            if ((tmpRobot == AllEntities.Real_Blue) || (tmpRobot == AllEntities.Real_Red))
            {
                if (GameInfo.bCoSpaceGame)
                {
                    if (GameInfo.game_state == GameState.Playing)
                    {
                        return;
                    }
                }
                if (GameInfo.bCoSpaceGame)
                {
                    if (GameInfo.game_state == GameState.Ready)
                    {
                        return;
                    }
                }
                if (GameInfo.bCoSpaceGame)
                {
                    if (GameInfo.game_state == GameState.Challenge)
                    {
                        return;
                    }
                }

                DisConectRealRobot(tmpRobot);
            }
        }

        /// <summary>
        /// Re-clicking the current robot does nothing. Otherwise motion recording stops before the
        /// switch, and then the selection and the buttons are updated.
        /// </summary>
        private void PB_VirtualBlue_Click(object sender, System.EventArgs e)
        {
            if (AllEntities.SelectedRobot == AllEntities.Virtual_Blue)
            {
                return;
            }

            StopMotionBmp();

            SelectRobot(AllEntities.Virtual_Blue);
            UpdateRobotButtons();
        }

        /// <summary>
        /// Works the same way as the blue handler, for the red virtual robot.
        /// </summary>
        private void PB_VirtualRed_Click(object sender, System.EventArgs e)
        {

            if (AllEntities.SelectedRobot == AllEntities.Virtual_Red)
            {
                return;
            }

            StopMotionBmp();

            SelectRobot(AllEntities.Virtual_Red);
            UpdateRobotButtons();
        }

        /// <summary>
        /// Stops motion bitmap saving on both virtual robots, whichever one is selected.
        /// </summary>
        private void StopMotionBmp()
        {
            AllEntities.Virtual_Blue.StopSaveMotionBMPData();
            AllEntities.Virtual_Red.StopSaveMotionBMPData();
            // Calls the video click handler as if the stop control had been clicked, by passing
            // PB_Map_Video_Stop as the sender.
            PB_Map_Video_Click(PB_Map_Video_Stop, null);
        }
    }
}
