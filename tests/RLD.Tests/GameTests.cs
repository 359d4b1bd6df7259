using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        World.Start();
        // The AI panel counts as open while its x scale is above zero, so it is closed only in
        // that case.
        if (World.Go("Panel_AI").transform.localScale.x > 0f) Click("Bt_AI_Close");
    }

    static void Click(string button)
    {
        Player.Click(World.Go(button).GetComponent<Button>());
        // Half a second of play lets the click take effect before the next assertion.
        Player.RunFor(0.5f);
    }

    static string Text(string name) { return World.Go(name).GetComponent<Text>().text; }

    [Fact]
    public void GameRunsTheLoadedProgramThroughStationsAndStops()
    {
        // The program is stored under slot 2 so that the Prog2 entry of the file dialog loads it.
        PlayerPrefs.SetString("BRASAREL_AI_2", "Run,0,255,0,1000000,0,1,0,1,0,1,0,1,0,1,0,1,1000,30,30,2;");
        Click("Bt_TELDENO_Load");
        Click("Bt_File_Prog2");
        Click("Bt_File_OK");
        Click("Bt_TELDENO_Robot");
        // A zero scale is how this scene hides a panel. The Robot button toggles it.
        Assert.Equal(Vector3.zero, World.Go("TeldenoRobPanel").transform.localScale);

        Click("Bt_TELDENO_Play");
        Assert.Equal("Run", Text("Text_TELDENO_CurST"));
        Assert.Equal("30", Text("Text_TELDENO_SpeedL"));
        Transform bot = World.Go("BlueBot").transform;
        bot.position = World.Go("BRASAREL_Station1").transform.position;
        // A short run after each move lets the station register the bot.
        Player.RunFor(0.2f);
        Assert.Equal("V01", Text("Text_Time_Section"));
        Assert.NotEqual("00:00.000", Text("Text_Time_Time"));

        // All stations, then the finish: the run ends and tops the board.
        bot.position = World.Go("BRASAREL_Station2").transform.position;
        Player.RunFor(0.2f);
        bot.position = World.Go("BRASAREL_Station3").transform.position;
        Player.RunFor(0.2f);
        bot.position = new Vector3(-14.48f, 2f, 9.47f);
        Player.RunFor(0.2f);
        Assert.Equal("END", Text("Text_Time_Section"));
        Assert.Equal(Text("Text_Name"), Text("Text_Name1"));
        Assert.Equal(Text("Text_Time_Time"), Text("Text_Time1"));

        Click("Bt_TELDENO_Play");
        Click("Bt_TELDENO_Pause");
        // Pausing shows a speed of 0 and makes Play clickable again.
        Assert.Equal("0", Text("Text_TELDENO_SpeedL"));
        Assert.True(World.Go("Bt_TELDENO_Play").GetComponent<Button>().interactable);
        Click("Bt_TELDENO_Stop");
        // Stop returns the bot to its start pose and then disables itself.
        Assert.Equal(new Vector3(6.72f, 2.22f, -25.52f), bot.position);
        Assert.False(World.Go("Bt_TELDENO_Stop").GetComponent<Button>().interactable);
        Click("Bt_TELDENO_Reset");
        Click("Bt_TELDENO_Robot");
    }

    [Fact]
    public void ResetAfterPauseReturnsTheBotToTheStart()
    {
        Click("Bt_TELDENO_Play");
        Transform bot = World.Go("BlueBot").transform;
        bot.position = new Vector3(1f, 2f, 1f);
        Player.RunFor(0.1f);
        Click("Bt_TELDENO_Pause");
        Click("Bt_TELDENO_Reset");
        Assert.Equal(new Vector3(6.72f, 2.22f, -25.52f), bot.position);
    }

    [Fact]
    public void TooltipShowsOverEnabledButtonsOnly()
    {
        GameObject tip = GameObject.Find("Canvas").transform.Find("ToolTip").gameObject;
        Player.PointerEnter(World.Go("Bt_TELDENO_Load"));
        Assert.True(tip.activeSelf);
        Assert.Equal("Load", tip.transform.Find("TT_Text").GetComponent<Text>().text);
        // The background size follows the text. It is 4 characters ("Load") × 7 + 8 = 36 wide, and
        // one line of 14 × 1.2 + 8 = 24.8 high.
        Assert.Equal(new Vector2(4 * 7 + 8, 14 * 1.2f + 8), ((RectTransform)tip.transform.Find("TT_Backgroud")).sizeDelta);
        Player.PointerExit(World.Go("Bt_TELDENO_Load"));
        Assert.False(tip.activeSelf);
        // Nothing is playing, so Stop is disabled and hovering it shows no tooltip.
        Player.PointerEnter(World.Go("Bt_TELDENO_Stop"));
        Assert.False(tip.activeSelf);
    }

    [Fact]
    public void FrameRateOverlayAveragesAfterAHundredFrames()
    {
        // 120 frames run past the hundred that the overlay needs before it shows an average.
        for (int f = 0; f < 120; f++) Player.Frame(1f / 60f);
        Match m = Regex.Match(string.Join("|", GUI.Labels), @"(\d+)fr  ([\d.]+)ms  (\d+)fps");
        Assert.True(m.Success);
        // One frame of 1/60 s is about 16.7 ms, so the average must stay under 17 ms.
        Assert.InRange(float.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture), 1f, 17f);
    }

    [Fact]
    public void TurnBoxDrivesItsHingeToThePositionAndHoldsIt()
    {
        GameObject box = new GameObject("TBox");
        HingeJoint hinge = box.AddComponent<HingeJoint>();
        BRASAREL_TBox tb = box.AddComponent<BRASAREL_TBox>();
        // One frame runs first so the turn box can set itself up before it is driven.
        Player.Frame(1f / 60f);
        tb.MoveTo(1);
        // Far from the target the hinge turns at -45 and the position reads -1.
        Assert.Equal(-45f, hinge.motor.targetVelocity);
        Assert.Equal(-1, tb.GetPos());
        // Within half a degree of -90 counts as arrived: the motor stops and position 1 is
        // reported.
        hinge.angle = -89.5f;
        tb.MoveTo(1);
        Assert.Equal(0f, hinge.motor.targetVelocity);
        Assert.Equal(1, tb.GetPos());
        // The box ends with two hinges, the one added here and one more.
        Assert.Equal(2, box.GetComponents<HingeJoint>().Length);
        Object.Destroy(box);
    }

    [Fact]
    public void TestLoaderUnloadsTheFieldAtFrame400AndReloadsAt680()
    {
        EntityManager em = SimHost.BuildTestLoaderScene("CSRS_Map/testfield");
        Player.Frame(1f / 60f);
        Player.Frame(1f / 60f);
        Assert.NotNull(World.Go("Board(Clone)"));
        Assert.Equal(new Vector3(-5f, 1.01f, 1f), World.Go("BRASAREL_Station3(Clone)").transform.position);
        // The counter carries on from the two frames above. The first check follows frame 402 and
        // the second follows frame 681.
        for (int f = 2; f < 402; f++) Player.Frame(1f / 60f);
        Assert.Null(World.Go("CSBot(Clone)"));
        for (int f = 402; f < 681; f++) Player.Frame(1f / 60f);
        Assert.NotNull(World.Go("CSBot(Clone)"));
        Object.Destroy(em.gameObject);
    }
}
