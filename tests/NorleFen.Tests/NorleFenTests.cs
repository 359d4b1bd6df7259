using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using CS.NorleFen;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>
/// The start test runs last: the program's start ends every running simulator (taskkill), so it
/// waits until no other test runs one, and other test projects are done with theirs by then.
/// </summary>
public class StartLast : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
    {
        return cases.OrderBy(c => c.TestMethod.Method.Name.StartsWith("Start") ? 1 : 0);
    }
}

[Collection("CurrentDirectory")]
[TestCaseOrderer("StartLast", "NorleFen.Tests")]
public class NorleFenTests
{
    /// <summary>
    /// The map dialog, shown as at the start (its Load: mode page, images, news thread).
    /// </summary>
    static MapSelectForm OpenMapDialog()
    {
        Ui.Install();
        GP_SYS.Init("ADC", CSFolder.Def_AIRes);
        MapSelectForm f = new MapSelectForm(null);
        f.Show();
        Application.DoEvents();
        return f;
    }

    /// <summary>Closed as after OK (any other close ends the program).</summary>
    static void Close(Form f)
    {
        f.DialogResult = DialogResult.OK;
        f.Close();
        f.Dispose();
    }

    /// <summary>
    /// Behind the registration check: the pack's map list is loaded as a registered pack click
    /// does, and OK is pressed.
    /// </summary>
    static void ChooseMap(MapSelectForm f)
    {
        GP_SYS.GP_Platform pf = GP_SYS.GetSysInfo().platforms[(int)GP_SYS.GP_AppID.GP_FS];
        Ui.Set(f, "SelectedApp", GP_SYS.GP_AppID.GP_FS);
        Ui.Set(f, "curPlatform", pf);
        Ui.Set(f, "curMapLib", pf.Maps[0]);
        Ui.Call(f, "LoadMapListBox", pf.Maps[0]);
        Ui.Click(f, "bt_Map_OK_Click");
    }

    /// <summary>Processes running the simulator, started with the embedding argument from root.</summary>
    static List<int> Simulators(string root)
    {
        List<int> pids = new List<int>();
        string sim = Path.GetFileName(Directory.GetFiles(Path.Combine(Ui.Part, "Sim"), "*.EXE")[0]);
        foreach (string d in Directory.GetDirectories("/proc"))
        {
            int pid;
            if (!int.TryParse(Path.GetFileName(d), out pid)) continue;
            string cmd = "";
            try { cmd = File.ReadAllText(d + "/cmdline"); } catch { }
            if (cmd.Contains(sim) && cmd.Contains("-parentHWND") && cmd.Contains(root)) pids.Add(pid);
        }
        return pids;
    }

    [Fact]
    public void Start_OpensMainWindowAndSimulatorAndWaitsInMapDialog()
    {
        string root = Path.Combine(Path.GetTempPath(), "nfn_start_" + Guid.NewGuid().ToString("N"));
        foreach (string d in new[] { "Bin", "Sim", "Maps", "MapLib", "User", "UI", "Def_AIRes", "DocumentPath", "Pub", "ADC" })
            Ui.Copy(Path.Combine(Ui.Part, d), Path.Combine(root, d));
        for (int i = 0; i < 120 && Simulators("").Count > 0; i++) Thread.Sleep(500);
        ProcessStartInfo si = new ProcessStartInfo("mono", "NorleFen.exe anykey");
        si.WorkingDirectory = Path.Combine(root, "Bin");
        si.UseShellExecute = false;
        si.EnvironmentVariables["MONO_IOMAP"] = "all";
        Process p = Process.Start(si);
        int sim = 0;
        try
        {
            for (int i = 0; i < 60 && sim == 0; i++)
            {
                Thread.Sleep(500);
                sim = Simulators(root).FirstOrDefault();
            }
            Assert.NotEqual(0, sim);
            Thread.Sleep(4000);
            // The program did not end: it waits in the modal map dialog.
            Assert.False(p.HasExited);
        }
        finally
        {
            if (!p.HasExited) p.Kill();
            if (sim != 0) try { Process.GetProcessById(sim).Kill(); } catch { }
        }
    }

