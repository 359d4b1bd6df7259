using System;
using System.IO.MemoryMappedFiles;
using BRASAREL.MSG;
using UnityEngine;
using Xunit;

public class RobotTests
{
    const int RobotCmd = (int)MSG_ID_Def.MSG_ID_RobotCmd, RobState = (int)MSG_ID_Def.MSG_ID_RobState;
    readonly GameObject bot;

    public RobotTests()
    {
        World.Start();
        bot = World.Go("BlueBot");
    }

    /// <summary>
    /// l and r are the wheel speeds and led is the LED state. The other fields are sent as given.
    /// </summary>
    static void Command(int l, int r, short led, MSG_AppID app)
    {
        World.Peer.Send(6000, RobotCmd, l, r, led, (short)0, (int)app, false);
    }

    [Fact]
    public void RobotCommandDrivesWheelsAndComesBackInTheStateMessage()
    {
        Command(40, -40, 1, MSG_AppID.KS2);
        // The wheel target velocity is four times the command, so 40 gives 160 and -40 gives -160.
        Assert.Equal(160f, bot.transform.Find("LeftWheel").GetComponent<HingeJoint>().motor.targetVelocity);
        Assert.Equal(-160f, bot.transform.Find("RightWheel").GetComponent<HingeJoint>().motor.targetVelocity);
        byte[] state = World.Peer.Last(6000, RobState);
        // Offsets used here: colour block at 4 (13 bytes), ultrasonic at 23, wheels at 29 and 33,
        // LED at 37, laser count at 73 and ranges from 77. The ranges end at 77 + 180 = 257, the
        // full length.
        Assert.Equal(257, state.Length);
        Assert.Equal(40, BitConverter.ToInt32(state, 29));
        Assert.Equal(-40, BitConverter.ToInt32(state, 33));
        Assert.Equal(1, BitConverter.ToInt16(state, 37));
        // No obstacle in range: ultrasonic readings are the 25.5 maximum.
        Assert.Equal(255, BitConverter.ToInt16(state, 23));

        // The robot console's channel: sensor block out (1001), wheel command in (2001).
        using (MemoryMappedViewAccessor v = MemoryMappedFile.CreateOrOpen("VRBotMMF_Blue", 9 * 128 * 1024 + 128 * 1024).CreateViewAccessor())
        {
            int slot = 0;
            // The map holds eight 128 KiB slots, each headed by a counter. The newest message is
            // in the slot with the largest counter.
            for (int i = 1; i < 8; i++) { if (v.ReadInt32(i * 128 * 1024) > v.ReadInt32(slot * 128 * 1024)) slot = i; }
            Assert.Equal(6000, v.ReadInt32(slot * 128 * 1024 + 4));
            Assert.Equal(1001, v.ReadInt32(slot * 128 * 1024 + 8));
            Assert.Equal(255, v.ReadInt32(slot * 128 * 1024 + 16 + 13));
            // The command area starts at 8 × 128 KiB + 3 × 16 KiB = 1,097,728 bytes.
            int cmd = 8 * 128 * 1024 + 3 * 16 * 1024;
            foreach (int x in new[] { 3, 6000, 2001, 20, 30, 0 }) { v.Write(cmd, x); cmd += 4; }
        }
        Player.RunFor(0.2f);
        // The left speed of 20 written into the map comes back in the next state message.
        Assert.Equal(20, BitConverter.ToInt32(World.Peer.Last(6000, RobState), 29));
        // The wheels are stopped so that the robot is left at rest.
        Command(0, 0, 0, MSG_AppID.KS2);
    }

    [Fact]
    public void RobotCameraJpegGoesOutForTopCameraEditionsAndOnScreenOnRequest()
    {
        Command(0, 0, 0, MSG_AppID.RSU);
        byte[] jpg = World.Peer.Last(6000, (int)MSG_ID_Def.MSG_ID_Img);
        // FF D8 is the JPEG start marker.
        Assert.Equal(0xFF, jpg[0]);
        Assert.Equal(0xD8, jpg[1]);
        Command(0, 0, 0, MSG_AppID.KS2);
        World.Peer.Receive(6000, RobState);
        // With KS2, no image follows the state message.
        Assert.Empty(World.Peer.Receive(6000, (int)MSG_ID_Def.MSG_ID_Img));

        // The front-camera view on screen, switched by the robot parameters.
        Cam_JPG cam = bot.transform.Find("TopCam(Cam)").GetComponent<Cam_JPG>();
        World.Peer.Send(6000, (int)MSG_ID_Def.MSG_ID_BotParaType, false, 0.4f, 0.9f, 0.3f, 0.02f, true, 0.7f, 0.7f, 0.3f, 0.3f);
        Assert.Contains(Peer.Field<Texture2D>(cam, "CamImg"), GUI.Textures);
        World.Peer.Send(6000, (int)MSG_ID_Def.MSG_ID_BotParaType, false, 0.4f, 0.9f, 0.3f, 0.02f, false, 0.7f, 0.7f, 0.3f, 0.3f);
        Assert.DoesNotContain(Peer.Field<Texture2D>(cam, "CamImg"), GUI.Textures);
    }

