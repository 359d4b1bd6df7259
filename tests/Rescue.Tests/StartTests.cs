using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue;
using Xunit;

[Collection("CurrentDirectory")]
public class StartTests
{
    // The program runs in its Bin folder; its data sit beside it.
    static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../008_CSRescue/Bin"));

    [Fact]
    public void MapChoice_AdvancedSetsPlatformAndSampleMap()
    {
        string old = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Bin;
        try
        {
            RscSYS.Init("RSC", 1, false);
            PlatformSlectionForm psf = new PlatformSlectionForm();
            psf.CreateControl();
            ((RadioButton)Field(psf, "rB_Open")).Checked = true;
            psf.DialogResult = DialogResult.None;
            typeof(PlatformSlectionForm).GetMethod("bt_OK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(psf, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.OK, psf.DialogResult);
            Assert.Equal(RscSYS.RSCAppID.RWA, RscSYS.curPltfm.AppID);
            Assert.Equal("RWA\\RWA_Sample.map", RscSYS.curMap.MapFile);
        }
        finally { Environment.CurrentDirectory = old; }
    }

    static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}
