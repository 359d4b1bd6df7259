using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue;
using CS.Rescue.Lib;
using Xunit;

/// <summary>
/// The Rescue program's jobs at start, run in its Bin folder with the data shipped beside it:
/// platform/map choice, field load, robot creation and the start of the main window.
/// </summary>
[Collection("CurrentDirectory")]
public class StartTests : IDisposable
{
    /// <summary>
    /// The program's data ships in its Bin folder, four levels above the test output folder, so
    /// every test runs with that folder as the current directory.
    /// </summary>
    static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../008_CSRescue/Bin"));
    /// <summary>
    /// Kept so Dispose can give the process its former current directory back.
    /// </summary>
    readonly string old = Environment.CurrentDirectory;
    readonly List<string> boxes = new List<string>();

    public StartTests()
    {
        // xUnit does not run tests in the same collection in parallel, so this process-wide change
        // cannot leak into another test while it runs.
        Environment.CurrentDirectory = Bin;
        RscSYS.Init("RSC", 1, false);
    }

    public void Dispose() { Environment.CurrentDirectory = old; }

    static object Call(object o, string name, params object[] args)
    {
        // Reaches private instance methods by name; a renamed method makes GetMethod return null
        // and the test fails with NullReferenceException.
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>Runs run; a message box that opens meanwhile is noted and closed.</summary>
    void Run(Action run)
    {
        // A Windows Forms timer ticks on the UI thread. A message box's modal loop keeps pumping
        // messages, so the tick still fires while run is blocked on the box.
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                if (d.Modal && d.GetType().FullName.Contains("MessageBox")) { boxes.Add(d.Text + ": " + string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text))); d.DialogResult = DialogResult.OK; }
        };
        t.Start();
        // Disposed even when run throws, so the timer cannot close boxes in a later test.
        try { run(); } finally { t.Dispose(); }
    }

    /// <summary>The platform dialog answered with Advanced (map library RWA).</summary>
    static PlatformSlectionForm ChooseAdvanced()
    {
        PlatformSlectionForm psf = new PlatformSlectionForm();
        // Creates the form's controls without showing it, so the radio button and click handler
        // work on a form that is never displayed.
        psf.CreateControl();
        Get<RadioButton>(psf, "rB_Open").Checked = true;
        // The handler is called directly with a null sender.
        Call(psf, "bt_OK_Click", null, EventArgs.Empty);
        return psf;
    }

    [Fact]
    public void MapChoice_AdvancedSetsPlatformAndSampleMap()
    {
        PlatformSlectionForm psf = ChooseAdvanced();
        Assert.Equal(DialogResult.OK, psf.DialogResult);
        Assert.Equal(RscSYS.RSCAppID.RWA, RscSYS.curPltfm.AppID);
        Assert.Equal("RWA\\RWA_Sample.map", RscSYS.curMap.MapFile);
        Assert.Equal("rwa.map1", RscSYS.U3D_AssetBundle_Name);
    }

    [Fact]
    public void FieldLoad_UnpacksTheMapIntoBothWorlds()
    {
        ChooseAdvanced();
        ControlForm cf = new ControlForm("key", null);
        // The field load is called directly, without showing the panel.
        Run(() => Call(cf, "LoadFields_M2016"));
        Assert.Empty(boxes);
        Assert.True(File.Exists(CSF.Get(CSFolder.Field_Design) + "Field.FD"));
        Assert.Equal(1, AllEntities.Field1.ID);
        Assert.Equal(new Vector3(0, 0, 10), AllEntities.Field2.Position);
        Assert.Same(AllEntities.Field1, AllEntities.CurField);
        Assert.Equal(480, AllEntities.FieldMap1.Width);
        Assert.NotNull(AllEntities.ViewUpdater);
        cf.Dispose();
    }

    [Fact]
    public void RobotCreation_PanelLoadMakesBothVirtualRobotsAtWorldAStart()
    {
        ChooseAdvanced();
        ControlForm cf = new ControlForm("key", null);
        // Showing the form and pumping messages lets its Load event run, and the robots are
        // created there.
        Run(() => { cf.Show(); Application.DoEvents(); });
        Assert.Empty(boxes);
        Assert.Equal("Virtual Blue", AllEntities.Virtual_Blue.Name);
        Assert.Equal(1, AllEntities.Virtual_Red.Team);
        Vector4 sb = AllEntities.Field1.field_info.StartPoint_BlueA;
        Assert.Equal(sb.X, AllEntities.Virtual_Blue.Position.X, 3);
        Assert.Equal(sb.Z, AllEntities.Virtual_Blue.Position.Z, 3);
        Assert.Same(AllEntities.Virtual_Blue, AllEntities.SelectedRobot);
        Assert.NotNull(AllEntities.Real_Red);
        Assert.Equal(RscSYS.curPltfm.MovingObjInWorld2, AllEntities.IAgents.Count);
        cf.Hide();
        cf.Dispose();
    }

    [Fact]
    public void Start_MainWindowStartsTheSimulatorAndOpensThePanel()
    {
        ChooseAdvanced();
        DRANEBEXSimForm main = new DRANEBEXSimForm("key");
        Run(() => { main.Show(); Application.DoEvents(); });
        // The simulator process is fetched straight after Show so the finally block can kill it
        // even when an assertion fails.
        Process sim = Get<Process>(main, "process");
        try
        {
            Assert.Empty(boxes);
            Assert.False(sim.HasExited);
            ControlForm cf = Get<ControlForm>(main, "myTeldenoForm");
            Assert.True(cf.Visible);
            Assert.NotNull(Get<ScoreBoardForm>(cf, "scoreForm"));
            cf.Hide();
            cf.Dispose();
        }
        finally
        {
            // Killed first so the simulator does not outlive the test.
            sim.Kill();
            main.Hide();
            main.Dispose();
        }
    }
}