    [Fact]
    public void ColourAndIrSensorsReadTheSensorCamera()
    {
        Camera cs = bot.transform.Find("ColorSensor(Cam)").GetComponent<Camera>();
        cs.backgroundColor = new Color(1f, 1f, 0f);
        byte[] state = World.Peer.Last(6000, RobState);
        // A yellow background gives 1 in the first seven bytes and 255, 255, 0 in each of the two
        // colour triples.
        Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 1, 1, 255, 255, 0, 255, 255, 0 }, Slice(state, 4, 13));
        cs.backgroundColor = Color.black;
        state = World.Peer.Last(6000, RobState);
        // Black reads as all zeros.
        Assert.Equal(new byte[13], Slice(state, 4, 13));
    }

    [Fact]
    public void ColourSensorReadsWithoutASunAndRestoresTheAmbientLight()
    {
        GameObject go = new GameObject("CS_NoSun");
        Camera cam = go.AddComponent<Camera>();
        // This scene has no sun. The reading must still work and leave the ambient light as it
        // found it.
        cam.targetTexture = new RenderTexture(145, 135, 24);
        Cam_CS cs = go.AddComponent<Cam_CS>();
        cs.curCamera = cam;
        Player.Frame(1f / 60f);
        Color ambient = RenderSettings.ambientLight;
        cs.Get_CS_Reading(0);
        Assert.Equal(ambient, RenderSettings.ambientLight);
        UnityEngine.Object.Destroy(go);
    }

    [Fact]
    public void LaserScannerShowsItsLinesAndReportsRanges()
    {
        World.Peer.Send(6000, (int)MSG_ID_Def.MSG_ID_BotParaType, true, 0.4f, 0.9f, 0.3f, 0.02f, false, 0.7f, 0.7f, 0.3f, 0.3f);
        int i = 0;
        Assert.True(MSG_Manager.ReadBool(World.Peer.Last(6000, (int)MSG_ID_Def.MSG_ID_BotPara), ref i));
        Assert.Contains("Laser Scanner", GUI.Labels);
        Assert.True(World.Go("BlueBot-LaserData").transform.Find("Line").GetComponent<LineRenderer>().enabled);
        byte[] state = World.Peer.Last(6000, RobState);
        Assert.Equal(180, BitConverter.ToInt32(state, 73));
        // With no obstacle in range, all 180 ranges read 255.
        Assert.All(Slice(state, 77, 180), b => Assert.Equal(255, b));
        World.Peer.Send(6000, (int)MSG_ID_Def.MSG_ID_BotParaType, false, 0.4f, 0.9f, 0.3f, 0.02f, false, 0.7f, 0.7f, 0.3f, 0.3f);
        Assert.DoesNotContain("Laser Scanner", GUI.Labels);
    }

    [Fact]
    public void LedBlinksInStateOneAndStaysOnInStateTwo()
    {
        Renderer led = bot.transform.Find("BackLED").GetComponent<Renderer>();
        Command(0, 0, 1, MSG_AppID.KS2);
        var seen = new System.Collections.Generic.HashSet<Color>();
        // 32 frames at 60 fps is about half a second, which is enough to see both blink colours.
        for (int f = 0; f < 32; f++) { Player.Frame(1f / 60f); seen.Add(led.material.color); }
        Assert.Equal(2, seen.Count);
        Command(0, 0, 2, MSG_AppID.KS2);
        // Half a second passes after the change before state 2 is sampled.
        Player.RunFor(0.5f);
        seen.Clear();
        for (int f = 0; f < 32; f++) { Player.Frame(1f / 60f); seen.Add(led.material.color); }
        Assert.Equal(new[] { Color.red }, seen);
        Command(0, 0, 0, MSG_AppID.KS2);
    }

    static byte[] Slice(byte[] a, int start, int n)
    {
        byte[] s = new byte[n];
        Array.Copy(a, start, s, 0, n);
        return s;
    }
}
