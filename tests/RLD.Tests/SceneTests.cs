using UnityEngine;
using Xunit;

public class SceneTests
{
    public SceneTests() { World.Start(); }

    [Fact]
    public void MapParametersSetSunQualityAmbientAndGround()
    {
        World.Peer.Send(168, 4, 1000, 2, true, 0.7f, new Vector3(1f, 0.5f, 0.25f), new Vector3(50f, 30f, 0f), new Vector3(0.1f, 0.2f, 0.3f), 0.5f);
        Light sun = World.Go("Sun").GetComponent<Light>();
        // Quality 2 in the message shows up as quality level 3.
        Assert.Equal(0.7f, sun.intensity);
        Assert.Equal(new Color(1f, 0.5f, 0.25f), sun.color);
        Assert.Equal(LightShadows.Hard, sun.shadows);
        Assert.Equal(3, QualitySettings.level);
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f), RenderSettings.ambientLight);
        // Euler angles are compared to three decimals because the rotation is stored as a
        // quaternion.
        Assert.Equal(50f, sun.transform.rotation.eulerAngles.x, 3);
        Assert.Equal(30f, sun.transform.rotation.eulerAngles.y, 3);

        // The ground material comes from the bundle the first created entity loads.
        World.Peer.Send(7101, 1, false, Vector3.zero, new Vector4(0f, 0f, 0f, 1f), "Cone", "exp");
        World.Peer.Send(168, 5, "Grass");
        // The material named in the message must exist in the bundle the Cone loaded.
        Assert.Equal("Grass", World.Go("GreenGround").GetComponent<Renderer>().sharedMaterial.name);
        // Unload so that the Cone does not carry over.
        World.Peer.Send(168, 3);
    }

    [Fact]
    public void StatusBarLanguageAndInfoBanner()
    {
        World.Peer.Send(168, 6, false);
        Assert.DoesNotContain(GUI.Labels, l => l.Contains("Quality Level:"));
        World.Peer.Send(168, 6, true);
        Assert.Contains(GUI.Labels, l => l.Contains("Quality Level:"));
        World.Peer.Send(168, 150, 1);
        // Language 1 switches the status labels to Chinese, and 0 switches them back.
        Assert.Contains(GUI.Labels, l => l.Contains("渲染质量:"));
        World.Peer.Send(168, 150, 0);

        World.Peer.Send(5, 9, "Blue team ready");
        Assert.Contains("Blue team ready", GUI.Labels);
        // The banner is gone within 3.5 s scaled by the time scale.
        Player.RunFor(3.5f * Time.timeScale);
        Assert.DoesNotContain("Blue team ready", GUI.Labels);
    }

    [Fact]
    public void PhysicsSwitchesOffAndOn()
    {
        World.Peer.Send(168, 161, false);
        Assert.False(Physics.autoSimulation);
        // With physics stepped by hand, the robot echoes its pose a second time with its scale.
        Assert.Equal(1 + 12 + 16 + 12 + 16 + 12, World.Peer.Last(6000, 62).Length);
        World.Peer.Send(168, 161, true);
        Assert.True(Physics.autoSimulation);
        // Only source 168 may switch it.
        World.Peer.Send(7, 161, false);
        Assert.True(Physics.autoSimulation);
    }

    [Fact]
    public void GlobalCameraWindowOpensWithItsViewport()
    {
        Camera global = World.Go("Global Camera").GetComponent<Camera>();
        World.Peer.Send(168, 103, true, 0.7f, 0.05f, 0.25f, 0.3f);
        Assert.True(global.enabled);
        // The viewport is a fraction of the screen: x 0.7, y 0.05, 0.25 wide and 0.3 high.
        Assert.Equal(new Rect(0.7f, 0.05f, 0.25f, 0.3f), global.rect);
        World.Peer.Send(168, 103, false, 0f, 0f, 1f, 1f);
        Assert.False(global.enabled);
    }
}
