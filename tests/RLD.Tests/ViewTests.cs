using System;
using BRASAREL.MSG;
using UnityEngine;
using Xunit;

public class ViewTests
{
    public ViewTests() { World.Start(); }

    static Vector3 V3(byte[] p, int i) { return MSG_Manager.ReadVector3D(p, ref i); }

    [Fact]
    public void CameraViewsFollowRobotsAndReportLookAt()
    {
        Transform cam = World.Go("Main Camera").transform;
        World.Peer.Send(1000, 101, new Vector3(0f, 20f, -20f), Vector3.zero);
        Assert.Equal(new Vector3(0f, 20f, -20f), cam.position);
        // Looking at the origin from (0, 20, -20), the reported point lies one unit along the view
        // in the link's tenth scale: (0, 2, -2) + (0, -0.7071, 0.7071).
        Vector3 look = V3(World.Peer.Last(1000, 102), 0);
        Assert.Equal(0f, look.x, 3);
        Assert.Equal(2f - 0.7071f, look.y, 3);
        Assert.Equal(-2f + 0.7071f, look.z, 3);

        // Main camera on the blue robot's top camera, then back to its own pose.
        World.Peer.Send(168, 4, 6000, 2, true, 1f, Vector3.one, Vector3.zero, Vector3.zero, 0.5f);
        // Entity 6000 as the main view puts the camera on the robot's top camera.
        Assert.Equal(World.Go("BlueBot").transform.Find("TopCam(Cam)").position, cam.position);
        World.Peer.Send(168, 4, 1000, 2, true, 1f, Vector3.one, Vector3.zero, Vector3.zero, 0.5f);
        // Switching back to 1000 restores the pose set by code 101.
        Assert.Equal(new Vector3(0f, 20f, -20f), cam.position);

        Player.KeyDown(KeyCode.LeftControl);
        Player.KeyDown(KeyCode.H);
        // Ctrl+H sends the value 8 as message 8 from source 1000.
        Assert.Equal(8, BitConverter.ToInt32(World.Peer.Last(1000, 8), 0));
        Player.KeyUp(KeyCode.LeftControl);
        Player.KeyUp(KeyCode.H);
    }

    [Fact]
    public void WaypointBadgeShowsForASecondAndTheFinalPlaysParticles()
    {
        BRASAREL_WayPointEffect wpe = World.Go("BlueBot").transform.Find("WayPointEffect").GetComponent<BRASAREL_WayPointEffect>();
        Texture2D[] badges = Peer.Field<Texture2D[]>(wpe, "txtWPs");
        World.Peer.Send(168, 141, 5);
        Assert.Contains(badges[5], GUI.Textures);
        // The badge lasts about a second, so 1.2 s scaled by the time scale is past it.
        Player.RunFor(1.2f * Time.timeScale);
        Assert.DoesNotContain(badges[5], GUI.Textures);
        World.Peer.Send(168, 141, 1300);
        // 1300 selects badge 30 and also starts the finish particles.
        Assert.Contains(badges[30], GUI.Textures);
        Assert.True(wpe.transform.Find("PS_Final").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void RscFieldTakesBackgroundAndColouredCubes()
    {
        World.Peer.Send(6020, 2, true, Vector3.zero, new Vector4(0f, 0f, 0f, 1f), "RSC_Map2", "exp", 2,
            new Vector3(1f, 0f, 0f), new Vector3(0.1f, 0.1f, 0.1f), new Vector4(1f, 0f, 0f, 1f),
            new Vector3(2f, 0f, 0f), new Vector3(0.2f, 0.1f, 0.1f), new Vector4(0f, 0f, 1f, 1f));
        Transform field = World.Go("RSC_Field_W1").transform;
        Assert.Equal("RSC_Map2", field.Find("RSC_BG").GetComponent<Renderer>().sharedMaterial.name);
        // The template cube stays hidden, and numbered copies carry the data.
        Assert.False(field.Find("RSC_Cube").gameObject.activeSelf);
        Transform cube1 = field.Find("RSC_Cube1");
        Assert.Equal(new Vector3(2f, 0f, 0f), cube1.localPosition);
        // Local scale is ten times the message, so (0.2, 0.1, 0.1) gives (2, 1, 1). Position is
        // used as sent.
        Assert.Equal(new Vector3(2f, 1f, 1f), cube1.localScale);
        Assert.Equal(new Color(0f, 0f, 1f, 1f), cube1.GetComponent<Renderer>().sharedMaterial.color);

        World.Peer.Send(6020, 2, true, Vector3.zero, new Vector4(0f, 0f, 0f, 1f), "RSC_Map2", "exp", 0);
        // With zero cubes, only the background and the template remain.
        Assert.Equal(2, field.childCount);
    }

    [Fact]
    public void ActionPreviewBotPictureAndCamera()
    {
        World.Peer.Send(4000, 130, false, 30, 50, 2, false);
        GameObject apBot = World.Go("AP_Bot");
        // The right wheel gets four times 50, which is 200.
        Assert.Equal(200f, apBot.transform.Find("RightWheel").GetComponent<HingeJoint>().motor.targetVelocity);
        Assert.Equal(2, Peer.Field<int>(apBot.transform.Find("BackLED").GetComponent<BRASAREL_LEDColor>(), "State"));
        World.Peer.Send(4000, 130, true, 0, 0, 0, false);
        Assert.Equal(new Vector3(0f, 0f, 1.44f), apBot.transform.localPosition);

        World.Peer.Send(4010, 110, (short)LanguageType.CHINESE, (short)PictureIndex.SOLUTION);
        Assert.Equal("CN_F1S", World.Go("AP_Pic").GetComponent<Renderer>().sharedMaterial.name);

        byte[] jpg = World.Peer.Last(4020, 120);
        // D8 as the second byte marks the preview camera frame as JPEG.
        Assert.Equal(0xD8, jpg[1]);
    }
}
