/*
 * Runs the Play button and the sensor, keyboard and task-selection controls of the control form,
 * with game and robot state kept in the static GameInfo, AllEntities and ICh_Task_Manager objects.
 * Play either resumes a game already running or starts a new one. A new virtual game starts at
 * once. A new CoSpace game first prepares a referee box of the ZigBee, TCP or Wire type. Choosing
 * a task or a field view writes the choice into shared state and then resets the robot through
 * pB_Blue_Reset_Click. MoveToNextTask_ForGameCtr clears the run state before a task starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.NorleFen.Lib;

namespace CS.NorleFen
{
    public partial class ControlForm : Form
    {
        /// <summary>
        /// An async void event handler: the only awaits are in the AI test branch, and every other
        /// path runs on the UI thread, including the blocking sleeps below.
        /// </summary>
        private async void pB_GamePlay_Click(object sender, EventArgs e)
        {
            // The AI test path forces single-task mode and calls AI_Play with (true, false) when
            // the game is Ready and (false, true) otherwise. It returns before any physics,
            // referee or start logic.
            if(StateMachineForm.bAITestPlay)
            {
                ICh_Task_Manager.bSingleTaskMode = true;
                if (GameInfo.game_state == GameState.Ready) await AI_Play(_AI_File, true, false);
                else await AI_Play(_AI_File, false, true);
                return;
            }
            // Without a loaded AI, a CoSpace game asks whether to go on and stops on No, while a
            // virtual game is refused outright.
            if (!AllEntities.Virtual_Blue.bAILoaded)
            {
                if(GameInfo.bCoSpaceGame)
                {
                    if(GP_SYS.Show("AI isn't loaded,Continue?","没有装载机器程序,是否继续?",GP_SYS.Get("Load AI", "装载程序"),MessageBoxButtons.YesNo) == DialogResult.No) return;
                }
                else
                {
                    GP_SYS.Show("AI isn't loaded", "没有装载机器程序");
                    return;
                }                    
            }
            // A replay status of 2 turns physics off for both the message manager and the virtual
            // robot, and any other value turns it on, so every press sets physics again.
            if (GameInfo.iCSRS_Replay_Status == 2)
            {
                MSG_Manager.Set_Physics(false);
                AllEntities.Virtual_Blue.SetPhysic(false);
            }
            else
            {
                MSG_Manager.Set_Physics(true);
                AllEntities.Virtual_Blue.SetPhysic(true);
            }
            // Any state other than Idle or GameEnd counts as a game in progress, so Play resumes
            // it and sets bPauseWhenPlay. A fresh start clears that flag.
            if (GameInfo.game_state != GameState.Idle && GameInfo.game_state != GameState.GameEnd)
            {
                GameControl.GamePlay();
                UpdateButtons();
                GameInfo.bPauseWhenPlay = true;
            }
            else
            {
                GameControl_Referee.Init();
                GameInfo.bPauseWhenPlay = false;
                GameInfo.BlueBot.Quit = false;
                // A virtual game returns here and never reaches the referee box code.
                if (!GameInfo.bCoSpaceGame)
                {
                    // In assessment mode with several tasks, the run restarts from task 0 and
                    // field view 0. Setting SelectedIndex raises
                    // comboBox_FieldView_SelectedIndexChanged when the index actually changes.
                    if (!ICh_Task_Manager.bSingleTaskMode && CSF.bAssessment)
                    {
                        ICh_Task_Manager.curTask = 0;
                        comboBox_FieldView.SelectedIndex = 0;
                        MoveToNextTask_ForGameCtr();
                    }
                    GameControl.GameStart_Virtual();
                    UpdateButtons();
                    return;
                }
                // The referee box type is asked for only while it is None and is then kept for
                // later presses. If it stays None, none of the three setup blocks run and
                // GameStart_Real is called directly.
                if(refereeBoxType== RefereeBoxTypeSelectionForm.RefereeBoxType.None)
                {
                    RefereeBoxTypeSelectionForm frm = new RefereeBoxTypeSelectionForm();
                    frm.ShowDialog();
                    refereeBoxType = frm.RefereeType;
                }
                if(refereeBoxType == RefereeBoxTypeSelectionForm.RefereeBoxType.ZigBee)
                {
                    // The dialog opens when the box is not connected or when bRefConfig asks for a
                    // new setup. The flag is cleared afterwards, so the next press skips the
                    // dialog unless it is set again.
                    if (!AllEntities.Referee.IsConnected || bRefConfig)
                    {
                        RefereeBoxForm form = new RefereeBoxForm();
                        form.ShowDialog();
                        // Blocks the UI thread for 1.2 s after the dialog closes, before the
                        // connection is checked.
                        System.Threading.Thread.Sleep(1200);
                        bRefConfig = false;
                    }
                    if (!AllEntities.Referee.IsConnected)
                    {
                        GP_SYS.Show("Referee Box is not connected, can't start CoSpace Game!", "没有连接裁判盒，不能开始虚实共存比赛!");
                        return;
                    }                        
                    // Sends restart commands 100 ms apart until the blue gate reports Ready. The
                    // counter passes 30 on the 31st send, so the start is abandoned after about
                    // 3.1 s.
                    int ResetCount = 0;
                    while (AllEntities.Referee.BlueState != GateState.Ready)
                    {
                        AllEntities.Referee.SendRestartCMD();
                        System.Threading.Thread.Sleep(100);
                        ResetCount++;
                        if (ResetCount > 30)
                        {
                            GP_SYS.Show("Referee Box Can't be reset,Please check commnication moudle!", "裁判门不能重启，请检查通信模块!");
                            return;
                        }
                    }
                }
                if (refereeBoxType == RefereeBoxTypeSelectionForm.RefereeBoxType.TCP)
                {
                    // Before the dialog, a gate counts only if it exists, is registered and is not
                    // a duplicate. Any failure, or bRefConfig, opens the setup dialog.
                    bool bServer = TCPRefereeBox.hasServer();
                    bool bStartGate = TCPRefereeBox.hasStartGate()&& TCPRefereeBox.IsStartRegged()&& !TCPRefereeBox.IsStartDuplicate();
                    bool bEndGate = TCPRefereeBox.hasEndGate()&&TCPRefereeBox.IsEndRegged()&& !TCPRefereeBox.IsEndDuplicate();
                    if (!bServer || !bStartGate || !bEndGate || bRefConfig)
                    {
                        TCPRefereeBoxFrm frm = new TCPRefereeBoxFrm();
                        frm.ShowDialog();
                        bRefConfig = false;
                    }
                    // After the dialog, only the server, gate existence and registration are
                    // checked again; duplicates are not part of this second test.
                    bServer = TCPRefereeBox.hasServer();
                    bStartGate = TCPRefereeBox.hasStartGate() && TCPRefereeBox.IsStartRegged();
                    bEndGate = TCPRefereeBox.hasEndGate() && TCPRefereeBox.IsEndRegged();
                    if (!bServer || !bStartGate || !bEndGate)
                    {
                        GP_SYS.Show("Can't start CoSpace Game. Please check referee box!", "无法开始虚实模式的赛车比赛，请检查裁判门!");
                        return;
                    }                        
                    // SetReady is reached only after every check above has passed.
                    TCPRefereeBox.SetReady();
                }
                if (refereeBoxType == RefereeBoxTypeSelectionForm.RefereeBoxType.Wire)
                {
                    // Same pattern as the TCP box: check that both gates are registered, open the
                    // dialog if needed, check again, and reset the box before the real game
                    // starts.
                    bool bRegged = WireRefereeBox.IsStartGateRegged() && WireRefereeBox.IsEndGateRegged();
                    if (!bRegged || bRefConfig)
                    {
                        RefereeBoxWireForm frm = new RefereeBoxWireForm();
                        frm.ShowDialog();
                        bRefConfig = false;
                    }
                    bRegged = WireRefereeBox.IsStartGateRegged() && WireRefereeBox.IsEndGateRegged();
                    if (!bRegged)
                    {
                        GP_SYS.Show("Can't start CoSpace competition, please check referee box!", "无法开始虚实模式的赛车比赛，请检查裁判门!");
                        return;
                    }
                    WireRefereeBox.Reset();
                }
                GameControl.GameStart_Real();
                UpdateButtons();
            }
        }

        // Paint sensor data of the robot
        void ControlForm_Paint(object sender, PaintEventArgs e)
        {
            // Time and both wheel boxes are always drawn. The gyro, state (OBS category only) and
            // ultrasonic boxes are drawn only when that sensor or category applies.
            DrawTBText(tB_Time, ref e, Brushes.White);
            DrawTBText(tB_Wheel_Left, ref e, Brushes.White);
            DrawTBText(tb_Wheel_Right, ref e, Brushes.White);
            if(AllEntities.Virtual_Blue.mBotProp.bGyro)
            {
                DrawTBText(tB_Rotation, ref e, Brushes.White);
                DrawTBText(tB_Tilt, ref e, Brushes.White);
            }
            if (GP_SYS.GP_Category == GP_SYS.GP_Cat.OBS)
            {
                DrawTBText(tB_State, ref e, Brushes.White);
            }
            if (AllEntities.Virtual_Blue.mBotProp.bUltrasonic) DrawTBText(tB_UL_Front, ref e, Brushes.White);
            Draw_6D_LFS(ref e, pb_IR_R1);
            Draw_6D_LFS(ref e, pb_IR_L1);
            Draw_6D_LFS(ref e, pb_IR_L2);
            Draw_6D_LFS(ref e, pb_IR_R2);
            Draw_6D_LFS(ref e, pb_IR_L3);
            Draw_6D_LFS(ref e, pb_IR_R3);
            // The six IR sensor boxes are always drawn, and the middle one only when bC6_RCU is
            // set. The colour sensor is gated by the _DraneBexCfg robot description, not by
            // Virtual_Blue.
            if (CBase.LanHelp.bC6_RCU) Draw_6D_LFS(ref e, pb_IR_M0);
            if (_DraneBexCfg.RobDesp.mBotProp.bColorSensor)
            {
                Draw_ColorSensor(ref e, pB_Color, tB_C_R, tB_C_G, tB_C_B);
            }
        }

        #region Manuel Control

        // for movement control with key board
        void ControlForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key stops the selected robot, except during Play. The robot is matched
            // by its exact runtime type against Virtual_Blue. Any non-matching robot is cast to
            // WheelBot_Real, and a robot of another type makes that cast throw
            // InvalidCastException.
            if (GameInfo.game_state == GameState.Play) return;
            if (AllEntities.SelectedRobot.GetType() == AllEntities.Virtual_Blue.GetType())
                ((BRASAREL_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).SetSpeed(0, 0,true);
            else
                ((WheelBot_Real)AllEntities.SelectedRobot).SetSpeed(0, 0);
        }

        #endregion

        #region Task Selection
        void comboBox_FieldView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns on a null selection. Otherwise it stores the index as the field view, resets
            // the camera, then resets the robot by calling the Reset button handler with null
            // arguments.
            if (comboBox_FieldView.SelectedItem == null) return;
            _DraneBexCfg.Field.SelBVIdx = comboBox_FieldView.SelectedIndex;
            FieldLoader.ResetCamView();
            pB_Blue_Reset_Click(null, null);
        }

        private void comboBox_FieldView_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index can be -1 when no item applies, so it is mapped to 0. An empty list draws an
            // empty string in place of indexing into it.
            int index = e.Index >= 0 ? e.Index : 0;
            Brush myBrush = Brushes.LightYellow;
            if (comboBox_FieldView.Items.Count > 0)
                e.Graphics.DrawString(comboBox_FieldView.Items[index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Marks every typed character as handled, so the combo box does not act on typing.
        /// </summary>
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void myComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks every key as handled, so the keyboard cannot change the field view.
        /// </summary>
        private void comboBox_FieldView_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void mCB_ResetPts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are CFG2018.StPoint values, and choosing one places the virtual robot at that
            // point's position and rotation at once.
            if (mCB_ResetPts.SelectedItem == null) return;
            CS.NorleFen.Lib.CFG2018.StPoint stp = (CS.NorleFen.Lib.CFG2018.StPoint)mCB_ResetPts.SelectedItem;
            ((BRASAREL_Entity)AllEntities.Virtual_Blue).SetPose(stp.Pos, stp.Rot);
        }

        private void mCB_ResetPts_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys are suppressed, so arrows cannot step through reset points
            // while other keys pass through.
            if (e.KeyCode == Keys.Right
            || e.KeyCode == Keys.Left
            || e.KeyCode == Keys.Up
            || e.KeyCode == Keys.Down)
                e.Handled = true;
        }

        private void mCB_ResetPts_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;
            Brush myBrush = Brushes.LightYellow;
            if (mCB_ResetPts.Items.Count > 0)
                e.Graphics.DrawString(mCB_ResetPts.Items[index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        // 任务选择
        private void ComboBox_Taskes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The task index is stored and sent to the robot as its game ID before the reset. The
            // team name is read back only after the new ID is set.
            ICh_Task_Manager.curTask = ComboBox_Taskes.SelectedIndex;
            AllEntities.Virtual_Blue.SetGameID(ICh_Task_Manager.curTask);
            pB_Blue_Reset_Click(null, null);
            GameInfo.BlueBot.TeamName = AllEntities.Virtual_Blue.GetTeamName();
        }

        private void ComboBox_Taskes_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;
            Brush myBrush = Brushes.LightYellow;
            if (ComboBox_Taskes.Items.Count > 0)
                e.Graphics.DrawString(ComboBox_Taskes.Items[index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void ComboBox_Taskes_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void MoveToNextTask_ForGameCtr()
        {
            GameInfo.BlueBot.Quit = false;
            Math3D.Vector3 pos = new Math3D.Vector3(0, 0, 0), rot = new Math3D.Vector3(0, 0, 0);
            // The pose starts at zero, but the robot is relocated only when GetPose returns true;
            // otherwise it stays where it is.
            if (ICh_Task_Manager.GetPose(ref pos, ref rot)) GameControl.ReLocate(pos, rot, AllEntities.Virtual_Blue);
            GameInfo.BlueBot.bRaceCompleted = false;
            // Clears every milestone's passed flag so the new task scores from scratch.
            foreach (SYS_MileStone mScan in AllEntities.SYS_MileStones) mScan.bPassed = false;
            FieldLoader.ResetCamView();
            AllEntities.Virtual_Blue.ResetTime();
            UpdateButtons();
            // Setting SelectedIndex can raise ComboBox_Taskes_SelectedIndexChanged, which writes
            // the same curTask back and resets the robot. SetGameID then runs again before
            // SetTask.
            ComboBox_Taskes.SelectedIndex = ICh_Task_Manager.curTask;
            AllEntities.Virtual_Blue.SetGameID(ICh_Task_Manager.curTask);
            AllEntities.Virtual_Blue.SetTask();
            // Opens a new modeless task window on every call.
            RunTaskForm frm = new RunTaskForm();
            frm.Show();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, and the base Form
            // disposal always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
