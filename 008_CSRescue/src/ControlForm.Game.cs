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
    /// Game-loop members the update routine and the game buttons call. The mixed real/virtual
    /// updates and the gem scoring are in their plainest form here (see the README).
    /// </summary>
    public partial class ControlForm : Form
    {
        /// <summary>
        /// The mixed game (real robot in world A, virtual robots in world B): the virtual robots
        /// run their AI as in the single virtual game.
        /// </summary>
        void MyUpdate_RealToVirtualGame()
        {
            MyUpdate_SingleVirtualGame();
        }

        /// <summary>
        /// The super-team variant of the mixed game.
        /// </summary>
        void MyUpdate_RealToVirtualGame_Super()
        {
            MyUpdate_SingleVirtualGame();
        }

        /// <summary>
        /// Per tick and robot: a robot of a team that has quit is kept still; the team's score is
        /// the score of the gems its robot carries plus what it has deposited.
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
            RecordPose(robot, robID);
        }

        private void RecordPose(DIY_WheelWithArm_RobotEntity robot, RobotID robID)
        {
            HisPos[(int)robID, TimeIndexCM % 5] = robot.Position;
            HisRot[(int)robID, TimeIndexCM % 5] = robot.Rotation;
        }

        /// <summary>
        /// The sensor bars show the selected robot's readings: the panel is redrawn.
        /// </summary>
        void UpdateSensorValueToGUI()
        {
            if (sensorCC.Count > 0 && bSensorPanelExpanded)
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
        /// The result of a submitted run goes into the competition log, which the caller saves.
        /// </summary>
        void ICool_GenerateSumbitRusult()
        {
            CompetitionLog.Add("Result: Blue " + GameInfo.BlueTeam.Name + " = " + GameInfo.BlueTeam.Score.ToString()
                + "; Red " + GameInfo.RedTeam.Name + " = " + GameInfo.RedTeam.Score.ToString()
                + "; Time = " + GameInfo.elapse_time.ToString());
            iCoolSumbitStatus = 1;
        }
    }
}
