using System;
using System.IO;
using BRASAREL;
using CS.Base.Doc;
using Xunit;

namespace Base.Tests
{
    /// <summary>
    /// Runs the registry in a program tree of its own: Bin is the working folder, Sys and MapLib
    /// sit beside it.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class PlatformRegistryTests
    {
        [Fact]
        public void PlatformsAndMapLibrariesLoadAndTheDefaultsRoundTrip()
        {
            // A fresh root for each run, so a Sys.SI or saved defaults from an earlier run never
            // shape this one.
            string root = Path.Combine(Path.GetTempPath(), "rsc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Bin"));
            // CSF folders resolve from the working folder, so MapLib and Sys land under root
            // beside Bin. The "CurrentDirectory" collection keeps other tests from changing it
            // meanwhile.
            Environment.CurrentDirectory = Path.Combine(root, "Bin");
            RscSYS.RSCMapLib lib = new RscSYS.RSCMapLib { MapID = "R20", Name = "Maze", AppID = RscSYS.RSCAppID.RS2 };
            lib.Maps.Add(new RscSYS.RSCMap { MapFile = "C:\\x\\MapLib\\R20\\m1.map", Name = "m1" });
            Directory.CreateDirectory(CSF.Get(CSFolder.CSRS_APP_MapLib) + "R20");
            Assert.True(Archive.SaveObj(lib, typeof(RscSYS.RSCMapLib), CSF.Get(CSFolder.CSRS_APP_MapLib) + "R20\\DEF.ML", Archive.GetMap()));

            // Init reads the packs under MapLib, so the pack must be saved before it runs.
            RscSYS.Init("RSC", 1);
            RscSYS.SysInfo si = RscSYS.getSI();
            Assert.Equal(6, si.platforms.Length);
            Assert.All(si.platforms, p => Assert.Equal(RscSYS.RegStatus.Registered, p.Status));
            Assert.True(File.Exists(CSF.Get(CSFolder.CSRS_APP_Sys) + "Sys.SI"));
            RscSYS.RSCMapLib ml = RscSYS.Get_MapLib("R20", RscSYS.RSCAppID.RS2);
            Assert.Equal("R20\\m1.map", ml.Maps[0].MapFile);
            Assert.True(RscSYS.IsPackageAdded("R20"));
            Assert.True(RscSYS.IsLearnPackageAdded(RscSYS.RSCAppID.RS2));

            RscSYS.SaveDeafaultInfo(RscSYS.RSCAppID.RSP, "R20", "R20\\m1.map");
            RscSYS.LoadDeafaultInfo();
            Assert.Equal(RscSYS.RSCAppID.RSP, RscSYS.GetDeafault_AppID());
            Assert.Equal("R20\\m1.map", RscSYS.GetDeafault_MapFile());
        }

        [Fact]
        public void RegistrationFollowsTheRefusingService()
        {
            // These expectations hold while the registration service refuses.
            Assert.Equal(RscSYS.RegStatus.UnRegistered, RscSYS.GetRegStatus_MapLib("R20"));
            Assert.False(RscSYS.IsPackageRegged("R20"));
            Assert.Equal("UnRegistered", RscSYS.GetRegInfo("R2"));
            RscSYS.RSCMapLib ml = new RscSYS.RSCMapLib { MapID = "R21", Days = 5, Status = RscSYS.RegStatus.UnRegistered };
            // ml is passed by ref; the asserts pin what the call writes back into it.
            RscSYS.RegMapLib(ref ml);
            Assert.Equal(5, ml.Days);
            Assert.Equal(RscSYS.RegStatus.Registered, ml.Status);
        }
    }
}
