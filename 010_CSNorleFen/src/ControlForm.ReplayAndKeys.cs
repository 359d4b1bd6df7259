/*
 * Closes the control form, replays a recorded robot run, handles keyboard shortcuts, and manages
 * the robot-picker and sensor-panel images. Alt+P, allowed only while GameInfo.iCSRS_Replay_Status
 * is 1, reaches CSRS_Replay_LoadData. The loader fills CSRS_Replay_Data, sets the status to 2 and
 * starts CSRS_Replay_UpdateFrame on a background thread, which moves curCSRS_Replay_Frame forward
 * while the status stays 2. Each robot picture box carries a PicBoxCtrl in its Tag holding its
 * images, clicked flag and robot, and SelectRobot swaps these between the old and new box. The
 * sensor zoom icon is picked from a 4×8 bitmap table cut from one image sheet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CS.NorleFen.Lib;
using BRASAREL;
using CS.Math3D;
using CS.Device;
using System.Threading;
using CS.AI.StateMachine.GP;
using CBase;
using CS.Base.Doc;
using System.IO;
using System.Diagnostics;
namespace CS.NorleFen
{
    public partial class ControlForm : Form
    {
/******************************【Start CRS Replay】*************************************************/

		private void ControlForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A null AIConsole is replaced by an empty name so the lookup gets a non-null
			// argument; each matching process is killed and then awaited.
			foreach (Process prc in Process.GetProcessesByName(AIConsole ?? ""))	//关闭AI程序的方法
			{
				// Kill or WaitForExit can throw, for example when the process has already exited.
				// The error is swallowed so the loop goes on and the Process is still disposed.
				try
				{
					prc.Kill();
					prc.WaitForExit();
				}
				catch
				{
				}
				prc.Dispose();
			}


			// If the simulation form is reloading its map, only Release runs. Otherwise that form
			// is closed, and its cancel flag decides whether this form's close is cancelled too.
			if (dranebexSimForm != null)
			{
				if (dranebexSimForm.IsReLoadMap())
				{
					Release();
				}
				else
				{
					dranebexSimForm.Close();
					e.Cancel = dranebexSimForm.bDRANEBEXSimClosing_Cancel;
				}
			}

		}

		/// <summary>
		/// Runs on the thread started by the loader. Replay time t grows only while the game is in
		/// Play, so pausing freezes the replay.
		/// </summary>
		void CSRS_Replay_UpdateFrame()
		{
			DateTime last = DateTime.Now;
			float t = 0;
			// Starts at 1 because the loader has already shown record 0. The frame shown is the
			// next record ahead of t. With times 0, 0.1, 0.2: at t=0.05 record 1 shows, and at
			// t=0.15 record 2.
			int frmID = 1;


			while (GameInfo.iCSRS_Replay_Status == 2)
			{

				if (GameInfo.game_state == GameState.Play && CSRS_Replay_Data.Count > 0)
				{
					// last is reset on every pass, including passes outside Play, so paused time
					// is never added.
					t += (float)(DateTime.Now - last).TotalSeconds;
					// At most one record per pass, about every 4 ms. If t jumps past several
					// records, playback catches up one record per pass and stops at the last
					// index.
					if (frmID < CSRS_Replay_Data.Count - 1 && t > CSRS_Replay_Data[frmID].Time)
						frmID++;
					// Covers a list with one record, where the starting index 1 is past the end
					// and is clamped to 0.
					if (frmID >= CSRS_Replay_Data.Count)
						frmID = CSRS_Replay_Data.Count - 1;
					curCSRS_Replay_Frame = CSRS_Replay_Data[frmID];
				}
				last = DateTime.Now;
				System.Threading.Thread.Sleep(4);
			}
		}

		void CSRS_Replay_LoadData()
		{
			OpenFileDialog op = new OpenFileDialog();
			op.Filter = "Load Game Record(*.txt)|*.txt";
			op.RestoreDirectory = true;
			op.Multiselect = false;
			op.FilterIndex = 1;


			if (op.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Any failed parse below throws into the empty catch. The load is then
					// abandoned: records read so far stay in the list and the status is not set to
					// 2.
					string[] lines = System.IO.File.ReadAllLines(op.FileName);
					// Files shorter than 100 lines are ignored without a message.
					if (lines.Length < 100)
						return;
					
					GameInfo.BlueBot.TeamName = lines[0].Replace("Team ID: ", "");

					string[] seps = new string[] { ";", ":" };
					string[] parts = lines[1].Split(seps, StringSplitOptions.RemoveEmptyEntries);
					// Minutes, seconds and milliseconds give the end time in seconds. For example,
					// tokens 2, 5 and 250 give 2*60 + 5 + 0.25 = 125.25. The robot's log has its AI
					// file on this line instead; then the last record's time is the end time.
					GameInfo.fCSRS_Replay_EndTime = parts.Length < 6 ? 0 : Convert.ToSingle(parts[3]) * 60 + Convert.ToSingle(parts[4]) + Convert.ToSingle(parts[5]) * 0.001f;

					CSRS_Replay_Data.Clear();
					for (int i = 2; i < lines.Length; i++)
					{
						parts = lines[i].Split(seps, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length != 64)
							continue;

						ReplayRecord record = new ReplayRecord();

						// Positions, rotations and Time are stored in thousandths and scaled down,
						// so 1500 becomes 1.5. The sensor, state, wheel and LED values are kept as
						// raw integers.
						record.PX = Convert.ToInt32(parts[5]) * 0.001f;
						record.PY = Convert.ToInt32(parts[7]) * 0.001f;
						record.PZ = Convert.ToInt32(parts[9]) * 0.001f;

						record.RX = Convert.ToInt32(parts[11]) * 0.001f;
						record.RY = Convert.ToInt32(parts[13]) * 0.001f;
						record.RZ = Convert.ToInt32(parts[15]) * 0.001f;


						record.IR[0] = Convert.ToInt32(parts[17]);
						record.IR[1] = Convert.ToInt32(parts[19]);
						record.IR[2] = Convert.ToInt32(parts[21]);
						record.IR[3] = Convert.ToInt32(parts[23]);
						record.IR[4] = Convert.ToInt32(parts[25]);
						record.IR[5] = Convert.ToInt32(parts[27]);
						record.IR[6] = Convert.ToInt32(parts[29]);
						record.IR[7] = Convert.ToInt32(parts[31]);
						record.IR[8] = Convert.ToInt32(parts[33]);
						record.CS[0] = Convert.ToInt32(parts[35]);
						record.CS[1] = Convert.ToInt32(parts[37]);
						record.CS[2] = Convert.ToInt32(parts[39]);
						record.US[0] = Convert.ToInt32(parts[41]);
						record.US[1] = Convert.ToInt32(parts[43]);
						record.US[2] = Convert.ToInt32(parts[45]);
						record.Compass = Convert.ToInt32(parts[47]);
						record.Time = Convert.ToInt32(parts[49]) * 0.001f;
						record.TiltX = Convert.ToInt32(parts[51]);
						record.TiltY = Convert.ToInt32(parts[53]);
						record.State = Convert.ToInt32(parts[55]);
						record.WheelL = Convert.ToInt32(parts[57]);
						record.WheelR = Convert.ToInt32(parts[59]);
						record.LED1 = Convert.ToInt32(parts[61]);
						record.LED2 = Convert.ToInt32(parts[63]);

						CSRS_Replay_Data.Add(record);

					}

					// Shows the first record right away, before the playback thread starts.
					if (CSRS_Replay_Data.Count > 0)
						curCSRS_Replay_Frame = CSRS_Replay_Data[0];
					if (GameInfo.fCSRS_Replay_EndTime == 0 && CSRS_Replay_Data.Count > 0)
						GameInfo.fCSRS_Replay_EndTime = CSRS_Replay_Data[CSRS_Replay_Data.Count - 1].Time;

					// If record 10 still has a time near zero, the file is treated as having no
					// usable times. The times are then spread evenly up to the end time: with an
					// end of 125.25 and 501 records, dt = 0.2505, record i gets 0.2505·i, and the
					// last record gets exactly 125.25.
					if (CSRS_Replay_Data.Count > 10 && CSRS_Replay_Data[10].Time < 0.001)
					{
						float dt = GameInfo.fCSRS_Replay_EndTime / (CSRS_Replay_Data.Count - 1);
						for (int i = 0; i < CSRS_Replay_Data.Count - 1; i++)
						{
							CSRS_Replay_Data[i].Time = dt * i;
						}
						CSRS_Replay_Data[CSRS_Replay_Data.Count - 1].Time = GameInfo.fCSRS_Replay_EndTime;
					}


					// The status must be 2 before the thread starts, because
					// CSRS_Replay_UpdateFrame exits as soon as the status differs.
					GameInfo.iCSRS_Replay_Status = 2;

					// Physics is turned off for the message manager and the virtual robot before
					// playback begins.
					CS.Base.Doc.MSG_Manager.Set_Physics(false);
					AllEntities.Virtual_Blue.SetPhysic(false);

					Thread thrdCSRS_Replay_UpdateFrame = new System.Threading.Thread(CSRS_Replay_UpdateFrame);
					// As a background thread it does not keep the process alive after the form
					// closes.
					thrdCSRS_Replay_UpdateFrame.IsBackground = true;
					thrdCSRS_Replay_UpdateFrame.Start();
				}
				catch
				{

				}

			}
		}
		/******************************【End CRS Replay】*************************************************/

		private void ControlForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Handlers above the Play check run in any game state. Ctrl+H both shows this box and,
			// when not in Play, resets the camera further down.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.H)
			{
				MessageBox.Show(ComPortInfo.HID_Info);
			}

			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.S)
			{
				MessageBox.Show("Map Expiration Date: 1 JAN 2028\r\n" +
								  "\r\n" +
								  "System Expiration Date: 1 JAN 2031\r\n");
			}

			// GP_SYS.Show gets an English and a Chinese text, as does GP_SYS.Get below.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
			{
				GP_SYS.Show("CoSpace Robot - Platform Version : " + CSF.CoreVersion + "\r\nCoSpace Robot - Auto-Driving Challenge Version : "
							  + GP_SYS.GPVersion + "\r\n\r\n",
							"酷思倍机器人 -- 平台版本号 : " + CSF.CoreVersion + "\r\n酷思倍机器人 -- 智能驾驶挑战版本号 : " + GP_SYS.GPVersion + "\r\n\r\n");
			}

			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
            {
				string txt =
				GP_SYS.Get("CoSpace Robot - Platform Version : " + CSF.CoreVersion + "\r\nCoSpace Robot - Auto-Driving Challenge Version : "
							  + GP_SYS.GPVersion + "\r\n\r\n",
							  "酷思倍机器人 -- 平台版本号 : " + CSF.CoreVersion + "\r\n酷思倍机器人 -- 智能驾驶挑战版本号 : " + GP_SYS.GPVersion + "\r\n\r\n");


				txt = txt +
				GP_SYS.Get("\r\n\r\nMap Deadline: " + MapSelectForm.MapDateTime.ToString(),
							  "\r\n\r\n地图过期日: " + MapSelectForm.MapDateTime.ToString());

				// When GP_SYS.bBrasarelExp is set, the registration details are left out.
				if(GP_SYS.bBrasarelExp)
                {
					MessageBox.Show(txt);
					return;
                }

				txt = txt + "\r\n\r\n" + GP_SYS.GetRegInfo(GP_SYS.GetDeafault_MapID(GP_SYS.GetDeafault_AppID()));


				MessageBox.Show(txt);
            }


			if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.C)
			{
				GameControl.EmptyTeamResults();
			}

			// Replay loading is offered only while the replay status is 1. Once loading sets it to
			// 2, this key does nothing more.
			if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.P && GameInfo.iCSRS_Replay_Status==1)
			{
				CSRS_Replay_LoadData();
			}

			// The editor windows open only when LanHelp.bEditor is set. The task editor also
			// reloads the task combo box and starts the task manager.
			if (LanHelp.bEditor)
			{
				if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.O)
				{
					ObjectEditor editor = new ObjectEditor();
					editor.TopMost = true;
					editor.Show();
				}

				if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.F)
				{
					TrackEditForm trackForm = new TrackEditForm();
					trackForm.Show();
				}

				if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.T)
				{
					TaskEditFrm tfrm = new TaskEditFrm();
					tfrm.Show();
					LoadTaskes_IntoCoboBox();
					ICh_Task_Manager.StartTask();
				}

			}


			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.R)
			{
				bRefConfig = true;
				refereeBoxType = RefereeBoxTypeSelectionForm.RefereeBoxType.None;
				
			}


			// Everything below is blocked during Play, including driving and camera keys.
			if (GameInfo.game_state == GameState.Play)
				return;

			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.H)
			{
				FieldLoader.ResetCamView();

				return;
			}

			// Arrow keys ignore modifiers. Up and Down drive both wheels at +30 or −30, while
			// Right (10, −10) and Left (−10, 10) spin the robot in place. The cast goes to the
			// virtual entity when SelectedRobot has the same runtime type as Virtual_Blue, and to
			// WheelBot_Real otherwise.
			if (e.KeyCode == Keys.Up)
			{
				int speed = 30;
				if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
					((BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(speed, speed, false);
				else
					((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(speed, speed);
			}
			if (e.KeyCode == Keys.Down)
			{
				if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
					((BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(-30, -30, false);
				else
					((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(-30, -30);
			}
			if (e.KeyCode == Keys.Right)
			{
				if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
					((BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(10, -10, false);
				else
					((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(10, -10);
			}
			if (e.KeyCode == Keys.Left)
			{
				if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
					((BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(-10, 10, false);
				else
					((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(-10, 10);
			}

			// The overhead view is applied before the dialog. Cancelling skips the save and
			// UpdateMapPara but leaves the view changed.
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.O && LanHelp.bEditor)
			{
				MapPara para = CSRS_Help.GetMapPara();
				para.OverheadCamPosition = AllEntities.MainCamera.GetMCPosition();
				para.OverheadCamLookAt = AllEntities.MainCamera.GetMCLookAt();

				Vector3 pos = new Vector3(para.OverheadCamPosition.X, para.OverheadCamPosition.Y, para.OverheadCamPosition.Z);
				Vector3 at = new Vector3(para.OverheadCamLookAt.X, para.OverheadCamLookAt.Y, para.OverheadCamLookAt.Z);
				AllEntities.MainCamera.SetOverheadCamView(pos, at);

				SaveFileDialog sfd = new SaveFileDialog();
				sfd.AddExtension = true;
				sfd.Filter = GP_SYS.Get("CoSpace Enviroment Parameters ", "CoSpace Enviroment Parameters") + "(*.cse)|*.cse";
				sfd.Title = GP_SYS.Get("Save Global Camera Pose", "Save Global Camera Poses");
				sfd.RestoreDirectory = true;
				sfd.AddExtension = true;
				sfd.InitialDirectory = CSF.Get(CSFolder.GP);
				if (sfd.ShowDialog() != DialogResult.OK)
					return;
				// The string from Archive.GetMap goes through Archive.InitString with 8 and is
				// passed to SaveObj along with the object.
				string lic = Archive.GetMap();
				Archive.InitString(ref lic, 8);
				Archive.SaveObj(para, para.GetType(), sfd.FileName, lic);

				CSRS_Help.UpdateMapPara(para);
			}
			// Same flow as Ctrl+O, but it stores the main camera window and blue robot parameters.
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.W && LanHelp.bEditor)
			{
				MapPara para = CSRS_Help.GetMapPara();
				para.MCWPara = CSRS_Help.GetMainCamWindowPara();
				para.BlueBotPara = AllEntities.Virtual_Blue.GetBotPara();


				SaveFileDialog sfd = new SaveFileDialog();
				sfd.AddExtension = true;
				sfd.Filter = GP_SYS.Get("CoSpace Enviroment Parameters ", "CoSpace Enviroment Parameters") + "(*.cse)|*.cse";
				sfd.Title = GP_SYS.Get("Save Camera Display Window Parameters", "Save Camera Display Window Parameters");
				sfd.RestoreDirectory = true;
				sfd.AddExtension = true;
				sfd.InitialDirectory = CSF.Get(CSFolder.GP);
				if (sfd.ShowDialog() != DialogResult.OK)
					return;
				string lic = Archive.GetMap();
				Archive.InitString(ref lic, 8);
				Archive.SaveObj(para, para.GetType(), sfd.FileName, lic);

				CSRS_Help.UpdateMapPara(para);
			}

			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C && LanHelp.bEditor)
			{
				// The in-memory config is updated with the selected view's camera pose before the
				// dialog, so it stays changed even if the save is cancelled. The file is written
				// as XML.
				_DraneBexCfg.Field.SelBVIdx = comboBox_FieldView.SelectedIndex;
				MyVector3 pos = AllEntities.MainCamera.GetMCPosition();
				MyVector3 at = AllEntities.MainCamera.GetMCLookAt();
				_DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].CamPos.Pos = new Vector3(pos.X, pos.Y, pos.Z);
				_DraneBexCfg.Field.BotAndViews[_DraneBexCfg.Field.SelBVIdx].CamPos.LookAt = new Vector3(at.X, at.Y, at.Z);

				SaveFileDialog sfd = new SaveFileDialog();
				sfd.AddExtension = true;
				sfd.Filter = GP_SYS.Get("CoSpace Auto Driving Config", "CoSpace Auto Driving Config") + "(*.cfg)|*.cfg";
				sfd.Title = GP_SYS.Get("Save CoSpace Auto Driving Config", "Save CoSpace Auto Driving Config");
				sfd.RestoreDirectory = true;
				sfd.AddExtension = true;
				sfd.InitialDirectory = CSF.Get(CSFolder.GP);
				if (sfd.ShowDialog() != DialogResult.OK)
					return;

				Archive.Save_XMLObj(_DraneBexCfg, _DraneBexCfg.GetType(), sfd.FileName);

			}

			// Keeps the camera position and looks at a ground point (Y = 0) offset 0.02 along +Z.
			// Alt+Y uses −Z, and Shift/Alt+X use +X/−X.
			if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.Y)
			{
				Vector3 pos = ((BRASAREL_Entity)AllEntities.MainCamera).Position;
				Vector3 look = new Vector3(pos.X, 0, pos.Z + 0.02f);

				AllEntities.MainCamera.SetCamView(pos, look);
			}

			if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.Y)
			{
				Vector3 pos = ((BRASAREL_Entity)AllEntities.MainCamera).Position;
				Vector3 look = new Vector3(pos.X, 0, pos.Z - 0.02f);

				AllEntities.MainCamera.SetCamView(pos, look);
			}

			if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.X)
			{
				Vector3 pos = ((BRASAREL_Entity)AllEntities.MainCamera).Position;
				Vector3 look = new Vector3(pos.X + 0.02f, 0, pos.Z);

				AllEntities.MainCamera.SetCamView(pos, look);
			}

			if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.X)
			{
				Vector3 pos = ((BRASAREL_Entity)AllEntities.MainCamera).Position;
				Vector3 look = new Vector3(pos.X - 0.02f, 0, pos.Z);

				AllEntities.MainCamera.SetCamView(pos, look);
			}

			return;

		}

		/// <summary>
		/// Returns true only if the dialog is confirmed and Connect succeeds. The dialog is
		/// prefilled with the robot's nickname and ID.
		/// </summary>
		bool ConectRealRobot(ref object robot)
		{
			if (robot == null)
				return false;
			AddRealRobotForm ardForm = new AddRealRobotForm(((WheelBot_Real)robot).nickname, ((WheelBot_Real)robot).MyID);
			if (ardForm.ShowDialog() != DialogResult.OK)
				return false;
			if (!((WheelBot_Real)robot).Connect(ardForm.PortPara, ardForm.RobotID))
				return false;
			return true;
		}

		int DisConectRealRobot(ref object robot)
		{
			int e = ((WheelBot_Real)robot).Close();
			return e;
		}
		
		/// <summary>
		/// Any ID other than RealBlue falls back to the virtual robot's box.
		/// </summary>
		PictureBox GetPB(RobotID RobID)
		{
			if (RobID == RobotID.VirtualBlue)
				return PB_Rob_VirtualBlue;
			else if (RobID == RobotID.RealBlue)
				return PB_Rob_RealBlue;
			return PB_Rob_VirtualBlue;
		}
		/// <summary>
		/// The previous box is found from the current selection before SelectedRobot is replaced,
		/// so a real robot is disconnected while it is still the selected one.
		/// </summary>
		void SelectRobot(PictureBox pb)
		{
			RobotID selID=AllEntities.GetSelectedRobID();
			PictureBox pbPrv=GetPB(selID);
			PicBoxCtrl tagD = (PicBoxCtrl)pbPrv.Tag;
			pbPrv.BackgroundImage = tagD.Gray;
			tagD.bClicked = false;
			if(selID==RobotID.RealBlue)
            {
				DisConectRealRobot(ref AllEntities.SelectedRobot);
			}
			pbPrv.Invalidate();
			pbPrv.Enabled = true;

			
			tagD = (PicBoxCtrl)pb.Tag;
			AllEntities.SelectedRobot = tagD.robot;
			pb.BackgroundImage = tagD.Normal;
			tagD.bClicked = true;
			pb.Invalidate();

			// Disabling the selected box keeps a second click from running the selection again,
			// and re-enabling the old box above makes it clickable once more.
			pb.Enabled = false;
			
		}
		void PB_Rob_Click(object sender, EventArgs e)
		{
			// When GP_SYS.bBrasarelExp is set, only the virtual robot box can be selected.
			if(GP_SYS.bBrasarelExp && sender!=PB_Rob_VirtualBlue)
            {
				GP_SYS.Show("Real Robot is not supported for Expirence Mode!", "试用模式不支持实体机器！");
				return;
			}
			PicBoxCtrl tagD = (PicBoxCtrl)((PictureBox)sender).Tag; 
			
			// Virtual robots are recognised by their type name. Other robots are treated as
			// WheelBot_Real, and one that is not connected (ConnectedState 0) is selected only if
			// connecting succeeds.
			if (tagD.robot.GetType().ToString().Contains("BRASAREL_WheelWithArm_RobotEntity"))
			{
				SelectRobot((PictureBox)sender);
			}
			else
			{
				WheelBot_Real wbr = (WheelBot_Real)tagD.robot;
				if(wbr.ConnectedState == 0)
				{
					if (ConectRealRobot(ref tagD.robot))
						SelectRobot((PictureBox)sender);
				}
				else
					SelectRobot((PictureBox)sender);

			}
		}

		void PB_Rob_MouseHover(object sender, EventArgs e)
		{

			PictureBox picBox = (PictureBox)sender;
			PicBoxCtrl tagD = (PicBoxCtrl)picBox.Tag;
			// The hover image is shown only on boxes that are not selected, and MouseLeave
			// restores Normal or Gray to match the clicked flag.
			if (tagD.bClicked==false)
				picBox.BackgroundImage = tagD.Hover;
			picBox.Invalidate();
		}
		void PB_Rob_MouseLeave(object sender, EventArgs e)
		{
			PictureBox picBox = (PictureBox)sender;
			PicBoxCtrl tagD = (PicBoxCtrl)picBox.Tag;
			if (tagD.bClicked == true)
				picBox.BackgroundImage = tagD.Normal;
			else
				picBox.BackgroundImage = tagD.Gray;
			picBox.Invalidate();
		}

		void Init_pBSensorBMPS()
		{
			System.Drawing.Bitmap bmp =null;
			// The image sheet is chosen by display language.
			if (LanHelp.iLanShow == LanguageID.CN)
				bmp = new Bitmap(System.IO.Path.GetFullPath(CSF.Get(CSFolder.UI) + @"Platform\CN_Robot.bmp"));
			else
				bmp = new Bitmap(System.IO.Path.GetFullPath(CSF.Get(CSFolder.UI) + @"Platform\EN_Robot.bmp"));


			int w = 58, h = 22;

			Rectangle rcDest = new Rectangle(0, 0, w, h);

			// Tile [s, x] is the 58×22 block at pixel (s·58, x·22), so [1, 3] comes from (58, 66).
			// The first index is the icon state and the second is the category-and-language row.
			for (int s = 0; s < 4; s++)
            {
				for (int x = 0; x < 8; x++)
				{
					pB_Sensor_Bmps[s,x] = new Bitmap(w, h);
					Graphics g = Graphics.FromImage(pB_Sensor_Bmps[s,x]);
					g.DrawImage(bmp, rcDest, s * w, x * h, w, h, GraphicsUnit.Pixel);
					g.Dispose();
				}
			}

			bmp.Dispose();

			pB_Sensor_Zoom.MouseHover+= new System.EventHandler(this.PB_Sensor_Zoom_MouseHover);

			pB_Sensor_Zoom.MouseLeave += new System.EventHandler(this.PB_Sensor_Zoom_MouseLeave);

		}

		private void PB_Sensor_Zoom_MouseLeave(object sender, EventArgs e)
		{
			if (StateMachineForm.bAITestPlay == false)
				return;
			// Row 0 is the default, and rows 2/4/6 are used for GP1/GP2/GP3, with English adding
			// 1. The leave images are state 2 when expanded and 3 when collapsed, so GP2 in
			// English while collapsed gives [3, 5]. The hover handler uses states 0 and 1.
			int iSel=0;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP1)
				iSel = 2;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP2)
				iSel = 4;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP3)
				iSel = 6;

			if (LanHelp.iLanShow == LanguageID.EN)
				iSel++;
			int iState = 2;
			if(bSensorPanelExpanded==false)
				iState++;
			pB_Sensor_Zoom.BackgroundImage = pB_Sensor_Bmps[iState,iSel];

		}

		private void PB_Sensor_Zoom_MouseHover(object sender, EventArgs e)
		{
			if (StateMachineForm.bAITestPlay == false)
				return;

			int iSel=0;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP1)
				iSel = 2;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP2)
				iSel = 4;
			if (GP_SYS.GP_Category == GP_SYS.GP_Cat.GP3)
				iSel = 6;

			if (LanHelp.iLanShow == LanguageID.EN)
				iSel++;

			int iState = 0;
			if (bSensorPanelExpanded == false)
				iState++;
			pB_Sensor_Zoom.BackgroundImage = pB_Sensor_Bmps[iState, iSel];
		}

		void UpdateMapSensorPanel()
		{
			if (bSensorPanelExpanded)
			{
				if (StateMachineForm.bAITestPlay)
				{
					// In AI test play the size includes AIP_Offset and a fixed correction. The
					// leave handler is called with null arguments, which it never reads, to
					// refresh the icon.
					Size = CP_FullSize + AIP_Offset + new Size(-14, -32);
					PB_Sensor_Zoom_MouseLeave(null, null);

				}
				else
				{
					pB_Sensor_Zoom.BackgroundImage = Properties.Resources.zoom_out_hightlight;
					Size = CP_FullSize;
				}
				return;
			}
			else
            {
				if (StateMachineForm.bAITestPlay)
                {
					Size = new Size(CP_FullSize.Width - 14, 68);
					PB_Sensor_Zoom_MouseLeave(null, null);
				}
				else
				{
					pB_Sensor_Zoom.BackgroundImage = Properties.Resources.zoom_in_normal;
					// When collapsed, the form ends 58 pixels below the zoom icon's Y position.
					Size = new Size(CP_FullSize.Width, pB_SensorZoom_Rect.Y + 58);
				}
				return;
			}

		}

		void DrawTBText(System.Windows.Forms.TextBox tb, ref System.Windows.Forms.PaintEventArgs e, Brush brush)
		{
			StringFormat CP_sf1 = new StringFormat();
			CP_sf1.Alignment = StringAlignment.Center;
			CP_sf1.LineAlignment = StringAlignment.Center;
			// The text box's Location is relative to its parent, so the text is centred over the
			// box in the painted surface's coordinates, using the form's font.
			Rectangle rc1 = new Rectangle(tb.Location, tb.Size);
			Font font1 = this.Font;
			e.Graphics.DrawString(tb.Text, font1, brush, rc1, CP_sf1);
		}

		private void pB_Sensors_Click(object sender, EventArgs e)
		{
			// Flips the panel state, and UpdateMapSensorPanel then resizes the form and updates
			// the icon.
			bSensorPanelExpanded = !bSensorPanelExpanded;
			UpdateMapSensorPanel();
		}
    }
}
