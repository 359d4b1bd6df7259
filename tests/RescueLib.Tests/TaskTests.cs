using System;
using System.Collections.Generic;
using System.IO;
using CS.Base.RobotDesign;
using CS.Math3D;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    /// <summary>
    /// Tests in the same collection run one after another, never in parallel.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class TaskTests
    {
        static ICh_OneStep Step(int id, float cx, float cz, int passOrder, int objType)
        {
            // ActionID 100: one duration unit, wheels stopped, LED off.
            ICh_OneStep s = new ICh_OneStep(id, id, 0, 100, 0, cx, 0, 0.1f, 0.1f, 0);
            s.RgnCtZ = cz;
            s.PassOrder = passOrder;
            s.iObjType = objType;
            return s;
        }

        /// <summary>
        /// Appends one pose to the bot's recent-pose list, which the step checks read.
        /// </summary>
        static void At(DIY_WheelWithArm_RobotEntity bot, float x, float z)
        {
            DIY_WheelWithArm_RobotEntity.RulePos p;
            p.Pos = new Vector3(x, 0, z);
            p.Left_CS_Pos = p.Right_CS_Pos = new Vector3(9, 0, 9);
            bot.curRulePoses.Add(p);
        }

        /// <summary>
        /// spl goes in as the eighth argument, and 10 acts as a wrong speed that restarts a step's
        /// hold count.
        /// </summary>
        static void Check(int times, int spl = 0)
        {
            for (int i = 0; i < times; i++)
                ICh_Task_Manager.CheckAllSteps(0, 0, 0, 0, 0, 0, 0, spl, 0, 0);
        }

        [Fact]
        public void TaskFileLoadsAndStepsPassInOrderForScore()
        {
            DIY_WheelWithArm_RobotEntity bot = new DIY_WheelWithArm_RobotEntity(0, new Vector3(0, 0, 0), new RE_Interface(), false);
            AllEntities.Virtual_Blue = bot;
            BRASAREL_Entity tile = new BRASAREL_Entity();
            tile.Position = new Vector3(0.5f, 0, 0.5f);
            tile.Show_Init();
            AllEntities.Task_Objs[0, 1] = tile;

            ICh_Task task = new ICh_Task { TaskName = "T1", Pos = new Vector3(1, 0, 2) };
            task.TaskSteps.Add(Step(1, 0.5f, 0.5f, 0, 1));
            task.TaskSteps.Add(Step(2, -0.5f, -0.5f, 1, 0));
            // A unique name keeps repeated runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "task" + Guid.NewGuid().ToString("N") + ".xml");
            // The second, empty task is kept for the final check that an empty task never
            // finishes.
            ICh_Task_Manager.Savetask(file, new List<ICh_Task> { task, new ICh_Task() });
            ICh_Task_Manager.LoadTask(file);
            ICh_Task_Manager.curTask = 0;
            Assert.True(ICh_Task_Manager.HasTask());
            Assert.Equal("{(1,1,100);(2,2,100)}", ICh_Task_Manager.MyTaskList[0].TaskString_ICT);
            Vector3 pos = new Vector3(), rot = new Vector3();
            Assert.True(ICh_Task_Manager.GetPose(ref pos, ref rot));
            Assert.Equal(new Vector3(1, 0, 2), pos);

            // In step 1's region the action must be held 17 checks; a wrong speed restarts it.
            At(bot, 0.52f, 0.45f);
            // That is 10 good checks, 1 wrong-speed check that restarts the count, then 16 more,
            // one short of 17.
            Check(10);
            Check(1, 10);
            Check(16);
            Assert.Equal(0, ICh_Task_Manager.GetPassedStepNum());
            Check(1);
            Assert.Equal(1, ICh_Task_Manager.GetPassedStepNum());
            // Each passed step is worth 10, so both steps together give 20.
            Assert.Equal(10, ICh_Task_Manager.GetTaskScore(0));
            // The passed step's blocking tile is hidden.
            Assert.Equal(2000.5f, tile.Position.X);
            Assert.False(ICh_Task_Manager.IsTaskFinished());

            At(bot, -0.45f, -0.55f);
            Check(17);
            Assert.True(ICh_Task_Manager.IsTaskFinished());
            Assert.Equal(20, ICh_Task_Manager.GetTaskScore(0));

            // Only the last 12 poses count; an empty task is never finished.
            for (int i = 0; i < 12; i++)
                At(bot, 0, 0);
            // Restarting clears the passed steps and puts the tile back.
            ICh_Task_Manager.StartTask();
            Assert.Equal(0.5f, tile.Position.X);
            Check(40);
            Assert.Equal(0, ICh_Task_Manager.GetPassedStepNum());
            // Index 1 is the empty task saved alongside T1.
            ICh_Task_Manager.curTask = 1;
            Assert.False(ICh_Task_Manager.IsTaskFinished());
            Assert.Equal(0, ICh_Task_Manager.GetTaskScore(1));
            ICh_Task_Manager.curTask = 0;
        }
    }
}