    [Fact]
    public void MapDialog_ModesAgeGroupsAndPacks_AsTheRefusingServiceLeavesThem()
    {
        GP_SYS.bIsGPInstanced = false;
        MapSelectForm f = OpenMapDialog();
        try
        {
            Assert.True(Ui.Get<PictureBox>(f, "pB_Learn").Visible);
            Assert.True(Ui.Get<PictureBox>(f, "pB_Assessment").Visible);
            Ui.Click(f, "pB_Learn_Click");
            Assert.True(Ui.Get<PictureBox>(f, "pB_U19").Visible);
            Assert.False(Ui.Get<PictureBox>(f, "pB_Learn").Visible);
            Ui.Click(f, "pB_FS_Click");
            // The pack D20 is listed, locked: the registration service refuses.
            PictureBox pack = Ui.Get<PictureBox[]>(f, "PB_Packs")[0];
            Assert.True(pack.Visible);
            Assert.False(Ui.Get<bool>(pack.Tag, "bRegged"));
            Assert.Equal("D20", Ui.Get<GP_SYS.GP_Map>(pack.Tag, "map").MapID);
            // Its click asks the service, which refuses: the map list stays closed.
            Ui.Run(() => Ui.Call(f, "PicBox_Pack_Click", pack, EventArgs.Empty));
            Assert.False(Ui.Get<ListBox>(f, "listBox_Map").Visible);
            Ui.Click(f, "bt_Back_MapLibPage_Click");
            Assert.False(pack.Visible);
        }
        finally { Close(f); }
    }

    [Fact]
    public void MapDialog_MapChosenBehindTheCheck_SavesTheFieldAndCloses()
    {
        MapSelectForm f = OpenMapDialog();
        ChooseMap(f);
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal("Delivery 1", f.curMapCfg.DisplayName);
        DraneBexConfig saved = DraneBexConfig.LoadDraneBexConfig(CSF.Get(CSFolder.System) + "System.CFG");
        Assert.Equal("D20", saved.MapID);
        Assert.True(File.Exists(CSF.Get(CSFolder.System) + "Obj.xml"));
        Assert.True(File.Exists(CSF.Get(CSFolder.Pub) + "CSRS_Map" + Path.DirectorySeparatorChar + "adc.map"));
        Assert.Equal("D20.map1", GP_SYS.U3D_AssetBundle_Name);
        f.Dispose();
    }

    [Fact]
    public void MapDialog_NoMapChosenOrNoConfigForTheMap_StaysOpenWithTheError()
    {
        MapSelectForm f = OpenMapDialog();
        try
        {
            Assert.Contains("Error in loading", (string)Ui.Call(f, "LoadMapListBox_EXP", "KC2", "D20\\DEF.CFL", LanguageID.English));
            GP_SYS.GP_Platform pf = GP_SYS.GetSysInfo().platforms[(int)GP_SYS.GP_AppID.GP_FS];
            Ui.Set(f, "SelectedApp", GP_SYS.GP_AppID.GP_FS);
            Ui.Set(f, "curPlatform", pf);
            Ui.Set(f, "curMapLib", pf.Maps[0]);
            Ui.Call(f, "LoadMapListBox", pf.Maps[0]);
            Ui.Get<ListBox>(f, "listBox_Map").SelectedItem = null;
            Ui.Click(f, "bt_Map_OK_Click");
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.True(Ui.Get<Button>(f, "bt_Map_OK").Visible);
        }
        finally { Close(f); }
    }

    [Fact]
    public void MapDialog_CPythonChoice_SetsTheProgramLanguage()
    {
        MapSelectForm f = OpenMapDialog();
        GP_SYS.GP_Cat cat = GP_SYS.GP_Category;
        bool inst = GP_SYS.bIsGPInstanced;
        try
        {
            GP_SYS.GP_Category = GP_SYS.GP_Cat.U19_Learn;
            GP_SYS.bIsGPInstanced = false;
            Ui.Call(f, "SetProgramLan");
            Assert.True(Ui.Get<PictureBox>(f, "pictureBox_Python").Visible);
            Ui.Click(f, "pictureBox_Python_Click");
            Assert.Equal(ProgramLan.Python, LanHelp.iProgLan);
            Assert.Equal(DialogResult.OK, f.DialogResult);
        }
        finally
        {
            GP_SYS.GP_Category = cat;
            GP_SYS.bIsGPInstanced = inst;
            Close(f);
        }
    }

