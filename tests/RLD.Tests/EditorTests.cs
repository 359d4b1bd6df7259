using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EditorTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts in a new, empty AI program.
    /// </summary>
    public EditorTests()
    {
        World.Start();
        Click("Bt_TELDENO_AI");
        Click("Bt_AI_New");
        // A panel counts as shown while its x scale is above 0. A leftover save prompt is
        // dismissed.
        if (World.Go("Panel_MsgBox").transform.localScale.x > 0f) { Click("Bt_Cancel2"); }
    }

    static void Click(string button)
    {
        Player.Click(World.Go(button).GetComponent<Button>());
        // Each click is followed by 0.5 s of play so the UI has updated before the next step.
        Player.RunFor(0.5f);
    }

    static void Enter(string text)
    {
        World.Go("IF_Input_Name").GetComponent<InputField>().text = text;
        Click("Bt_Input_OK");
    }

    static List<string> Rules()
    {
        List<string> names = new List<string>();
        foreach (Transform bt in World.Go("SL_Content").transform)
        {
            // Only active buttons are rules; inactive children are not counted.
            if (bt.gameObject.activeSelf) names.Add(bt.Find("Text").GetComponent<Text>().text);
        }
        return names;
    }

    [Fact]
    public void RulesAreAddedMovedCopiedRenamedAndDeleted()
    {
        Click("Bt_AI_ST_Add");
        Enter("Go");
        Click("Bt_AI_ST_Add");
        Enter("Turn");
        Assert.Equal(new[] { "Go", "Turn" }, Rules());
        Click("Bt_AI_ST_MoveUp");
        Assert.Equal(new[] { "Turn", "Go" }, Rules());
        // Move-up is disabled once the rule is at the top.
        Assert.False(World.Go("Bt_AI_ST_MoveUp").GetComponent<Button>().interactable);
        Click("Bt_AI_ST_Copy");
        // The paste lands after the selected rule, and it is that copy that gets renamed.
        Click("Bt_AI_ST_Paste");
        Click("Bt_AI_ST_Rename");
        Enter("Back");
        Assert.Equal(new[] { "Turn", "Back", "Go" }, Rules());
        Click("Bt_AI_ST_Del");
        Assert.Equal(new[] { "Turn", "Go" }, Rules());

        // A modified program asks before it is dropped; Cancel drops it unsaved.
        Click("Bt_AI_New");
        Assert.Equal("Save current modification?", World.Go("Text_Msg").GetComponent<Text>().text);
        Click("Bt_Cancel2");
        Assert.Empty(Rules());
    }

    [Fact]
    public void ValuesAndNamedProgramsAreSavedToFilesAndOpenedAgain()
    {
        Click("Bt_AI_ST_Add");
        Enter("Fwd");
        Click("Bt_SpeedL");
        // NN sets the sign, so N5 and N0 then enter -50.
        Click("Bt_NN");
        Click("Bt_N5");
        Click("Bt_N0");
        Click("Bt_Enter");
        Assert.Equal("-50", World.Go("Text_SpeedL").GetComponent<Text>().text);

        Click("Bt_AI_Save");
        Click("Bt_File_Prog4");
        Click("Bt_File_ChangeName");
        Enter("Racer");
        Click("Bt_File_OK");
        // The root label shows the slot number and the new name.
        Assert.Equal("AI-4 : Racer", World.Go("Text_SL_Root").GetComponent<Text>().text);

        // Prefs are reloaded from storage, so what opens next must have been saved.
        PlayerPrefs.Reload();
        Click("Bt_AI_New");
        Click("Bt_Cancel2");
        Assert.Empty(Rules());
        Click("Bt_AI_Open");
        Click("Bt_Cancel2");
        Click("Bt_File_Prog4");
        Click("Bt_File_OK");
        Assert.Equal(new[] { "Fwd" }, Rules());
        Player.Click(World.Go("SL_Content").transform.GetChild(1).GetComponent<Button>());
        Assert.Equal("-50", World.Go("Text_SpeedL").GetComponent<Text>().text);
        Assert.Contains("Racer", World.Go("Text_File_Prog4").GetComponent<Text>().text);
    }

    [Fact]
    public void CutRulePastesWithItsValuesAndNewSavesTheLastEdit()
    {
        Click("Bt_AI_ST_Add");
        Enter("Go");
        Click("Bt_SpeedL");
        Click("Bt_N5");
        Click("Bt_N0");
        Click("Bt_Enter");
        Click("Bt_AI_ST_Copy");
        Click("Bt_AI_ST_Del");
        Click("Bt_AI_ST_Paste");
        Assert.Equal("50", World.Go("Text_SpeedL").GetComponent<Text>().text);

        Click("Bt_SpeedL");
        Click("Bt_N4");
        Click("Bt_N0");
        Click("Bt_Enter");
        Click("Bt_AI_New");
        // OK saves before clearing, and the save includes the 40 entered last.
        Click("Bt_OK2");
        Click("Bt_File_Prog6");
        Click("Bt_File_OK");
        Assert.Contains(",40,", PlayerPrefs.GetString("BRASAREL_AI_6", ""));
    }
}
