/*
 * Reads station and iPad point rows from CSV files in the field folder, converts each row's raw
 * X/Y into scene X/Z, and appends DraneBexObj placement elements to the root of the main.xml
 * template, which is then saved as Obj.xml. A three-value offset from offset.csv is stored in the
 * static offset field before any element is built, and both element builders add it to every
 * position. Each station row produces two elements and each iPad row produces one. If the field
 * folder or main.xml is missing, nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.NorleFen.Lib.CFG2018
{
    public class GenObjXML
    {
        /// <summary>
        /// Shared by both element builders and replaced at the start of each GenObjXMLFile run; it
        /// stays zero when offset.csv cannot be used.
        /// </summary>
        private static Vector3 offset = new Vector3()
        {
            X = 0.0f,
            Y = 0.0f,
            Z = 0.0f
        };

        public static void GenObjXMLFile()
        {
            string fieldName = CSF.Get(CSFolder.Field);
            // Returning here leaves the offset from any earlier run unchanged.
            if (!Directory.Exists(fieldName))
                return;

            // Paths are built by plain concatenation, so they fall inside the folder only when
            // fieldName ends with a path separator.
            GenObjXML.offset = ReadOffset(fieldName + "Station\\offset.csv");
            string str1 = fieldName + "Station\\station.csv";
            string str2 = fieldName + "Station\\ipad.csv";
            string path1 = fieldName + "Station\\main.xml";
            string path2 = fieldName + "Field\\Obj.xml";
            
            // 讀取站點與 ipad 座標
            List<PointData> points = ReadPoints(str1);
            List<PointData> points_ipad = ReadPoints(str2);

            // When main.xml does not exist, the point lists are read but no XML is produced.
            if (!File.Exists(path1))
            {

            }
            else
            {
                // main.xml is only read and serves as the template; the result goes to a separate
                // file.
                XDocument data = XDocument.Load(path1);
                XElement element1 = data.Root;
                for (int index = 0; index < points.Count; ++index)
                {
                    PointData pointData2 = points[index];
                    // Centres the raw value at 4096 and scales by 0.002, so X=5096 gives 2.0 and
                    // X=4096 gives 0; the CSV's Y column becomes the scene Z.
                    double x = (pointData2.X - 4096.0) * 0.002;
                    double z = (pointData2.Y - 4096.0) * 0.002;
                    double theta = pointData2.Theta;

                    // Numbering follows the order of successfully parsed rows, starting at 1, so
                    // skipped CSV lines do not use up a number.
                    string objFile = $"brasarel_station{index + 1}";
                    element1?.Add(GenObjXML.CreateDraneBexObj(x, z, theta, objFile));
                    string objFile2 = $"pole_gantry{index + 1}";
                    element1?.Add(GenObjXML.CreateDraneBexObj(x, z, theta, objFile2));

                }
                
                for (int index = 0; index < points_ipad.Count; ++index)
                {
                    PointData pointData2 = points_ipad[index];
                    double x = (pointData2.X - 4096.0) * 0.002;
                    double z = (pointData2.Y - 4096.0) * 0.002;
                    double theta = pointData2.Theta;

                    // Every iPad row uses the same object name, so iPad elements differ only in
                    // position and rotation.
                    string objFile = $"ipad_1";
                    element1?.Add(GenObjXML.CreateDraneBexObj_IPad(x, z, theta, objFile));

                }
                // Overwrites any existing Obj.xml.
                data.Save(path2);
            }
        }
        
        /// <summary>
        /// Uses only the first line and its first three columns, parsed with the invariant culture,
        /// so "1.5,0.2,-3" yields (1.5, 0.2, -3). A missing file, an empty file, too few columns or
        /// any unparsable value gives a zero vector.
        /// </summary>
        private static Vector3 ReadOffset(string filePath)
        {
            if (!File.Exists(filePath))
                return new Vector3() { X = 0, Y = 0, Z = 0 };

            string[] lines = File.ReadAllLines(filePath);
            if (lines.Length == 0)
                return new Vector3() { X = 0, Y = 0, Z = 0 };

            string[] cols = lines[0].Split(',');
            if (cols.Length < 3)
                return new Vector3() { X = 0, Y = 0, Z = 0 };

            if (float.TryParse(cols[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float ox) &&
                float.TryParse(cols[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float oy) &&
                float.TryParse(cols[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float oz))
            {
                return new Vector3() { X = ox, Y = oy, Z = oz };
            }

            return new Vector3() { X = 0, Y = 0, Z = 0 };
        }

        /// <summary>
        /// 從 CSV 檔讀取所有點
        /// </summary>
        private static List<PointData> ReadPoints(string filePath)
        {
            List<PointData> pointList = new List<PointData>();

            // A missing file yields an empty list, so no elements of that kind are added.
            if (!File.Exists(filePath))
            {
                Console.WriteLine("Points file not found: " + filePath);
                return pointList;
            }

            string[] lines = File.ReadAllLines(filePath);
            foreach (string line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;

                string[] cols = line.Split(',');
                // Lines with fewer than three columns or any unparsable value are skipped
                // silently, which also drops a text header row; extra columns are ignored.
                if (cols.Length < 3)
                    continue;

                if (double.TryParse(cols[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double x) &&
                    double.TryParse(cols[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double y) &&
                    double.TryParse(cols[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double theta))
                {
                    pointList.Add(new PointData { X = x, Y = y, Theta = theta });
                }
            }

            return pointList;
        }

        /// <summary>
        /// 建立 DraneBexObj XML 節點
        /// </summary>
        private static XElement CreateDraneBexObj_IPad(double x, double z, double rY, string objFile)
        {
            // Differs from CreateDraneBexObj only in Y, which is offset.Y + 0.04 instead of
            // offset.Y - 0.11, and in rY, which is the CSV angle minus 90, so 90 becomes
            // "0.000000". Y uses default formatting, while X, Z and rY use six decimals.
            return new XElement("DraneBexObj",
                new XElement("Pos",
                    new XElement("X", (x + offset.X).ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("Y", (offset.Y+0.04).ToString(CultureInfo.InvariantCulture)),
                    new XElement("Z", (z + offset.Z).ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("rX", 0),
                    new XElement("rY", (rY-90).ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("rZ", 0)
                ),
                new XElement("Mesh_Scale_Rot",
                    new XElement("X", 1),
                    new XElement("Y", 1),
                    new XElement("Z", 1),
                    new XElement("rX", 0),
                    new XElement("rY", 0),
                    new XElement("rZ", 0)
                ),
                new XElement("ObjFile", objFile)
            );
        }

        /// <summary>
        /// 建立 DraneBexObj XML 節點
        /// </summary>
        private static XElement CreateDraneBexObj(double x, double z, double rY, string objFile)
        {
            // The CSV angle is written unchanged as rY, Mesh_Scale_Rot is fixed at unit scale with
            // zero rotation, and the offset is added to X and Z.
            return new XElement("DraneBexObj",
                new XElement("Pos",
                    new XElement("X", (x+offset.X).ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("Y", (offset.Y-0.11).ToString(CultureInfo.InvariantCulture)),
                    new XElement("Z", (z+offset.Z).ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("rX", 0),
                    new XElement("rY", rY.ToString("F6", CultureInfo.InvariantCulture)),
                    new XElement("rZ", 0)
                ),
                new XElement("Mesh_Scale_Rot",
                    new XElement("X", 1),
                    new XElement("Y", 1),
                    new XElement("Z", 1),
                    new XElement("rX", 0),
                    new XElement("rY", 0),
                    new XElement("rZ", 0)
                ),
                new XElement("ObjFile", objFile)
            );
        }
        
        /// <summary>
        /// Holds one parsed CSV row; X and Y are the raw values before centring and scaling, and
        /// Theta is passed through as the rY angle.
        /// </summary>
        private class PointData
        {
            public double X;
            public double Y;
            public double Theta;
        }
    }
}
