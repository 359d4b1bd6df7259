using System.Collections.Generic;
using CS.NorleFen.Lib;
using Xunit;

namespace NorleFenLib.Tests
{
    [Collection("CurrentDirectory")]
    public class TaskTests
    {
        /// <summary>
        /// Each step sits in a region centred at x. PassOrder is the number of steps that must pass
        /// before this one counts.
        /// </summary>
        static ICh_OneStep Step(int id, float x, int order)
        {
            // ActionID 100: hold for 1 unit (39 ticks) with both wheels stopped and LED 0.
            ICh_OneStep s = new ICh_OneStep(id, id, 0, 100, 0, 0, 0, 0.5f, 0.5f, 0);
            s.RgnCtX = x;
            s.PassOrder = order;
            return s;
        }

        /// <summary>
        /// Each tick stands at (x, 0) with both wheels at 0 and the given LED.
        /// </summary>
        static void Hold(float x, int ticks, int led = 0)
        {
            for (int i = 0; i < ticks; i++)
                ICh_Task_Manager.CheckAllSteps(x, 0, 0, 0, 0, led);
        }

        [Fact]
        public void LoadedTaskPassesItsStepsInOrderAndFinishes()
        {
            using (TestEnv env = new TestEnv())
            {
                ICh_Task task = new ICh_Task();
                task.TaskSteps.Add(Step(0, 0, 0));
                task.TaskSteps.Add(Step(1, 2, 1));
                string fn = env.PathOf("DEF.TSK");
                // A save and load round trip, so the steps checked below are the loaded ones.
                ICh_Task_Manager.Savetask(fn, new List<ICh_Task> { task });
                ICh_Task_Manager.LoadTask(fn);
                Assert.Equal(2, ICh_Task_Manager.MyTaskList[0].TaskSteps.Count);

                // Step 1 waits for one passed step; step 0 needs 37 ticks in its region.
                Hold(2, 60);
                Assert.Equal(0, ICh_Task_Manager.GetPassedStepNum());
                Hold(0, 36);
                Assert.Equal(0, ICh_Task_Manager.GetPassedStepNum());
                Hold(0, 1);
                Assert.Equal(1, ICh_Task_Manager.GetPassedStepNum());
                Assert.False(ICh_Task_Manager.IsTaskFinished());

                // A wrong LED restarts the hold.
                Hold(2, 30);
                // One tick with LED 1 restarts the hold. After it, 30 ticks are short, and 30 + 7
                // = 37 reach it.
                Hold(2, 1, 1);
                Hold(2, 30);
                Assert.False(ICh_Task_Manager.IsTaskFinished());
                Hold(2, 7);
                Assert.True(ICh_Task_Manager.IsTaskFinished());
            }
        }
    }
}
