using System.IO;
using CS.Base.Doc;
using CS.Math3D;
using CS.NorleFen.Lib.CFG2018;
using Xunit;

namespace NorleFenLib.Tests
{
    /// <summary>
    /// Joining the CurrentDirectory collection makes xUnit run these tests one after another rather
    /// than in parallel.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class ConfigTests
    {
        [Fact]
        public void ConfigSavesLoadsAndGivesTheChosenStartHeading()
        {
            using (TestEnv env = new TestEnv())
            {
                DraneBexConfig cfg = new DraneBexConfig();
                cfg.InitDefaultConfig();
                cfg.MapID = "KS2";
                StPoint st = cfg.Field.BotAndViews[0].StP;
                st.Pos = new Vector3(1, 0, 2);
                st.SP_Type = StPointType.StPoint_4;
                st.SlectedDiretion = 2;
                cfg.Results.Add(new NorleFenTeamResult { TeamName = "A", Time = 61000 });
                string fn = CSF.Get(CSFolder.Config) + "Field\\System.CFG";
                // The Config\Field folder that fn lies in is created before the save writes to it.
                Directory.CreateDirectory(Path.GetDirectoryName(env.PathOf("Config", "Field", "x")));
                Assert.True(BRASAREL.Archive.Save_XMLObj(cfg, typeof(DraneBexConfig), fn));

                DraneBexConfig back = DraneBexConfig.LoadDraneBexConfig(fn);
                Assert.Equal("KS2", back.MapID);
                Assert.Equal(61000, back.Results[0].Time);
                // StPoint_4 offers 8 headings from North anticlockwise: index 2 is West.
                CVector6 sp = back.Field.GetStartPoint();
                // With 45° steps anticlockwise from North, index 2 gives 360 - 2*45 = 270°.
                Assert.Equal(new[] { 1f, 0f, 2f, 270f }, new[] { sp.X, sp.Y, sp.Z, sp.rY });
                // A missing file gives null rather than an exception.
                Assert.Null(DraneBexConfig.LoadDraneBexConfig(env.PathOf("none.CFG")));
            }
        }

        [Fact]
        public void StartPointCheckRepairsViews()
        {
            DraneBexField f = new DraneBexField();
            f.BotAndViews.Add(new CBotAndView { EndP = null, ResetPts = null });
            f.BotAndViews[0].StP.SP_Type = StPointType.StPoint_2;
            f.BotAndViews[0].StP.SlectedDiretion = 4;
            // Only one view exists, so index 3 is out of range and the check resets it to 0.
            f.SelBVIdx = 3;
            // Besides the index, this resets direction 4 (out of range for StPoint_2) to 0 and
            // fills in the null EndP and ResetPts.
            f.CheckStartPoints();
            Assert.Equal(0, f.SelBVIdx);
            Assert.Equal(0, f.BotAndViews[0].StP.SlectedDiretion);
            Assert.NotNull(f.BotAndViews[0].EndP);
            Assert.NotNull(f.BotAndViews[0].ResetPts);

            // Index 3 is kept; with 90° steps anticlockwise from North it gives 360 - 3*90 = 90°.
            f.BotAndViews[0].StP.SlectedDiretion = 3;
            f.CheckStartPoints();
            Assert.Equal(90f, f.GetStartPoint().rY);
        }
    }
}
