using System;
using System.IO;
using CS.Base.Doc;
using Xunit;

namespace Base.Tests
{
    /// <summary>
    /// The NorleFen map registry in a program tree of its own: Bin is the working folder, MapLib
    /// sits beside it and holds one U12 package.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class GpSysTests
    {
        [Fact]
        public void PackagesAreFoundRefusedAndTheDefaultsRoundTrip()
        {
            string root = Path.Combine(Path.GetTempPath(), "gp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Bin"));
            Environment.CurrentDirectory = Path.Combine(root, "Bin");
            Directory.CreateDirectory(CSF.Get(CSFolder.CSRS_APP_MapLib) + "DP3");
            File.WriteAllText(CSF.Get(CSFolder.CSRS_APP_MapLib) + "DP3\\DEF.CFL", "");

            // No saved defaults yet: no app chosen, and Init goes on without an error.
            GP_SYS.Init("ADC", CSFolder.Def_AIRes);
            Assert.Equal(GP_SYS.GP_AppID.GP_NONE, GP_SYS.GetDeafault_AppID());
            GP_SYS.GP_Platform u12 = GP_SYS.GetSysInfo().platforms[(int)GP_SYS.GP_AppID.GP_U12];
            Assert.Equal(GP_SYS.GP_Status.Added, u12.Status);
            Assert.Equal("DP3", Assert.Single(u12.Maps).MapID);
            Assert.Equal(GP_SYS.GP_Status.NA, GP_SYS.GetSysInfo().platforms[(int)GP_SYS.GP_AppID.GP_FS].Status);
            Assert.True(GP_SYS.IsPackageAdded("DP3"));
            Assert.True(GP_SYS.IsLearnPackageAdded(GP_SYS.GP_AppID.GP_U12));
            Assert.False(GP_SYS.IsLearnPackageAdded(GP_SYS.GP_AppID.GP_FS));

            // The registration service refuses: the package stays unregistered after RegMap.
            GP_SYS.GP_Map map = u12.Maps[0];
            GP_SYS.RegMap(ref map);
            Assert.Equal(GP_SYS.GP_Status.UnRegistered, map.Status);
            Assert.NotEqual(GP_SYS.GP_Status.Regged, GP_SYS.GetPackageStatus(GP_SYS.GP_AppID.GP_U12, "DP3"));
            Assert.Equal(-1, GP_SYS.GetPackageDays(GP_SYS.GP_AppID.GP_U12, "DP3"));
            Assert.False(GP_SYS.IsLearnPackageRegged(GP_SYS.GP_AppID.GP_U12));
            Assert.Equal("UnRegistered", GP_SYS.GetRegInfo("DP3"));

            // Saved defaults come back from the file and set the category of the app.
            GP_SYS.SaveDeafaultInfo(GP_SYS.GP_AppID.GP_U12, "DP3");
            Assert.Equal(GP_SYS.GP_Cat.U12_Learn, GP_SYS.GP_Category);
            GP_SYS.SaveDeafaultInfo(GP_SYS.GP_AppID.L1_U19, "PS1");
            GP_SYS.Update_Cat_Lan_ForEXP(GP_SYS.GP_AppID.GP_FS);
            GP_SYS.LoadDeafaultInfo();
            Assert.Equal(GP_SYS.GP_AppID.L1_U19, GP_SYS.GetDeafault_AppID());
            Assert.Equal(GP_SYS.GP_Cat.U19_Learn, GP_SYS.GP_Category);
            Assert.Equal("DP3", GP_SYS.GetDeafault_MapID(GP_SYS.GP_AppID.GP_U12));
        }
    }
}
