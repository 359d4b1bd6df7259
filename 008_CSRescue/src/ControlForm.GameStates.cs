/*
 * Drives the control window's game states by moving GameInfo.game_state between Ready, World1,
 * World2, Pausing and AfterGameEnd, and keeps the robots, the competition log, the scoreboard list
 * and the buttons in step with each change. PlayGame either resumes a paused game or starts a new
 * one through StartGame, which enters World1 or World2. PauseGame keeps the running state in
 * cur_game_state so PlayGame can restore it. StopGame and ResetGame end the game through
 * StopRobot_and_EndGame and then return to Ready. LoakAtField places both virtual robots and the
 * camera on a field, and UpdateButtons recomputes the buttons after each change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using CS.Base;

using CS.Base.Doc;
using CS.Math3D;
using CBase;
using CS.Rescue.Lib;

using RED_StateMachine;


#pragma warning disable CS1591

namespace CS.Rescue
{
    public partial class ControlForm : System.Windows.Forms.Form
	{
        #region GUI

        /// <summary>
        /// Starts a new game: World1 starts directly, while World2 may first ask for the real robot
        /// setup in co-space mode. Cancelling that dialog returns at once, so nothing is logged,
        /// the state stays unchanged and the buttons are not updated.
        /// </summary>
        private void StartGame()
        {
			// A finished game still holds its old scores and positions, so it is reset to Ready
			// before the new start.
			if(GameInfo.game_state == GameState.AfterGameEnd)
			{
				Enter_Ready();
			}
			if (GameInfo.World == GameWorld.World1)
            {
				Enter_World1();
					
            }
			else
			{
				if (GameInfo.bCoSpaceGame)
				{
					// Runs the same handler as a click on the virtual blue button, before the real
					// robot configuration dialog is shown.
					PB_VirtualBlue_Click(null, null);

					RealbotConfigForm RBCF = new RealbotConfigForm();
					RBCF.ShowDialog();
					if (RBCF.DialogResult == DialogResult.Cancel)
					{
						return;
					}

					// Stop and then Play restart both real robots. Clearing bTeleported lets
					// PlayGame resume them after a later pause.
					AllEntities.Real_Blue.Stop();
					AllEntities.Real_Red.Stop();

					AllEntities.Real_Blue.Play();
					AllEntities.Real_Red.Play();

					GameInfo.BlueTeam.RobA.bTeleported = false;
					GameInfo.RedTeam.RobA.bTeleported = false;
					
				}
				CompetitionLog.Add("Single Virtual Competition(Blue Team:" + GameInfo.BlueTeam.Name + "; Red Team:" + GameInfo.RedTeam.Name + ")");
				CompetitionLog.Add("Red Game Start:Score = " + GameInfo.RedTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
				CompetitionLog.Add("Blue Game Start:Score = " + GameInfo.BlueTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());

				ResetGems(AllEntities.CurField);
				// The start time comes from the simulator clock, and elapse_time counts from it;
				// PlayGame shifts GameStart_time by elapse_time when it resumes.
				GameInfo.GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime;
				GameInfo.elapse_time = 0;

				Enter_World2();
			}

            // Rebuilds the scoreboard list. Outside assessment mode each team gets a start entry,
            // and the red entry is left out in iCooL mode.
            SBInfoRec.Clear();
			if (!CSF.bAssessment)
			{
				AddSBInfo(RobotID.BlueRobot, RscSYS.Get("Start  +100", "开始  +100"), "Blue team start");
				if (!CSF.bICooL) AddSBInfo(RobotID.RedRobot, RscSYS.Get("Start  +100", "开始  +100"), "Red team start");
			}
			GameInfo.RedTeam.bQuit = false;
			GameInfo.BlueTeam.bQuit = false;
			// In a co-space game, a real robot that is not communicating makes its team quit right
			// away; bQuitAtStart marks that the quit came at the start.
			if (GameInfo.bCoSpaceGame && !AllEntities.Real_Blue.bCommunicating)
			{
				bQuitAtStart = true;
				PB_Blue_Quit_Click(null, null);
			}
			if (GameInfo.bCoSpaceGame && !AllEntities.Real_Red.bCommunicating)
			{
				bQuitAtStart = true;
				PB_Red_Quit_Click(null, null);
			}

			// In iCooL mode red counts as quit, and its virtual robot is moved to the fixed
			// position (100, 0.2, 100) before the map image is redrawn.
			if (CSF.bICooL)
			{
				GameInfo.RedTeam.bQuit = true;
				AllEntities.Virtual_Red.SetPose(new Vector3(100, 0.2f, 100), AllEntities.Virtual_Red.Rotation);
				UpdateMapBKImage();
			}


			UpdateButtons();
        }

		/// <summary>
		/// sw_info is the text added to the scoreboard list; both sw_info and sp_info go into the
		/// log line.
		/// </summary>
		void AddSBInfo(RobotID rID, string sw_info, string sp_info)
		{
			SBInfoRec.Add(new SBInfoItem(rID,sw_info));
			CompetitionLog.Add("Robot:" + rID.ToString() + " SI:" + sw_info + " sp:" + sp_info);
		}
		/// <summary>
		/// Sets both speeds to zero on each robot. The real robots are checked for null first, but
		/// the virtual robots are used directly.
		/// </summary>
		void StopAllRobots()
        {
            if (AllEntities.Real_Blue != null) AllEntities.Real_Blue.SetSpeed(0, 0);
            if (AllEntities.Real_Blue != null) AllEntities.Real_Red.SetSpeed(0, 0);
            AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
            AllEntities.Virtual_Red.SetSpeed(0, 0, true);
        }

        /// <summary>
        /// From Pausing it resumes: GameStart_time is moved so elapsed time carries on where it
        /// stopped. For example, simulator time 200 with elapse_time 50 gives a start of 150. From
        /// any other state it starts a new game.
        /// </summary>
        private void PlayGame()
        {
            if (GameInfo.game_state == GameState.Pausing)
            {
                GameInfo.GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime - GameInfo.elapse_time;
				// cur_game_state was saved by PauseGame, so the game goes back to the world it was
				// in.
				GameInfo.game_state = cur_game_state;
                // A real robot that has been teleported is not resumed here.
                if(GameInfo.bCoSpaceGame && !GameInfo.BlueTeam.RobA.bTeleported)
                {
                    AllEntities.Real_Blue.Play();
                }
				if (GameInfo.bCoSpaceGame && !GameInfo.RedTeam.RobA.bTeleported)
				{
					AllEntities.Real_Red.Play();
				}
				return;
            }
			else
			{
				// For supert game , let The blue robot locked on the real robot
				if (RscSYS.curPltfm.bSuperTeam )
				{
					PB_VirtualBlue_Click(null, null);
					if(AllEntities.Real_Blue!=null) AllEntities.Real_Blue.Stop();
					if (AllEntities.Real_Blue != null) AllEntities.Real_Red.Stop();

					
				}
				StartGame();
				if (CSF.bAssessment)
				{
					// The task number is shown counted from 1, so curTask 0 reads as task 1.
					string sSP = RscSYS.Get("Start Task-","开始 任务-")+(ICh_Task_Manager.curTask + 1).ToString();
					AddSBInfo(RobotID.BlueRobot, sSP, sSP);
				}

            }
        }

        /// <summary>
        /// Pauses the real robots and zeroes every speed. The running state must be copied into
        /// cur_game_state before game_state is overwritten, or PlayGame could not restore it.
        /// </summary>
        private void PauseGame()
        {
			if (AllEntities.Real_Blue != null) AllEntities.Real_Blue.Pause();
			if (AllEntities.Real_Red != null) AllEntities.Real_Red.Pause();

			

			StopAllRobots();
			cur_game_state = GameInfo.game_state;
            GameInfo.game_state = GameState.Pausing;
        }
        /// <summary>
        /// With bSubmit true and no AI test running, results are generated unless an assessment
        /// runs in single-task mode. The log is saved only when bSubmit is true, so ResetGame,
        /// which passes false, neither submits nor saves.
        /// </summary>
        private void StopRobot_and_EndGame(bool bSubmit = true)
        {
            if(bSubmit && (!bStartAITest))
			{
				if (!CSF.bAssessment || !ICh_Task_Manager.bSIngleTaskMode) {
					ICool_GenerateSumbitRusult();
				}
            }

            if (AllEntities.Real_Blue != null) AllEntities.Real_Blue.Stop();
            if (AllEntities.Real_Blue != null) AllEntities.Real_Red.Stop();
            iGameEndCount = 4*8;
            StopAllRobots();
            GameInfo.game_state = GameState.AfterGameEnd;
			UpdateButtons();

			if (bSubmit)
			{
				CompetitionLog.Save(true);
			}
		}

        /// <summary>
        /// Returns to Ready: clears the scoreboard, reinitialises the game info and gems, and puts
        /// the robots on their start positions in both fields.
        /// </summary>
        private void Enter_Ready()
        {
            StopAllRobots();
			SBInfoRec.Clear();
            GameInfo.game_state = GameState.Ready;
            GameInfo.InitGameInfo();
            ResetGems(AllEntities.CurField);
			InitRobotStartPosition(AllEntities.Field1);
			InitRobotStartPosition(AllEntities.Field2);
			
			// The view goes to field 2 for co-space games or World2, and to field 1 otherwise.
			if (GameInfo.bCoSpaceGame ||GameInfo.World ==  GameWorld.World2)
			{
				LoakAtField(2);
			}
			else
			{
				LoakAtField(1);
			}

			// Agents are reset only when the platform has moving objects in world 2.
			if (RscSYS.curPltfm.MovingObjInWorld2 > 0)
			{
				foreach(IAgent agent in AllEntities.IAgents)
				{
					 agent.ResetPose();
				}
			}

		}
        
		/// <summary>
		/// Returns true when the game was stopped. With an AI DLL loaded in SMAI_Form it stops
		/// without asking; otherwise the user must confirm.
		/// </summary>
		bool StopGame()
		{
			if(SMAI_Form!=null && SMAI_Form.AIDLL!=null)
			{
				StopRobot_and_EndGame();
				Enter_Ready();
				return true;
			}
			if (LanHelp.Show("Stop?", "停止?", RscSYS.Get("Confirm", "确认"),MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                StopRobot_and_EndGame();
                Enter_Ready();
				return true;
            }
			return false;
        }
        /// <summary>
        /// After confirmation, ends the game without submitting and returns to Ready. It then
        /// unloads both AIs, clears their files and reinitialises both teams, so an AI must be
        /// loaded again.
        /// </summary>
        void ResetGame()
        {
            if (LanHelp.Show("Reset?", "复位", RscSYS.Get("Confirm", "确认"),MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                StopRobot_and_EndGame(false);
                Enter_Ready();
				if (CSF.bAssessment)
				{
					CS.Math3D.Vector3 pos = new CS.Math3D.Vector3(0.0f, 0.0f, 0.0f);
					CS.Math3D.Vector3 rot = new CS.Math3D.Vector3(0.0f, 0.0f, 0.0f);

					// GetPose fills pos and rot. When it returns false, blue keeps the pose set by
					// Enter_Ready.
					if (ICh_Task_Manager.GetPose(ref pos, ref rot))
					{
						AllEntities.Virtual_Blue.SetPose(pos, rot);
					}
				}

				if (AllEntities.Virtual_Blue != null )
				{
					AllEntities.Virtual_Blue.UnLoadAI();
					AllEntities.Virtual_Blue.AI_File = null;
					GameInfo.BlueTeam.Init();
				}

				if (AllEntities.Virtual_Red != null)
				{
					AllEntities.Virtual_Red.UnLoadAI();
					GameInfo.RedTeam.Init();
					AllEntities.Virtual_Red.AI_File = null;
				}
			}
        }
        /// <summary>
        /// Enters the first world of a co-space game: logs the teams and scores, resets the gems,
        /// starts the clock and views field 1.
        /// </summary>
        void Enter_World1()
        {
            GameInfo.game_state = GameState.World1;
			CompetitionLog.Add("CoSpace Competition (Blue Team:" + GameInfo.BlueTeam.Name + "; Red Team:" + GameInfo.RedTeam.Name + ")");
			CompetitionLog.Add("Red Game Start:Score = " + GameInfo.RedTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());
			CompetitionLog.Add("Blue Game Start:Score = " + GameInfo.BlueTeam.Score.ToString() + ";--" + GameInfo.elapse_time.ToString());

			ResetGems(AllEntities.CurField);
			GameInfo.GameStart_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime;
			GameInfo.elapse_time = 0;

			pB_GamePlay.Enabled = false;
            pB_AI.Enabled = false;


            AllEntities.CurField = AllEntities.Field1;


            pB_GameStop.Enabled = true;
            pB_GamePause.Enabled = true;


            LoakAtField(1);
			UpdateButtons();

			UpdateMapBKImage();
        }
        /// <summary>
        /// StartGame has already logged the start and set the clock for World2, so only the robots'
        /// game data and the view are set here.
        /// </summary>
        void Enter_World2()
        {
            GameInfo.game_state = GameState.World2;

			GameInfo.BlueTeam.RobA.InitForVirtualGame();
			GameInfo.RedTeam.RobA.InitForVirtualGame();

			LoakAtField(2);
			UpdateButtons();
		}

		/// <summary>
		/// Uses the field 1 overhead camera when fid is 1 and the field 2 camera for any other
		/// value, copying the map parameters into Math3D vectors.
		/// </summary>
		private void UpdateGlobalCameraInWindow(int fid)
		{
			MapPara mp = CSRS_Help.GetMapPara();
			if (fid == 1)
			{
				CS.Math3D.Vector3 Cpos = new CS.Math3D.Vector3(mp.OverheadCamPosition1.X, mp.OverheadCamPosition1.Y, mp.OverheadCamPosition1.Z);
				CS.Math3D.Vector3 ClookAt = new CS.Math3D.Vector3(mp.OverheadCamLookAt1.X, mp.OverheadCamLookAt1.Y, mp.OverheadCamLookAt1.Z);
				AllEntities.ViewUpdater.SetOverheadCamView(Cpos, ClookAt);
			}
			else
			{
				CS.Math3D.Vector3 Cpos = new CS.Math3D.Vector3(mp.OverheadCamPosition2.X, mp.OverheadCamPosition2.Y, mp.OverheadCamPosition2.Z);
				CS.Math3D.Vector3 ClookAt = new CS.Math3D.Vector3(mp.OverheadCamLookAt2.X, mp.OverheadCamLookAt2.Y, mp.OverheadCamLookAt2.Z);
				AllEntities.ViewUpdater.SetOverheadCamView(Cpos, ClookAt);
			}
		}
        /// <summary>
        /// Moves the view and both virtual robots to field fid. AI pose updates are turned off
        /// first and are turned back on only for field 2 on a platform with coordinates. A fid
        /// other than 1 or 2 only changes FieldID, the camera view and the map image.
        /// </summary>
        void LoakAtField(int fid)
        {
			// Robots are placed 0.01 above their stored pose.
			CS.Math3D.Vector3 InitShift = new CS.Math3D.Vector3(0, 0.01f, 0);


			AllEntities.Virtual_Blue.SetAIPoseUpdate(0);
			AllEntities.Virtual_Red.SetAIPoseUpdate(0);
			if (fid == 1)
            {
				((PB_BMP_U)PB_WorldA.Tag).bSelected = true;
				((PB_BMP_U)PB_WorldB.Tag).bSelected = false;
				UpdateGlobalCameraInWindow(1);
				FieldDesigner the_field = AllEntities.Field1;
				// Without a field the method returns here, so FieldID, the camera view and the map
				// image are left unchanged.
				if (the_field == null) return;
                // The field offset is the field centre (half the width in X, minus half the depth
                // in Z) plus the field position. For example, a 240 by 180 field at the origin
                // gives (120, 0, -90).
                CS.Math3D.Vector3 f_off = new CS.Math3D.Vector3(the_field.field_info.Dimension.X / 2.0f, 0, -the_field.field_info.Dimension.Y / 2.0f);
				f_off += new CS.Math3D.Vector3(the_field.Position.X, the_field.Position.Y, the_field.Position.Z);
				AllEntities.Virtual_Blue.SetFieldOffset(f_off);
                AllEntities.Virtual_Red.SetFieldOffset(f_off);
				
				// In assessment mode blue is not moved here, and in iCooL mode red is not moved.
				if (!CSF.bAssessment)
				{
					AllEntities.Virtual_Blue.SetPose(GameInfo.BlueTeam.RobA.PosInFld1+ InitShift, GameInfo.BlueTeam.RobA.RotInFld1);
				}

				if (!CSF.bICooL)
				{
					AllEntities.Virtual_Red.SetPose(GameInfo.RedTeam.RobA.PosInFld1+InitShift, GameInfo.RedTeam.RobA.RotInFld1); 
				}

				AllEntities.CurField = AllEntities.Field1;
            }
            if (fid == 2)
            {
				((PB_BMP_U)PB_WorldA.Tag).bSelected = false;
				((PB_BMP_U)PB_WorldB.Tag).bSelected = true;
				UpdateGlobalCameraInWindow(2);
				FieldDesigner the_field = AllEntities.Field2;
                if (the_field == null) return;

                CS.Math3D.Vector3 f_off = new CS.Math3D.Vector3(the_field.field_info.Dimension.X / 2.0f, 0, -the_field.field_info.Dimension.Y / 2.0f);
				f_off += new CS.Math3D.Vector3(the_field.Position.X, the_field.Position.Y, the_field.Position.Z);
				AllEntities.Virtual_Blue.SetFieldOffset(f_off);
				AllEntities.Virtual_Red.SetFieldOffset(f_off);

				if (!CSF.bAssessment)
				{
					AllEntities.Virtual_Blue.SetPose(GameInfo.BlueTeam.RobA.PosInFld2+ InitShift, GameInfo.BlueTeam.RobA.RotInFld2);
				}

				if (!CSF.bICooL)
				{
					AllEntities.Virtual_Red.SetPose(GameInfo.RedTeam.RobA.PosInFld2+ InitShift, GameInfo.RedTeam.RobA.RotInFld2);
				}
				// Pose update mode 1 is used for the two apps named here and mode 2 for other
				// platforms with coordinates; without coordinates it stays 0.
				if (RscSYS.curPltfm.bHasCordinate)
				{
					if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.EvacuationSimulator2 || RscSYS.curPltfm.AppID == RscSYS.RSCAppID.FireRescue2)
					{
						AllEntities.Virtual_Blue.SetAIPoseUpdate(1);
						AllEntities.Virtual_Red.SetAIPoseUpdate(1);
					}
					else
					{
						AllEntities.Virtual_Blue.SetAIPoseUpdate(2);
						AllEntities.Virtual_Red.SetAIPoseUpdate(2);
					}

				}

				AllEntities.CurField = AllEntities.Field2;
            }
			AllEntities.ViewUpdater.FieldID = fid;
			AllEntities.ViewUpdater.UpdateCameraView();

			UpdateMapBKImage();
		}

        /// <summary>
        /// Chooses the picture from the box's current Enabled value, so it must be called after
        /// Enabled has been set.
        /// </summary>
        private void UpdatePicBt(System.Windows.Forms.PictureBox PB, Bitmap PicEnabled, Bitmap PicDisabled)
        {
            if (PB.Enabled)
                PB.Image = PicEnabled;
            else
                PB.Image = PicDisabled;
        }

        /// <summary>
        /// Recomputes the buttons from scratch: it enables every one, then the current state
        /// disables some. After that, quit teams, iCooL mode and a running AI test disable more,
        /// and these later rules win over what the state allowed.
        /// </summary>
        private void UpdateButtons()
        {
            PB_Blue_Load.Enabled = true;
            PB_Blue_Relocate.Enabled = true;
            PB_Blue_Quit.Enabled = true;
            PB_Red_Load.Enabled = true;
            PB_Red_Relocate.Enabled = true;
            PB_Red_Quit.Enabled = true;
            PB_GameVirtual.Enabled = true;
            PB_GameCoSpace.Enabled = true;
            PB_GamePenalty.Enabled = true;
            pB_GamePlay.Enabled = true;
            pB_GamePause.Enabled = true;
            pB_GameStop.Enabled = true;
            pB_AI.Enabled = true;
            pB_AIDebug.Enabled = true;
            pB_GameReset.Enabled = true;
            PB_WorldA.Enabled = true;
            PB_WorldB.Enabled = true;


            if (GameInfo.game_state == GameState.World1 || GameInfo.game_state == GameState.World2)
            {
                PB_Blue_Load.Enabled = false;
                PB_Red_Load.Enabled = false;
                PB_GameVirtual.Enabled = false;
                PB_GameCoSpace.Enabled = false;
                pB_GamePlay.Enabled = false;
                pB_AI.Enabled = false;
                PB_WorldA.Enabled = false;
                PB_WorldB.Enabled = false;
                if (CSF.bICooL)
                {
                    pB_GamePause.Enabled = false;
                    PB_GamePenalty.Enabled = false;

					// In an assessment, the task may turn pausing back on after iCooL mode turned
					// it off.
					if(CSF.bAssessment && ICh_Task_Manager.bAllowPause)
					{
						pB_GamePause.Enabled = true;
					}
				}

            }
            else if (GameInfo.game_state == GameState.Pausing)
            {
                PB_Blue_Load.Enabled = false;
                PB_Red_Load.Enabled = false;
                PB_GameVirtual.Enabled = false;
                PB_GameCoSpace.Enabled = false;
                pB_GamePause.Enabled = false;
                pB_AI.Enabled = false;
                PB_WorldA.Enabled = false;
                PB_WorldB.Enabled = false;

                if (CSF.bICooL)
                {
                    PB_GamePenalty.Enabled = false;
                }

            }
			else if (GameInfo.game_state == GameState.Ready || GameInfo.game_state == GameState.AfterGameEnd)
			{
                PB_GameCoSpace.Enabled = true;
				PB_GamePenalty.Enabled = false;
				pB_GamePause.Enabled = false;
				pB_GameStop.Enabled = false;
				PB_GamePenalty.Enabled = false;
				pB_AIDebug.Enabled = false;

				// In iCooL mode the robot debug window is closed on return to Ready, but only when
				// it is open and iCoolSumbitStatus is 0.
				if (CSF.bICooL && RobotDebugForm.IsHandleCreated &&!RobotDebugForm.IsDisposed && iCoolSumbitStatus == 0)
				{
					RobotDebugForm.Close();
				}

				if (GameInfo.bCoSpaceGame)
				{
					PB_WorldA.Enabled = false;
				}


				// While an AI test runs, Stop stays enabled but Play, Pause and AI loading are
				// turned off.
				if (bStartAITest)
				{
					pB_GamePlay.Enabled = false;
					pB_GamePause.Enabled = false;
					pB_GameStop.Enabled = true;

					PB_Blue_Load.Enabled = false;
					PB_Red_Load.Enabled = false;
				}
			}

            if (GameInfo.BlueTeam.bQuit)
            {
                PB_Blue_Load.Enabled = false;
                PB_Blue_Relocate.Enabled = false;
                PB_Blue_Quit.Enabled = false;
            }
            if (GameInfo.RedTeam.bQuit)
            {
                PB_Red_Load.Enabled = false;
                PB_Red_Relocate.Enabled = false;
                PB_Red_Quit.Enabled = false;
            }

            if(CSF.bICooL)
			{
                PB_GameCoSpace.Enabled = false;
                PB_GameVirtual.Enabled = false;
                PB_WorldA.Enabled = false;
                PB_WorldB.Enabled = false;
                PB_Red_Load.Enabled = false;
                PB_Red_Quit.Enabled = false;
                PB_Red_Relocate.Enabled = false;
            }

            if(bStartAITest)
			{
                pB_GameReset.Enabled = false;
            }
        }

        /// <summary>
        /// Loads an AI for the virtual blue robot with team ID 1, after the user picks a file. If
        /// loading fails, a message is shown and the team name is not updated. Any exception is
        /// shown in a message box instead of being thrown on.
        /// </summary>
        async Task LoadAI_BLueA()
        {
            try
            {
                LoadAIForm LAF = new LoadAIForm(GameInfo.BlueTeam.RobA.AIFile, AllEntities.Virtual_Blue);
				LAF.SetTitle(RscSYS.Get("Load AI --- Virtual Blue", "加载AI--蓝色虚拟机器人"));
				if (LAF.ShowDialog() == DialogResult.OK)
                {
                    // The file is stored before loading, so it stays selected even if loading
                    // fails.
                    GameInfo.BlueTeam.RobA.AIFile = LAF.AIFile;
                    AllEntities.Virtual_Blue.AI_TeamID = 1;
					await AllEntities.Virtual_Blue.LoadAI(GameInfo.BlueTeam.RobA.AIFile);
					if (!AllEntities.Virtual_Blue.bLoadAIRes)
					{
						LanHelp.Show("Failed to Load " + GameInfo.BlueTeam.RobA.AIFile + ".", "加载AI文件：" + GameInfo.BlueTeam.RobA.AIFile + "失败.");
						return;
					}

					GameInfo.BlueTeam.Name = AllEntities.Virtual_Blue.GetTeamName();
					// curTask is checked against the task list first. When it is in range, the
					// task is shown on the scoreboard and blue is moved to the task's pose.
					if(CSF.bAssessment && ICh_Task_Manager.curTask>=0 && ICh_Task_Manager.curTask<ICh_Task_Manager.MyTaskList.Count)
					{
						string ts =  (ICh_Task_Manager.curTask+1).ToString() + ": " + ICh_Task_Manager.MyTaskList[ICh_Task_Manager.curTask].TaskName;
						AddSBInfo(RobotID.BlueRobot, ts, "Task Start:"+ts);
						
						Vector3 pos = new Vector3( 0.0f,0.0f,0.0f);
						Vector3 rot = new Vector3(0.0f, 0.0f, 0.0f);
						
						if (ICh_Task_Manager.GetPose(ref pos, ref rot))
						{
							AllEntities.Virtual_Blue.SetPose(pos,rot);
						}

					}
				}
            }
            catch (Exception ex)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Works like the blue loader with team ID 2, but has no assessment task step.
        /// </summary>
        async Task LoadAI_RedA()
        {
            try
            {

                LoadAIForm LAF = new LoadAIForm(GameInfo.RedTeam.RobA.AIFile, AllEntities.Virtual_Red);
				LAF.SetTitle(RscSYS.Get("Load AI --- Virtual Red", "加载AI--红色虚拟机器人"));
				if (LAF.ShowDialog() == DialogResult.OK)
                {
                    GameInfo.RedTeam.RobA.AIFile = LAF.AIFile;
                    AllEntities.Virtual_Red.AI_TeamID = 2;
					await AllEntities.Virtual_Red.LoadAI(GameInfo.RedTeam.RobA.AIFile);

					if (!AllEntities.Virtual_Red.bLoadAIRes)
					{
						LanHelp.Show("Failed to Load " + GameInfo.RedTeam.RobA.AIFile + ".", "加载AI文件：" + GameInfo.RedTeam.RobA.AIFile + "失败.");
						return;
					}
					GameInfo.RedTeam.Name = AllEntities.Virtual_Red.GetTeamName();
                }
			}
            catch (Exception ex)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }

        }
		/// <summary>
		/// Switches the view to GameInfo.World. Each robot's current pose on CurField is first
		/// saved as its pose for the other field, so entering World1 stores field 2 poses. A robot
		/// outside the current field keeps its earlier stored pose.
		/// </summary>
		void SelectWorld()
		{
			if (GameInfo.World == GameWorld.World1)
			{
				if (!IsOutOfField(AllEntities.Virtual_Blue, AllEntities.CurField))
				{
					GameInfo.BlueTeam.RobA.PosInFld2 = AllEntities.Virtual_Blue.Position;
					GameInfo.BlueTeam.RobA.RotInFld2 = AllEntities.Virtual_Blue.Rotation;
				}
				if (!IsOutOfField(AllEntities.Virtual_Red, AllEntities.CurField))
				{
					GameInfo.RedTeam.RobA.PosInFld2 = AllEntities.Virtual_Red.Position;
					GameInfo.RedTeam.RobA.RotInFld2 = AllEntities.Virtual_Red.Rotation;
				}

				LoakAtField(1);

			}
			if (GameInfo.World == GameWorld.World2)
			{
				if (!IsOutOfField(AllEntities.Virtual_Blue, AllEntities.CurField))
				{
					GameInfo.BlueTeam.RobA.PosInFld1 = AllEntities.Virtual_Blue.Position;
					GameInfo.BlueTeam.RobA.RotInFld1 = AllEntities.Virtual_Blue.Rotation;
				}
				if (!IsOutOfField(AllEntities.Virtual_Red, AllEntities.CurField))
				{
					GameInfo.RedTeam.RobA.PosInFld1 = AllEntities.Virtual_Red.Position;
					GameInfo.RedTeam.RobA.RotInFld1 = AllEntities.Virtual_Red.Rotation;
				}
				LoakAtField(2);
			}

		}
		#endregion
    }
};
