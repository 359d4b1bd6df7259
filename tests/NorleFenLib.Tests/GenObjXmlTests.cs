using System.Collections.Generic;
using System.IO;
using CS.NorleFen.Lib.CFG2018;
using Xunit;

namespace NorleFenLib.Tests
{
    [Collection("CurrentDirectory")]
    public class GenObjXmlTests
    {
        [Fact]
        public void StationCsvBecomesTheFieldObjectList()
        {
            using (TestEnv env = new TestEnv())
            {
                string st = env.PathOf("Field", "Station");
                Directory.CreateDirectory(st);
                Directory.CreateDirectory(env.PathOf("Field", "Field"));
                // The blank line and the "bad,row" line add no objects.
                File.WriteAllText(Path.Combine(st, "station.csv"), "5096,4096,90\n\nbad,row\n");
                File.WriteAllText(Path.Combine(st, "ipad.csv"), "4096,5096,0\n");
                File.WriteAllText(Path.Combine(st, "offset.csv"), "0.5,0,0\n");
                File.WriteAllText(Path.Combine(st, "main.xml"), "<ArrayOfDraneBexObj><DraneBexObj><ObjFile>floor</ObjFile></DraneBexObj></ArrayOfDraneBexObj>");

                GenObjXML.GenObjXMLFile();

                List<DraneBexObj> objs = new DraneBexField().GetAll_DraneBexObjs();
                // Objects from main.xml come first, then a station with its gantry for each valid
                // row, then the ipads.
                Assert.Equal(new[] { "floor", "brasarel_station1", "pole_gantry1", "ipad_1" }, objs.ConvertAll(o => o.ObjFile).ToArray());
                Assert.Equal(new[] { 2.5f, -0.11f, 0f, 90f }, new[] { objs[1].Pos.X, objs[1].Pos.Y, objs[1].Pos.Z, objs[1].Pos.rY });
                // The ipad row gives heading 0, which ends up as -90°.
                Assert.Equal(new[] { 0.5f, 0.04f, 2f, -90f }, new[] { objs[3].Pos.X, objs[3].Pos.Y, objs[3].Pos.Z, objs[3].Pos.rY });
                Assert.Equal(1f, objs[3].Mesh_Scale_Rot.X);
            }
        }
    }
}