    [Fact]
    public void MapDialog_NewsOffline_EnablesTheButton_AndOpenedMessagesAreKeptRead()
    {
        MapSelectForm f = OpenMapDialog();
        try
        {
            // The server named by the setting is this machine, where nothing answers.
            Ui.Call(f, "Init_MSG");
            Assert.True(Ui.Get<Button>(f, "bt_Message").Enabled);
            List<MapSelectForm.MSG_Item> msgs = Ui.Get<List<MapSelectForm.MSG_Item>>(f, "MSGs");
            msgs.Add(new MapSelectForm.MSG_Item { ID = "M1", Title = "News", Time = 20260101 });
            Ui.Run(() => Ui.Click(f, "bt_Message_Click"), d =>
            {
                ListBox lb = d.Controls.OfType<ListBox>().First();
                lb.SelectedIndex = 0;
                d.Controls.OfType<Button>().First().PerformClick();
                d.Close();
            });
            Assert.True(msgs[0].bViewed);
            Assert.True(File.Exists(CSF.Get(CSFolder.User) + "MSG.DAT"));
        }
        finally { Close(f); }
    }

    [Fact]
    public void MapDialog_VersionAndRegistrationInfo()
    {
        MapSelectForm f = OpenMapDialog();
        try
        {
            List<string> texts = Ui.Run(() =>
            {
                Ui.Call(f, "MapSelectForm_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.V));
                Ui.Set(f, "curMapLib", GP_SYS.GetSysInfo().platforms[0].Maps[0]);
                Ui.Call(f, "MapSelectForm_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.M));
            });
            Assert.Equal(2, texts.Count);
            Assert.Contains(GP_SYS.GPVersion, texts[0]);
            Assert.Contains(GP_SYS.GetRegInfo("D20"), texts[1]);
        }
        finally { Close(f); }
    }

    [Fact]
    public void Quit_AnsweredNo_KeepsTheProgramAndItsRobotConsoleRunning()
    {
        string bin = Path.Combine(Ui.Install(), "Bin");
        File.Copy(Path.Combine(Ui.Part, "Bin", "taskkill.exe"), Path.Combine(bin, "taskkill.exe"), true);
        // A robot console that runs meanwhile (a program of that name).
        string console = Path.Combine(Path.GetTempPath(), "CSBotBlue-Console");
        File.Copy("/bin/sleep", console, true);
        Process ai = Process.Start(console, "60");
        DRANEBEXSimForm main = new DRANEBEXSimForm("anykey");
        FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
        List<string> texts = Ui.Run(() => Ui.Call(main, "DRANEBEXSimForm_FormClosing", main, e), null, DialogResult.No);
        Assert.Contains("Quit the CoSpaceRobot Studio?", texts);
        Assert.True(e.Cancel);
        Assert.False(ai.HasExited);
        ai.Kill();
        main.Dispose();
    }

    [Fact]
    public void ControlPanel_OpensBehindTheChecks_WithLayoutAndField()
    {
        Ui.Install();
        DRANEBEXSimForm main = new DRANEBEXSimForm("anykey");
        ControlForm cf = null;
        Ui.Run(() => cf = new ControlForm("anykey", main, true), d => { if (d is MapSelectForm) ChooseMap((MapSelectForm)d); });
        try
        {
            // The field of map D20: the start point from its start object, one station.
            Assert.Equal(-0.8f, Ui.Get<DraneBexConfig>(cf, "_DraneBexCfg").Field.GetStartPoint().X, 3);
            Assert.NotNull(AllEntities.Virtual_Blue);
            Assert.Single(AllEntities.SYS_MileStones);
            // The layout chosen by language and category, then Load's set-up after its key check.
            Assert.Equal(new System.Drawing.Size(226, 594), cf.ClientSize);
            cf.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), cf, "ControlForm_Load");
            cf.Show();
            Ui.Call(cf, "InitPicBoxCtrl");
            Ui.Call(cf, "UpdateButtons");
            PictureBox virt = Ui.Get<PictureBox>(cf, "PB_Rob_VirtualBlue");
            Assert.Same(AllEntities.Virtual_Blue, ((PicBoxCtrl)virt.Tag).robot);
            Assert.Same(AllEntities.Virtual_Blue, AllEntities.SelectedRobot);
        }
        finally
        {
            cf.Dispose();
            main.Dispose();
        }
    }
}
