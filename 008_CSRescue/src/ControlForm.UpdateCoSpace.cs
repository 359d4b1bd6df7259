/*
 * Drives the game loop of the control form from two timer handlers. MyUpdate_Tick reads the
 * simulator clock into GameInfo.elapse_time, then calls one mode routine for the current game
 * world. In virtual-versus-virtual play, that routine parks each robot after it teleports and
 * switches both teams into the second world once both are done. It then places each robot at its
 * team's teleport point when the clock reaches that team's own teleport time. PosHis_Tick samples
 * robot poses into a five-slot ring, relocates robots that have stopped moving, and runs gem
 * generation and super-gem countdowns. The two handlers share GameInfo, the PlaceCount/TeleportPos
 * counters and the HisPos/HisRot ring.
 */
using CBase;
using CS.Base.Doc;
using CS.Device;
using CS.Math3D;
using CS.Rescue.Lib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS.Rescue
{
	public partial class ControlForm
	{
        #region my update rotine

        /// <summary>
        /// Runs one tick of the two-world virtual match: a Playing phase (first world, ending in
        /// teleports) and a Playing3 phase (second world), with GameInfo.elapse_time counted in
        /// seconds.
        /// </summary>
        void MyUpdate_VirtualToVirtualGame()
        {
			// The durations are in minutes, so they are multiplied by 60 before being compared
			// with elapse_time.
			int totalduration = GameInfo.CompetitionDuration_VR + GameInfo.CompetitionDuration_CS;

            // game time over
            if (GameInfo.game_state == GameState.Playing3)
			{
                // In Playing3, once elapsed time reaches the combined duration, the match ends and
                // nothing else runs this tick.
                if (GameInfo.elapse_time >= totalduration * 60)
                {
                    StopRobot_and_EndGame(true);
                    return;
                }
            }
			// * =================================================================

			// Teleport
			if (GameInfo.game_state == GameState.Playing)
			{
				// Before the teleport window opens at (CompetitionDuration_CS -
				// CompetitionDuration_CS_Diff) minutes, the teleport flags and the placement
				// counters used later in Playing3 are kept at zero.
				if (GameInfo.elapse_time < (GameInfo.CompetitionDuration_CS - GameInfo.CompetitionDuration_CS_Diff) * 60)
				{
					GameInfo.BlueTeam.RobA.bTeleported = false;
					GameInfo.RedTeam.RobA.bTeleported = false;
					PlaceCount_Blue = 0; PlaceCount_Red = 0;
					TeleportPosBlue = 0; TeleportPosRed = 0;
				}
				else
				{
					// A positive value means the robot is reporting a teleport point this tick;
					// the value is kept as an index into the field's TeleportBlue/TeleportRed
					// tables.
					int pos_t_blue = AllEntities.Virtual_Blue.GetTeleport();
					int pos_t_red = AllEntities.Virtual_Red.GetTeleport();

                    // A team counts as finished with the first world when it has teleported or has
                    // quit, and the switch to World2 waits until both teams are finished.
                    if (GameInfo.BlueTeam.RobA.bTeleported || GameInfo.BlueTeam.bQuit)
					{
						if (GameInfo.RedTeam.RobA.bTeleported || GameInfo.RedTeam.bQuit)
						{
							// The clock is rewound to the earlier team's teleport time, so the
							// second world starts at that team's moment and the later team waits
							// until its own time.
							if (GameInfo.RedTeam.RobA.Time_AtTeleport < GameInfo.BlueTeam.RobA.Time_AtTeleport)
								GameInfo.elapse_time = GameInfo.RedTeam.RobA.Time_AtTeleport;
							else
								GameInfo.elapse_time = GameInfo.BlueTeam.RobA.Time_AtTeleport;

							// Shifting the start 2 s later makes the next recomputed elapse_time
							// about 2 s before the earliest teleport. Example: SimuTime 500 with
							// teleports at 300 and 340 gives GameStart_time 202 and elapse_time
							// 298, so Playing3 begins with both robots parked.
							GameInfo.GameStart_time = (AllEntities.Virtual_Blue.MySensors.U3D_SimuTime - GameInfo.elapse_time) + 2; 
							GameInfo.elapse_time -= 2;

                            Enter_World2();
														
							// Penalties are cleared so that neither robot carries a penalty stop
							// into the second world.
							GameInfo.RedTeam.RobA.PenaltyTime = 0;
							GameInfo.BlueTeam.RobA.PenaltyTime = 0;
						}
					}

					#region Blue Teleport

					//Blue Start Place
					if (GameInfo.BlueTeam.RobA.bTeleported == false)
					{
                        // A voluntary teleport parks the robot at the fixed point (1000, 0, 1000),
                        // records its time and gives the 100-point bonus.
                        if (pos_t_blue > 0)
						{
							((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));
							
							GameInfo.BlueTeam.RobA.bTeleported = true;
							GameInfo.BlueTeam.RobA.Time_AtTeleport = GameInfo.elapse_time; 
							
							GameInfo.BlueTeam.Score += 100; //Teleport Bonus

							TeleportPosBlue = pos_t_blue;

							AddSBInfo(RobotID.A, RscSYS.Get("Teleported", "穿越"), "Blue Teleports");

							PlaySound("Teleport.wav");
						}
                        else if (GameInfo.elapse_time > GameInfo.CompetitionDuration_CS * 60)
                        {
							((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));

							// When the first-world time runs out without a teleport, the robot is
							// parked the same way but gets no bonus, and TeleportPosBlue stays 0
							// from the earlier reset, so the robot later enters World2 at teleport
							// entry 0.
							GameInfo.BlueTeam.RobA.bTeleported = true;
							GameInfo.BlueTeam.RobA.Time_AtTeleport = GameInfo.elapse_time;
						}


						
					}

					//Red Start Place
					if (GameInfo.RedTeam.RobA.bTeleported == false)
					{

						// Same handling as blue, for the red robot.
						if (pos_t_red > 0)
						{
							((BRASAREL_Entity)AllEntities.Virtual_Red).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));

							GameInfo.RedTeam.RobA.bTeleported = true;
							GameInfo.RedTeam.RobA.Time_AtTeleport = GameInfo.elapse_time; 
							
							GameInfo.RedTeam.Score += 100; //Teleport Bonus

							TeleportPosRed = pos_t_red;

							AddSBInfo(RobotID.B, RscSYS.Get("Teleported", "穿越"), "Red Teleports");
						
							PlaySound("Teleport.wav");
						}
						else if (GameInfo.elapse_time > GameInfo.CompetitionDuration_CS * 60)
						{
                            ((BRASAREL_Entity)AllEntities.Virtual_Red).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));

                            // Forced teleport for red on timeout: no bonus, and TeleportPosRed
                            // stays 0.
                            GameInfo.RedTeam.RobA.bTeleported = true;
							GameInfo.RedTeam.RobA.Time_AtTeleport = GameInfo.elapse_time;
						}
					}

					#endregion
				}
			}

			// Robot AI =========================================================

			if (GameInfo.game_state == GameState.Playing)
			{
				// A teleported robot is held still and marked out of play until World2 starts.
				if (GameInfo.BlueTeam.RobA.bTeleported == true)
				{
					AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
					GameInfo.BlueTeam.RobA.bInGame = false;
				}
				else if (GameInfo.BlueTeam.RobA.PenaltyTime > 0 || GameInfo.BlueTeam.bQuit)
				{
					AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
                    GameInfo.BlueTeam.RobA.bInGame = false;
				}
				else
				{
					// In assessment mode the AI runs the task manager's current task. Otherwise it
					// runs program 0, the first-world program, whereas Playing3 uses program 1.
					if (CSF.bAssessment)
						AllEntities.Virtual_Blue.ExeAI(ICh_Task_Manager.curTask);
					else
						AllEntities.Virtual_Blue.ExeAI(0);

					GameInfo.BlueTeam.RobA.bInGame = true;
				}


				// Red mirrors blue but also stops the real red robot.
				if (GameInfo.RedTeam.RobA.bTeleported == true)
				{
					AllEntities.Real_Red.SetSpeed(0, 0);
					AllEntities.Virtual_Red.SetSpeed(0, 0, true);
					GameInfo.RedTeam.RobA.bInGame = false;
				}
				else if (GameInfo.RedTeam.RobA.PenaltyTime > 0 || GameInfo.RedTeam.bQuit)
				{
					AllEntities.Real_Red.SetSpeed(0, 0);
					AllEntities.Virtual_Red.SetSpeed(0, 0, true);
					GameInfo.RedTeam.RobA.bInGame = false;
				}
				else
				{
					if (CSF.bAssessment)
						AllEntities.Virtual_Red.ExeAI(ICh_Task_Manager.curTask);
					else
						AllEntities.Virtual_Red.ExeAI(0);

					GameInfo.RedTeam.RobA.bInGame = true;
				}

			}
            else if (GameInfo.game_state == GameState.Playing3)
            {
				// More than one second before its own teleport time, the blue robot stays parked.
				// Up to 2 repeated parking calls are made while it waits.
				if ((GameInfo.elapse_time - GameInfo.BlueTeam.RobA.Time_AtTeleport) < (0-1))
                {
					GameInfo.BlueTeam.RobA.bInGame = false;
                    AllEntities.Virtual_Blue.SetSpeed(0, 0, true);

                    if (PlaceCount_Blue < 2)
                    {
                        PlaceCount_Blue++;

                        ((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));
                    }

                }
                else if ((GameInfo.elapse_time) <= GameInfo.BlueTeam.RobA.Time_AtTeleport)
                {
					// In the final second up to the team's teleport time, the robot is placed at
					// its World2 teleport point. PlaceCount_Blue is shared with the parking
					// branch, so the total is capped at 3 placements: after 2 parking calls, only
					// 1 teleport placement is made, and after 1 parking call, 2 are made.
					GameInfo.BlueTeam.RobA.bInGame = false;
                    AllEntities.Virtual_Blue.SetSpeed(0, 0, true);

					if (PlaceCount_Blue < 3 && GameInfo.BlueTeam.bQuit == false)
					{
                        PlaceCount_Blue++;

						FieldDesigner pf = AllEntities.Field2;
						// The Y value set here is never read; only the X and Z of the field
						// position are used to offset the placement.
						Vector4 fieldpos = new Vector4(pf.Position.X, 0.03f, pf.Position.Z, 0);

						// X, Y and Z of the entry give the teleport point in field-relative
						// coordinates, and W gives the yaw applied to the robot.
						Vector4 t= pf.field_info.TeleportBlue[TeleportPosBlue];
						Vector3 pt = new Vector3(t.X, t.Y, t.Z);

						// The nearest free point avoids the opponent, the other agents and the
						// gems, which are all converted to field-relative coordinates by
						// GetOppoRobotPos. The field's X/Z offset is then added back to get a
						// world position.
						Vector3 gpt = pf.FindNearestPoint_ForPlacing(pt, this.GetOppoRobotPos(RobotID.A, GetGemPoses()));

						((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(
							new Vector3(gpt.X+fieldpos.X, (float)(0.022), gpt.Z+fieldpos.Z), 
							new Vector3(0, t.W, 0));

						AllEntities.Virtual_Blue.ResetRobot_ForTeleport();
					}
				}
                else
                {
					if (GameInfo.BlueTeam.RobA.PenaltyTime > 0 || GameInfo.BlueTeam.bQuit)
					{
						AllEntities.Real_Blue.SetSpeed(0, 0);
						AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
						GameInfo.BlueTeam.RobA.bInGame = false;
					}
                    else
                    {
                        if (CSF.bAssessment)
                            AllEntities.Virtual_Blue.ExeAI(ICh_Task_Manager.curTask);
                        else
                            AllEntities.Virtual_Blue.ExeAI(1);

                        GameInfo.BlueTeam.RobA.bInGame = true;
                    }
                }

                //Red ==========

                if ((GameInfo.elapse_time - GameInfo.RedTeam.RobA.Time_AtTeleport) <= -1)
                {
                    // Same waiting rule as blue, written as <= -1 instead of < -1.
                    AllEntities.Virtual_Red.SetSpeed(0, 0, true);
                    GameInfo.RedTeam.RobA.bInGame = false;

					if (PlaceCount_Red < 2)
					{
                        PlaceCount_Red++;

						((BRASAREL_Entity)AllEntities.Virtual_Red).SetPose(new Vector3(/*x*/ 1000, 0f, /*z*/ 1000), new Vector3(0, 0, 0));
					}
				}
                else if ((GameInfo.elapse_time) <= GameInfo.RedTeam.RobA.Time_AtTeleport)
                {
					// Red teleport placement, capped at 3 by the shared PlaceCount_Red.
					GameInfo.RedTeam.RobA.bInGame = false;
                    AllEntities.Virtual_Red.SetSpeed(0, 0, true);

					if (PlaceCount_Red < 3 && GameInfo.RedTeam.bQuit == false)
					{
                        PlaceCount_Red++;

						FieldDesigner pf = AllEntities.Field2;
						Vector4 fieldpos = new Vector4(pf.Position.X, 0.03f, pf.Position.Z, 0);

						Vector4 t = pf.field_info.TeleportRed[TeleportPosRed];
						Vector3 pt = new Vector3(t.X, t.Y, t.Z);

                        Vector3 gpt = pf.FindNearestPoint_ForPlacing(pt, this.GetOppoRobotPos(RobotID.B, GetGemPoses()));

						((BRASAREL_Entity)AllEntities.Virtual_Red).SetPose(
							new Vector3(gpt.X+fieldpos.X, (float)(0.022), gpt.Z+fieldpos.Z),
							new Vector3(0, t.W, 0));

						AllEntities.Virtual_Red.ResetRobot_ForTeleport();
					}
				}
                else
                {
                    // After its teleport time, the red robot runs AI program 1 unless it has a
                    // penalty or has quit.
                    if (GameInfo.RedTeam.RobA.PenaltyTime > 0 || GameInfo.RedTeam.bQuit)
                    {
                        AllEntities.Real_Red.SetSpeed(0, 0);
                        AllEntities.Virtual_Red.SetSpeed(0, 0, true);
                        GameInfo.RedTeam.RobA.bInGame = false;
                    }
                    else
                    {
                        if (CSF.bAssessment)
                            AllEntities.Virtual_Red.ExeAI(ICh_Task_Manager.curTask);
                        else
                            AllEntities.Virtual_Red.ExeAI(1);

                        GameInfo.RedTeam.RobA.bInGame = true;
                    }
                }
            }
		}

		/// <summary>
		/// Handles the single-world co-space mode: acts only in Playing3, ends the match at the
		/// combined duration, and otherwise runs program 1 for each robot that has no penalty and
		/// has not quit.
		/// </summary>
		void MyUpdate_SingleVirtualGame()
		{
			int totalduration = GameInfo.CompetitionDuration_VR + GameInfo.CompetitionDuration_CS;

			if (GameInfo.game_state != GameState.Playing3)
				return;

			// game time over

			if (GameInfo.elapse_time >= totalduration * 60)
			{
				StopRobot_and_EndGame(true);
				return;
			}

			if (GameInfo.BlueTeam.RobA.PenaltyTime > 0 || GameInfo.BlueTeam.bQuit)
			{
				AllEntities.Real_Blue.SetSpeed(0, 0);
				AllEntities.Virtual_Blue.SetSpeed(0, 0, true);
				GameInfo.BlueTeam.RobA.bInGame = false;
			}
			else
			{
				if (CSF.bAssessment)
                    AllEntities.Virtual_Blue.ExeAI(ICh_Task_Manager.curTask);
                else
                    AllEntities.Virtual_Blue.ExeAI(1);

                GameInfo.BlueTeam.RobA.bInGame = true;

			}


			if (GameInfo.RedTeam.RobA.PenaltyTime > 0 || GameInfo.RedTeam.bQuit)
			{
				AllEntities.Real_Red.SetSpeed(0, 0);
				AllEntities.Virtual_Red.SetSpeed(0, 0, true);
				GameInfo.RedTeam.RobA.bInGame = false;
				return;
			}
            else
            {
                if (CSF.bAssessment)
                    AllEntities.Virtual_Red.ExeAI(ICh_Task_Manager.curTask);
                else
                    AllEntities.Virtual_Red.ExeAI(1);

                GameInfo.RedTeam.RobA.bInGame = true;
            }

		}



		/// <summary>
		/// The main UI timer tick. Housekeeping runs before the bLoaded check; clock, dispatch,
		/// scoreboard, game-info and penalty updates run only after the game data is loaded.
		/// </summary>
		void MyUpdate_Tick(object sender, EventArgs e)
		{
			// A task edit sets this flag, and the task manager is restarted here on the timer's
			// thread.
			if (TaskEditFrm.bUpdateTask == true)
			{
				TaskEditFrm.bUpdateTask = false;
				ICh_Task_Manager.StartTask();
			}

			// One-shot request to bring the form to the front, cleared after it has been done.
			if (bDoFirstFocused == true)
			{
				bDoFirstFocused = false;
				this.Activate();
				this.Focus();
			}
						
			//Motion Stop
			if (bMotionBMPData == true)
			{
				// bMotionBMPData tracks whether either robot is recording motion bitmaps. It is
				// set when either starts, and the stop message is shown once, when both have
				// stopped.
				if (AllEntities.Virtual_Blue.IsMotionBMPDataStopped()
				 && AllEntities.Virtual_Red.IsMotionBMPDataStopped())
				{
					bMotionBMPData = false;
					StopMotionBmp();
					MessageBox.Show("Motion Bitmap Video Stopped!");
				}
			}
            else
            {
                if (!AllEntities.Virtual_Blue.IsMotionBMPDataStopped()
                 || !AllEntities.Virtual_Red.IsMotionBMPDataStopped())
                {
                    bMotionBMPData = true;
                }
            }

			if (!bLoaded)
				return;

            #region Move


            // Extra moving objects in the second world advance only while Playing3 is running.
            if (RscSYS.curPltfm.MovingObjInWorld2 > 0 && GameInfo.game_state == GameState.Playing3)
            {
                foreach (IAgent rr in AllEntities.IAgents)
                {
                    rr.Move();
                }
            }


            #endregion Move


            /*
             * Disconnect the Real Robot at the end of game
             */
            if (iGameEndCount > 0)
            {
                // A countdown started elsewhere: the real robots are disconnected when it reaches
                // 1. For example, a start value of 5 disconnects on the fourth tick, and a start
                // value of 1 never disconnects.
                iGameEndCount--;
                if (iGameEndCount == 1)
                {
                    this.DisConectRealRobot(AllEntities.Real_Blue);
                    this.DisConectRealRobot(AllEntities.Real_Red);
                }
            }

			tick_count += 1;

			// Checking for unplugged devices every 10th tick keeps the device polling light. After
			// an unplug, both real robots are dropped and virtual blue is selected.
			if (tick_count % 10 == 0)
			{
				int d = CsDevManager.DetectUnplug();
                if (d > 0)
				{
					DisConectRealRobot(AllEntities.Real_Red);
					DisConectRealRobot(AllEntities.Real_Blue);

                    SelectRobot(AllEntities.Virtual_Blue);
				}

				UpdateRobotButtons();
			}

			// Update Map Back Ground
			UpdateMapBKImage();

			//Re-send signals
			ReSendCount++;

			if (AllEntities.Real_Blue != null)
			{
				// The remainders 1 and 3 make blue and red resend on different ticks, each every
				// fourth tick.
				if (ReSendCount % 4 == 1)
				{
					AllEntities.Real_Blue.ReSendCmd();
				}
			}
			
			
			if (AllEntities.Real_Red != null)
			{
				if (ReSendCount % 4 == 3)
				{
					AllEntities.Real_Red.ReSendCmd();
				}
			}
			

			UpdateSensorValueToGUI();
            


          

            #region Time Counts 

            if (GameInfo.game_state == GameState.Playing ||
				GameInfo.game_state == GameState.Playing3)
			{
				// Elapsed time comes from the simulator clock read through the blue robot's
				// sensors, minus the start offset. MyUpdate_VirtualToVirtualGame can move that
				// offset when the teams teleport.
				GameInfo.elapse_time = AllEntities.Virtual_Blue.MySensors.U3D_SimuTime - GameInfo.GameStart_time;

                if (GameInfo.World == GameWorld.Virtual2Virtual)
                {
                    MyUpdate_VirtualToVirtualGame(); 
                }
                else
				{			
					if (GameInfo.bCoSpaceGame == true)
                    {
                        if (RscSYS.curPltfm.bSuperTeam)
                        {
							MyUpdate_RealToVirtualGame_Super();
						}
						else
						{
                            MyUpdate_RealToVirtualGame();
                        }
					}
                    else {
                        MyUpdate_SingleVirtualGame();
                    }
                }
			}

			// show_time is the remaining time in whole seconds, truncated, and it goes negative
			// after time runs out.
			int show_time = (GameInfo.CompetitionDuration_CS) * 60;
			show_time += GameInfo.CompetitionDuration_VR * 60;
			show_time = (int)((float)show_time - GameInfo.elapse_time);

			// bCountDown makes the countdown sound play once, when the remaining time first drops
			// below 10 s, rather than on every tick.
			if (show_time < 10)
			{
				if (bCountDown == false)
				{
					PlaySound("CountDown.wav");

				}
				bCountDown = true;
			}
			else bCountDown = false;

			string data = "";

			if (show_time > 0)
			{
                // Assessment mode shows elapsed time instead of remaining time, but only while
                // remaining time is still positive.
                if (CSF.bAssessment)
                {
                    show_time = (int)(GameInfo.elapse_time);
                }
                // Example: 125 s gives minutes 2 and seconds 5, formatted as "02:05" plus a
                // newline.
                int minu = (show_time) / 60;
				int secn = (show_time) - minu* 60;
				data = "0" + minu.ToString() + ":";
				if (secn < 10)
					data += "0";

				data += secn.ToString() + "\n";

			}
			else
			{
				data = "00:00";
			}
            #endregion

            
            // Exceptions from updating the scoreboard or the camera view are swallowed, so they do
            // not stop the tick.
            try
			{
				scoreForm.UpdateInfo(data, SBInfoRec);

				// The map panel shows the selected virtual robot's front camera, and only that
				// robot renders its camera. Any other selection restores the field map and turns
				// camera mode off.
				if (bShowDRANEBEXCamera == true && bMapPanelExpanded == true)
                {
                    if (AllEntities.SelectedRobot == AllEntities.Virtual_Blue)
                    {
                        PB_FieldMap.BackgroundImage = AllEntities.Virtual_Blue.FrontCamBMP;
                        AllEntities.Virtual_Blue.bShowFrontCam = true;
                        AllEntities.Virtual_Red.bShowFrontCam = false;
                    }
                    else if (AllEntities.SelectedRobot == AllEntities.Virtual_Red)
                    {
                        PB_FieldMap.BackgroundImage = AllEntities.Virtual_Red.FrontCamBMP;
                        AllEntities.Virtual_Blue.bShowFrontCam = false;
                        AllEntities.Virtual_Red.bShowFrontCam = true;
					}
					else
					{
                        AllEntities.Virtual_Blue.bShowFrontCam = false;
                        AllEntities.Virtual_Red.bShowFrontCam = false;
                        PB_FieldMap.BackgroundImage = AllEntities.FieldMap1;
						bShowDRANEBEXCamera = false;
					}
				}
			}
			catch { }

            #region GameInfo Update

            // Both robots' game info and scores are updated through RobotGameInfoUpdate while
            // either playing state is active.
            if (GameInfo.game_state == GameState.Playing
             || GameInfo.game_state == GameState.Playing3)
			{
                // blue ==========

                RobotGameInfoUpdate
                    (AllEntities.Virtual_Blue, ref GameInfo.BlueTeam.Score,
                    GameInfo.BlueTeam.RobA, RobotID.A, GameInfo.BlueTeam.bQuit);

				RobotGameInfoUpdate
					(AllEntities.Virtual_Red, ref GameInfo.RedTeam.Score,
					GameInfo.RedTeam.RobA, RobotID.B, GameInfo.RedTeam.bQuit);
			}

			if (RobotDebugForm.IsHandleCreated && RobotDebugForm.IsDisposed == false)
			{
				string debuginfo = "";
				// DebugRobot 11 selects the blue robot and 21 selects the red robot; the bool
				// passed to UpdateDebugInfo is true for blue.
				if (RobotDebugForm.DebugRobot == 11)
				{
					debuginfo = AllEntities.Virtual_Blue.GetDebugInfo();
					RobotDebugForm.UpdateDebugInfo(debuginfo, true);
				}
				else if (RobotDebugForm.DebugRobot == 21)
				{
					debuginfo = AllEntities.Virtual_Red.GetDebugInfo();
					RobotDebugForm.UpdateDebugInfo(debuginfo, false);
				}
			}

			if (GameInfo.game_state == GameState.Playing
				|| GameInfo.game_state == GameState.Playing3)
			{
				// Penalty time drops by one each tick without a floor. Callers test PenaltyTime >
				// 0, so a negative value is the same as no penalty.
				GameInfo.BlueTeam.RobA.PenaltyTime--;
				GameInfo.RedTeam.RobA.PenaltyTime--;
			}
            
			#endregion
            
			// Keeps the view updater's field in step with the current field, for example after
			// Enter_World2.
			AllEntities.ViewUpdater.FieldID = AllEntities.CurField.ID;
		}

		/// <summary>
		/// Returns the Euclidean distance between two vectors. It is used both for positions and
		/// for rotation vectors.
		/// </summary>
		float DisV3(Vector3 P1, Vector3 P2)
		{
			float fx = (P1.X - P2.X);
			float fy = (P1.Y - P2.Y);
			float fz = (P1.Z - P2.Z);
			float tmp_dis = (float)(System.Math.Sqrt(fx * fx + fy * fy + fz * fz));
			return tmp_dis;
		}

		/// <summary>
		/// 机器人卡住不动后，重置起始位置
		/// </summary>
		void CheckMovement_New(DIY_WheelWithArm_RobotEntity robot, DIY_WheelWithArm_RobotEntity oppo_robot,
            ref int score, GameRobot GIR, RobotID robID, bool bQuit)
        {
			// The thresholds are 0.03 m of travel or 6 degrees of rotation; any larger change over
			// the last five samples counts as movement.
			float move_err = 0.03f;    //expect movement error (unit m)
            float rot_err = 6;   //expect rotation error (unit degree) , for left or right 
            // The pose is stored before the quit and in-game checks, so the ring stays current
            // while a robot is out of play.
            HisPos[(int)robID, TimeIndexCM % 5] = ((BRASAREL_Entity)robot).Position;
			HisRot[(int)robID, TimeIndexCM % 5] = ((BRASAREL_Entity)robot).Rotation;

            if (bQuit)
                return;
            
            if (GIR.bInGame == false)
                return;
			
			bool bMoved = false;
            // Slots 1 to 4 are compared with slot 0. Together the five slots hold the last five
            // samples, so a robot counts as stuck only if all five lie within the thresholds of
            // slot 0.
            for (int i = 1; i < 5; i++)
            {
                if (DisV3(HisPos[(int)robID, 0], HisPos[(int)robID, i]) > move_err)
                {
                    bMoved = true;
                    break;
                }
                if (DisV3(HisRot[(int)robID, 0], HisRot[(int)robID, i]) > rot_err)
                {
                    bMoved = true;
                    break;
                }
            }

			if (bMoved == true)
				return;
            
            // Writing a far-away sentinel into the current slot makes every comparison with that
            // slot count as movement. This stops another relocation until the slot is overwritten
            // five ticks later.
            HisPos[(int)robID, TimeIndexCM % 5] = new Vector3(1000, 1000, 1000);
            if (robID == RobotID.A)
            {
                // Stuck blue and red robots are sent back by their relocate routines; any other
                // RobotID is recorded but never relocated.
                this.Relocate_BlueA(false);
            }
            if (robID == RobotID.B)
            {
                this.Relocate_RedA(false);
            }
		
		}

		/// <summary>
		/// A slower timer that samples poses for stuck detection, generates gems while playing, and
		/// counts down the super-gem timers. Any exception is shown to the user in English and
		/// Chinese.
		/// </summary>
		void PosHis_Tick(object sender, EventArgs e)
		{
			try
			{
				// TimeIndexCM % 5 picks the ring slot that CheckMovement_New writes on this tick.
				TimeIndexCM++;

				if (GameInfo.game_state == GameState.Playing ||
					GameInfo.game_state == GameState.Playing3)
				{
                    // check the blue robot's state .......

                    CheckMovement_New(AllEntities.Virtual_Blue, AllEntities.Virtual_Red,
                     ref GameInfo.BlueTeam.Score, GameInfo.BlueTeam.RobA, RobotID.A, 
					 GameInfo.BlueTeam.bQuit);

                    // check the Red robot's state .......

                    CheckMovement_New(AllEntities.Virtual_Red, AllEntities.Virtual_Blue,
                     ref GameInfo.RedTeam.Score, GameInfo.RedTeam.RobA, RobotID.B, 
                     GameInfo.RedTeam.bQuit);

                }

                if (GameInfo.game_state == GameState.Playing
				|| GameInfo.game_state == GameState.Playing3)
                {
                        GenerateGems();
                }

                // The super-gem countdown needs the current platform and is skipped for the gf3
                // app.
                if (RscSYS.curPltfm == null) return;

                if (RscSYS.curPltfm.AppID != RscSYS.RSCAppID.gf3)
                {
                    // iPlaceSuperGem[0] belongs to blue and [1] to red. When a counter reaches 0,
                    // that robot's super object is cleared.
                    if (iPlaceSuperGem[0] > 0)
                    {
                        iPlaceSuperGem[0]--;
                        if (iPlaceSuperGem[0] == 0)
                        {
                            AllEntities.Virtual_Blue.SetSuperObj(0, 0, 0);
                        }
                    }

                    if (iPlaceSuperGem[1] > 0)
                    {
                        iPlaceSuperGem[1]--;
                        if (iPlaceSuperGem[1] == 0)
                        {
                            AllEntities.Virtual_Red.SetSuperObj(0, 0, 0);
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
		/// Builds the list of positions a placement must avoid: the other team's virtual robot,
		/// every IAgent, and the optional extra positions. The list is returned in coordinates
		/// relative to the current field.
		/// </summary>
		List<Vector3> GetOppoRobotPos(RobotID robID, List<Vector3> oppoPoses = null)
		{
			List<Vector3> OppoPoses = new List<Vector3> { };

			switch(robID)
			{
				case RobotID.A:
					// Only A and B add an opponent; any other RobotID adds no robot.
					OppoPoses.Add(((BRASAREL_Entity)AllEntities.Virtual_Red).Position);
					break;

				case RobotID.B:
					OppoPoses.Add(((BRASAREL_Entity)AllEntities.Virtual_Blue).Position);
					break;
			}
			
			if (AllEntities.IAgents != null)
            {
                foreach (IAgent ia in AllEntities.IAgents)
                {
                    // Each agent must be a BRASAREL_Entity, or the cast throws.
                    OppoPoses.Add(((BRASAREL_Entity)ia).Position);
                }
            }

			if (oppoPoses != null)
			{
				// The extra positions are shifted along with the rest, so callers must pass them
				// in world coordinates.
				OppoPoses.AddRange(oppoPoses);
			}

			//OppoPos should be the position proportional to the field!
			for (int i = 0; i < OppoPoses.Count; i++)
			{
				// Only X and Z are made relative to CurField; Y is kept, matching the
				// field-relative placement lookup.
				OppoPoses[i] = new Vector3(OppoPoses[i].X - AllEntities.CurField.Position.X,
						OppoPoses[i].Y,
						OppoPoses[i].Z - AllEntities.CurField.Position.Z);
			}

			return OppoPoses;
		}

		#endregion

	}
}
