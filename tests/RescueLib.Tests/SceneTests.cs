extern alias Engine;
extern alias Host;
using System;
using CS.Base.Doc;
using CS.Rescue.Lib;
using Xunit;
using GameObject = Engine::UnityEngine.GameObject;
using HingeJoint = Engine::UnityEngine.HingeJoint;
using Player = Engine::UnityEngine.Player;
using PlayerPrefs = Engine::UnityEngine.PlayerPrefs;
using SimHost = Host::SimHost;
using V3 = CS.Math3D.Vector3;

namespace RescueLib.Tests
{
    /// <summary>
    /// The Rescue entities' messages arriving in the host example's simulator scene, both ends of
    /// the link in this process.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class SceneTests
    {
        /// <summary>
        /// Advances the engine in steps of 0.05 s, at most 100 of them (5 s of scene time), then
        /// fails if the condition still does not hold.
        /// </summary>
        static void RunUntil(Func<bool> cond)
        {
            for (int i = 0; i < 100 && !cond(); i++)
                Player.RunFor(0.05f);
            Assert.True(cond(), "not reached in the scene");
        }

        [Fact]
        public void RescueEntitiesAppearMoveAndDriveInTheSimulatorScene()
        {
            // A fresh temp file keeps saved preferences, such as a camera pose, from carrying over
            // between runs.
            PlayerPrefs.FilePath = System.IO.Path.GetTempFileName();
            SimHost.BuildSimulatorScene();
            Player.Begin();
            // Handlers left by earlier tests are dropped before the message manager starts.
            MSG_Manager.ClearMsgHandlers();
            MSG_Manager.Start();
            try
            {
                RE_GEM gem = new RE_GEM(new V3(0.5f, 0.25f, 0.75f), new V3(0, 0, 0), GemType.Red, "CS.C\\RSC\\Map\\GEM\\Gem_Red.obj");
                string name = "Gem_Red-" + gem.EntityID;
                RunUntil(() => GameObject.Find(name) != null);
                GameObject g = GameObject.Find(name);
                // Scene coordinates are the entity's scaled by 10 with x mirrored: x 0.5 gives -5
                // and z 0.75 gives 7.5. After SetPose, 0.25 gives -2.5 and -0.5 gives -5.
                Assert.Equal(-5f, g.transform.position.x);
                Assert.Equal(7.5f, g.transform.position.z);

                gem.SetPose(new V3(0.25f, 0.25f, -0.5f));
                RunUntil(() => g.transform.position.x == -2.5f);
                Assert.Equal(-5f, g.transform.position.z);

                // The main camera: overhead view of world A (no saved pose: above the field).
                AllEntities.Field1 = null;
                ViewUpdateEntity view = new ViewUpdateEntity();
                view.UpdateCameraView();
                GameObject cam = GameObject.Find("Main Camera");
                RunUntil(() => Math.Abs(cam.transform.position.y - 36f) < 0.01f);
                Assert.Equal(-21.6f, cam.transform.position.z, 3);

                // The blue robot: wheel command in, pose echo and robot state back.
                DIY_WheelWithArm_RobotEntity bot = EntityLinkTests.NewBlueBot();
                bot.SetSpeed(40, -40);
                GameObject blue = GameObject.Find("BlueBot");
                // A wheel speed of 40 shows up as a hinge motor target velocity of 160.
                RunUntil(() => blue.transform.Find("LeftWheel").GetComponent<HingeJoint>().motor.targetVelocity == 160f);
                RunUntil(() => bot.MySensors.FB_LSpeed == 40 && bot.MySensors.U3D_SimuTime > 0);
                Assert.Equal(-40, bot.MySensors.FB_RSpeed);
                Assert.True(bot.curRulePoses.posIdx >= 0);
                // The reverse mapping: the bot's X is the scene x divided by -10.
                Assert.Equal(-blue.transform.position.x / 10, bot.Position.X, 3);
            }
            finally
            {
                // Messaging closes before the player quits and resets, so the next test in the
                // collection starts from an empty scene.
                MSG_Manager.Close();
                Player.Quit();
                Player.Reset();
            }
        }
    }
}
