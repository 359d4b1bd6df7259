using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Game-loop members the update routine and the game buttons call: the mixed real/virtual
    /// game, gem pickup and deposit scoring with the super gems, the sensor bars, sounds and the
    /// result of a run.
    /// </summary>
    public partial class ControlForm : Form
    {
        /// <summary>
        /// A robot carries at most this many gems.
        /// </summary>
        const int MaxLoadGems = 6;
        /// <summary>
        /// A gem is within reach when the robot's centre is this close to it (m).
        /// </summary>
        const float GemReach = 0.12f;
        /// <summary>
        /// Seconds a robot must stand still with its LED on to pick up or deposit.
        /// </summary>
        const float HoldTime = 3;
        /// <summary>
        /// Game time at which each robot (by RobotID) began its present pickup or deposit.
        /// </summary>
        float[] HoldStart = new float[2];
        int[] HoldLED = new int[2];

        /// <summary>
        /// The mixed game (started in world B): each team's real robot plays in the real field
        /// until it reports a teleport or the real-field time is over; then the real robot stops
        /// and the team's virtual robot is placed at the teleport slot of world B and runs its AI
        /// to the end of the game.
        /// </summary>
        void MyUpdate_RealToVirtualGame()
        {
            int totalduration = GameInfo.CompetitionDuration_VR + GameInfo.CompetitionDuration_CS;
            if (GameInfo.game_state != GameState.Playing3)
                return;
            if (GameInfo.elapse_time >= totalduration * 60)
            {
                StopRobot_and_EndGame(true);
                return;
            }
            RealToVirtual_Team(GameInfo.BlueTeam, AllEntities.Real_Blue, AllEntities.Virtual_Blue, RobotID.A);
            RealToVirtual_Team(GameInfo.RedTeam, AllEntities.Real_Red, AllEntities.Virtual_Red, RobotID.B);
        }

        void RealToVirtual_Team(GameTeam team, WheelBot_Real real, DIY_WheelWithArm_RobotEntity bot, RobotID robID)
        {
            GameRobot rob = team.RobA;
            if (!rob.bTeleported)
            {
                bot.SetSpeed(0, 0, true);
                rob.bInGame = false;
                if (team.bQuit)
                    return;
                int slot = real == null ? 0 : real.GetTeleport();
                bool bByRobot = slot > 0 && slot < 4;
                if (!bByRobot && GameInfo.elapse_time <= GameInfo.CompetitionDuration_CS * 60)
                    return;
                if (real != null) real.Stop();
                rob.bTeleported = true;
                rob.Time_AtTeleport = GameInfo.elapse_time;
                string name = robID == RobotID.A ? "Blue" : "Red";
                if (bByRobot)
                {
                    team.Score += 100; //Teleport Bonus
                    AddSBInfo(robID, RscSYS.Get("Teleported", "穿越"), name + " Teleports");
                    PlaySound("Teleport.wav");
                }
                FieldDesigner pf = AllEntities.Field2;
                Vector4 t = robID == RobotID.A ? pf.field_info.TeleportBlue[bByRobot ? slot : 0] : pf.field_info.TeleportRed[bByRobot ? slot : 0];
                Vector3 gpt = pf.FindNearestPoint_ForPlacing(new Vector3(t.X, t.Y, t.Z), GetOppoRobotPos(robID, GetGemPoses()));
                bot.SetPose(new Vector3(gpt.X + pf.Position.X, 0.022f, gpt.Z + pf.Position.Z), new Vector3(0, t.W, 0));
                bot.ResetRobot_ForTeleport();
                return;
            }
            if (rob.PenaltyTime > 0 || team.bQuit)
            {
                bot.SetSpeed(0, 0, true);
                rob.bInGame = false;
                return;
            }
            bot.ExeAI(CSF.bAssessment ? ICh_Task_Manager.curTask : 1);
            rob.bInGame = true;
        }

        /// <summary>
        /// The super-team game: the real robots play in the real field for the whole game while
        /// both virtual robots run their AI in world B (the teams' robots exchange their AI
        /// states, SetUpdateOppoSMS); a team that quits or is penalised has its real robot stopped.
        /// </summary>
        void MyUpdate_RealToVirtualGame_Super()
        {
            MyUpdate_SingleVirtualGame();
        }

        /// <summary>
        /// Per tick and robot in play (the scoring rules of GameInfo, the areas of the current
        /// field): standing still with LED 1 for three seconds next to a gem picks it up (its
        /// score counts at once; six at most; a super gem clears the AI's super-gem notice);
        /// standing still with LED 2 in a collection box for three seconds deposits the load
        /// (its score counts again) and a complete red-cyan-black set earns a super gem (world 1:
        /// its reward at once; world 2: the super gem is placed on the field); a trap loses the
        /// load and its score. A robot of a team that has quit is kept still.
        /// </summary>
        void RobotGameInfoUpdate(DIY_WheelWithArm_RobotEntity robot, ref int score, GameRobot rob, RobotID robID, bool bQuit)
        {
            if (robot == null)
                return;
            if (bQuit)
            {
                robot.SetSpeed(0, 0, true);
                rob.bInGame = false;
                return;
            }
            FieldDesigner fld = AllEntities.CurField;
            if (!rob.bInGame || IsOutOfField(robot, fld))
                return;
            int id = (int)robID;
            string name = robID == RobotID.A ? "Blue" : "Red";
            float fx = robot.Position.X - fld.Position.X;
            float fz = robot.Position.Z - fld.Position.Z;
            rob.bInSwampland = fld.IsInSwampLand(fx, fz);

            if (fld.IsInTrap(fx, fz))
            {
                if (rob.GetTotalGemNum() > 0)
                {
                    int lost = rob.GetTotalGemScore();
                    score -= lost;
                    rob.ClearLoadGems();
                    AddSBInfo(robID, RscSYS.Get("Trapped  -", "陷阱  -") + lost.ToString(), name + " trapped, lost " + lost.ToString());
                }
                rob.bUnloadingGem = false;
                HoldLED[id] = 0;
                return;
            }

            int led = robot.MySensors.FB_LED;
            bool bStill = robot.MySensors.FB_LSpeed == 0 && robot.MySensors.FB_RSpeed == 0;
            bool bInBox = fld.IsInObjectBox(fx, fz) == CS.Rescue.Map.FieldObjectType.ObjectBox
                || fld.IsInObjectBox_Red(fx, fz) == CS.Rescue.Map.FieldObjectType.ObjectBox;
            AIGemInfo gem = (led == 1 && rob.GetTotalGemNum() < MaxLoadGems) ? FindGemInReach(robot, fld) : null;
            bool bDeposit = led == 2 && bInBox && rob.GetTotalGemNum() > 0;
            if (!bStill || (gem == null && !bDeposit))
            {
                if (rob.bUnloadingGem)
                {
                    AddSBInfo(robID, RscSYS.Get("Deposited unsuccessfully", "卸载失败"), name + " team deposited unsuccessfully");
                }
                rob.bUnloadingGem = false;
                HoldLED[id] = 0;
                return;
            }
            if (HoldLED[id] != led)
            {
                HoldLED[id] = led;
                HoldStart[id] = GameInfo.elapse_time;
                rob.bUnloadingGem = bDeposit;
                return;
            }
            if (GameInfo.elapse_time - HoldStart[id] < HoldTime)
                return;
            HoldLED[id] = 0;

            if (gem != null)
            {
                gem.gem.SetPose(new Vector3(1000, 1, 1000));
                rob.LoadOneGem(gem.score, gem.type);
                rob.PreFoundGemName = gem.gem.Name;
                score += gem.score;
                AddSBInfo(robID, gem.type.ToString() + "  +" + gem.score.ToString(), name + " collected " + gem.gem.Name + ", Score = " + score.ToString());
                if (gem.type >= GemType.SuperBlue)
                {
                    ClearSuperGemInfo(robot);
                }
                return;
            }

            rob.bUnloadingGem = false;
            int value = rob.GetTotalGemScore();
            score += value;
            string seq;
            LoadGem super = rob.GetSuperGem(robID, out seq);
            rob.ClearLoadGems();
            AddSBInfo(robID, RscSYS.Get("Deposited  +", "卸载  +") + value.ToString(), name + " deposited, Score = " + score.ToString());
            if (super.type == GemType.None)
                return;
            if (super.reward > 0)
            {
                score += super.reward;
                AddSBInfo(robID, seq + "  +" + super.reward.ToString(), name + " set " + seq + " rewarded " + super.reward.ToString());
            }
            else
            {
                PlaceSuperGem(super.type);
                AddSBInfo(robID, RscSYS.Get("Super gem ", "超级宝石 ") + seq, name + " set " + seq + " makes " + super.type.ToString());
            }
        }

        /// <summary>
        /// The nearest gem lying on the field within the robot's reach, or null.
        /// </summary>
        AIGemInfo FindGemInReach(DIY_WheelWithArm_RobotEntity robot, FieldDesigner fld)
        {
            AIGemInfo found = null;
            float best = GemReach * GemReach;
            foreach (AIGemInfo g in All_AIGems)
            {
                if (g.gem == null || g.gem.Position.X > 900)
                    continue;
                float dx = g.gem.Position.X - robot.Position.X;
                float dz = g.gem.Position.Z - robot.Position.Z;
                if (dx * dx + dz * dz <= best)
                {
                    best = dx * dx + dz * dz;
                    found = g;
                }
            }
            return found;
        }

        /// <summary>
        /// The sensor bars show the selected virtual robot's readings in bar order: the gems it
        /// carries (cyan, red, black), the left and right colour sensors (R, G, B), the hue of
        /// each colour sensor, and its position on the current field (cm); then the panel is
        /// redrawn.
        /// </summary>
        void UpdateSensorValueToGUI()
        {
            if (sensorCC.Count < 13)
                return;
            DIY_WheelWithArm_RobotEntity bot = AllEntities.SelectedRobot as DIY_WheelWithArm_RobotEntity;
            int[] v = new int[13];
            if (bot != null)
            {
                GameRobot rob = bot == AllEntities.Virtual_Red ? GameInfo.RedTeam.RobA : GameInfo.BlueTeam.RobA;
                for (int i = 0; i < rob.GetTotalGemNum(); i++)
                {
                    GemType t = rob.GetGemType(i);
                    if (t == GemType.Green) v[0]++;
                    else if (t == GemType.Red) v[1]++;
                    else if (t == GemType.Black) v[2]++;
                }
                DIY_WheelWithArm_RobotEntity.Sensors s = bot.MySensors;
                v[(int)SensorCC_Index.LED1_R] = s.CSL_R; v[(int)SensorCC_Index.LED1_G] = s.CSL_G; v[(int)SensorCC_Index.LED1_B] = s.CSL_B;
                v[(int)SensorCC_Index.LED2_R] = s.CSR_R; v[(int)SensorCC_Index.LED2_G] = s.CSR_G; v[(int)SensorCC_Index.LED2_B] = s.CSR_B;
                v[9] = (int)System.Drawing.Color.FromArgb(s.CSL_R & 255, s.CSL_G & 255, s.CSL_B & 255).GetHue();
                v[10] = (int)System.Drawing.Color.FromArgb(s.CSR_R & 255, s.CSR_G & 255, s.CSR_B & 255).GetHue();
                FieldDesigner f = AllEntities.CurField;
                if (f != null)
                {
                    v[11] = (int)((f.field_info.Dimension.X / 2 + f.Position.X - bot.Position.X) * 100);
                    v[12] = (int)((bot.Position.Z - f.Position.Z + f.field_info.Dimension.Y / 2) * 100);
                }
            }
            bool bChanged = false;
            for (int i = 0; i < 13; i++)
            {
                if (sensorCC[i].Value != v[i])
                {
                    sensorCC[i].Value = v[i];
                    bChanged = true;
                }
            }
            if (bChanged && bSensorPanelExpanded)
            {
                pB_Sensors.Invalidate();
            }
        }

        /// <summary>
        /// Plays a sound file from the working folder, if it is there.
        /// </summary>
        void PlaySound(string wav)
        {
            try
            {
                if (File.Exists(wav))
                {
                    new System.Media.SoundPlayer(wav).Play();
                }
            }
            catch { }
        }

        /// <summary>
        /// Positions of the gems lying on the field (parked gems, X above 900, are left out).
        /// </summary>
        List<Vector3> GetGemPoses()
        {
            List<Vector3> poses = new List<Vector3>();
            foreach (AIGemInfo g in All_AIGems)
            {
                if (g.gem != null && g.gem.Position.X < 900)
                {
                    poses.Add(g.gem.Position);
                }
            }
            return poses;
        }

        /// <summary>
        /// True when the robot stands outside the field (1 cm slack past its edge).
        /// </summary>
        bool IsOutOfField(DIY_WheelWithArm_RobotEntity robot, FieldDesigner field)
        {
            if (robot == null || field == null)
                return true;
            return field.IsOutField_NoFrame(robot.Position.X - field.Position.X, robot.Position.Z - field.Position.Z);
        }

        /// <summary>
        /// The result of a run: teams, AIs, scores (and the task scores in an assessment) go into
        /// the competition log, which the caller saves, and into Result.txt in the user folder;
        /// an open AI debug window shows it too.
        /// </summary>
        void ICool_GenerateSumbitRusult()
        {
            string res = "Result (" + RscSYS.curPltfm.Name + ", " + RscSYS.GetDeafault_MapID() + ", Time = " + ((int)GameInfo.elapse_time).ToString() + " s)\r\n"
                + "Blue: " + GameInfo.BlueTeam.Name + " (" + GameInfo.BlueTeam.RobA.AIFile + ") Score = " + GameInfo.BlueTeam.Score.ToString() + "\r\n";
            if (!CSF.bICooL)
                res += "Red: " + GameInfo.RedTeam.Name + " (" + GameInfo.RedTeam.RobA.AIFile + ") Score = " + GameInfo.RedTeam.Score.ToString() + "\r\n";
            if (CSF.bAssessment)
                res += "Tasks: " + string.Join(", ", Task_Score) + "\r\n";
            CompetitionLog.Add(res);
            iCoolSumbitStatus = 1;
            try
            {
                File.WriteAllText(CSF.Get(CSFolder.CSRS_User) + "Result.txt", res);
            }
            catch (Exception ex)
            {
                CompetitionLog.Add("Result not saved: " + ex.Message);
                iCoolSumbitStatus = -1;
            }
            if (RobotDebugForm.IsHandleCreated && !RobotDebugForm.IsDisposed)
            {
                RobotDebugForm.ShowResult(res);
            }
        }
    }
}
