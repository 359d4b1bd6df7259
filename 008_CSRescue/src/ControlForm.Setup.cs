/*
 * Sets up the control form for a run. LoadFields_M2016 unpacks the current map archive into the
 * field-design folder, deserializes the world description into _VE, and builds both fields, their
 * gems and their environment objects into AllEntities. In assessment mode, tiles that sit close to
 * a task step's region centre get a random offset and are recorded in AllEntities.Task_Objs. That
 * lookup reads ICh_Task_Manager.MyTaskList, so tasks must be loaded before the fields.
 * UpdateGUI_forFormLoad then shows or hides controls by platform and calls LoadConditionPanel,
 * which fills sensorCC from the selected robot and, when enough entries exist, calls
 * ResetSensorsBarPoses_TwoCS to apply a fixed bar layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using BRASAREL;
using CS.Rescue.Lib;
using CS.Rescue.Map;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using CS.Math3D;

namespace CS.Rescue
{
    public partial class ControlForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Overwrites colours, bar positions and bar sizes for sensorCC entries 0 to 12 with a
        /// fixed layout, then shifts every bar up and left by one common offset. The caller runs it
        /// only when sensorCC holds at least 13 entries, because each of those indices is accessed
        /// directly.
        /// </summary>
        private void ResetSensorsBarPoses_TwoCS()
        {
            Size SensorDelta;
            // Apps other than DeepSpace and League_2020 get narrower bars. Indices 3 to 8 go in
            // two columns of three (x 63 and 146), and entries 9 and 10 stay visible.
            if ((RscSYS.curPltfm.AppID != RscSYS.RSCAppID.DeepSpace) 
                && (RscSYS.curPltfm.AppID != RscSYS.RSCAppID.League_2020))
            {
                var offsetLeft1_1 = new Size(78, 7);
                var offsetLeft1_2 = new Size(28, 7);

                // Steady-colour entries keep the white fill set below instead of taking their
                // colour from the reading.
                sensorCC[0].bSteadyColor = true; //Blue 3
                sensorCC[1].bSteadyColor = true; //Red   3
                sensorCC[2].bSteadyColor = true; //Black 3

                sensorCC[0].FillColor = whiteColor;
                sensorCC[1].FillColor = whiteColor;
                sensorCC[2].FillColor = whiteColor;
                sensorCC[0].BarPos = new Point(95, 445);
                sensorCC[0].BarSize = offsetLeft1_1;

                sensorCC[1].BarPos = new Point(95, 460);
                sensorCC[1].BarSize = offsetLeft1_1;

                sensorCC[2].BarPos = new Point(95, 475);
                sensorCC[2].BarSize = offsetLeft1_1;

                // Indices 3 to 8 are paired Red, Lime, Blue triples. Each bar's fill and its text
                // share the same colour, so the two columns read alike.
                sensorCC[3].FillColor = Color.Red; //Ultrasonic1
                sensorCC[3].TextBrush = Brushes.Red;
                sensorCC[4].FillColor = Color.Lime;
                sensorCC[4].TextBrush = Brushes.Lime;
                sensorCC[5].FillColor = Color.Blue;
                sensorCC[5].TextBrush = Brushes.Blue;
                sensorCC[6].FillColor = Color.Red;
                sensorCC[6].TextBrush = Brushes.Red;
                sensorCC[7].FillColor = Color.Lime;
                sensorCC[7].TextBrush = Brushes.Lime;
                sensorCC[8].FillColor = Color.Blue;
                sensorCC[8].TextBrush = Brushes.Blue;
                

                sensorCC[3].BarPos = new Point(63, 516);
                sensorCC[3].BarSize = offsetLeft1_2;
                sensorCC[4].BarPos = new Point(63, 531);
                sensorCC[4].BarSize = offsetLeft1_2;
                sensorCC[5].BarPos = new Point(63, 546);
                sensorCC[5].BarSize = offsetLeft1_2;
                sensorCC[6].BarPos = new Point(146, 516);
                sensorCC[6].BarSize = offsetLeft1_2;
                sensorCC[7].BarPos = new Point(146, 531);
                sensorCC[7].BarSize = offsetLeft1_2;
                sensorCC[8].BarPos = new Point(146, 546);
                sensorCC[8].BarSize = offsetLeft1_2;

                sensorCC[9].FillColor = whiteColor; //HSV Away
                sensorCC[10].FillColor = whiteColor; //HSV Front   
                sensorCC[9].bSteadyColor = true;
                sensorCC[10].bSteadyColor = true;

                sensorCC[9].BarPos = new Point(95, 586);
                sensorCC[9].BarSize = offsetLeft1_1;

                sensorCC[10].BarPos = new Point(95, 601);
                sensorCC[10].BarSize = offsetLeft1_1;

                sensorCC[11].bSteadyColor = true; //RSS
                sensorCC[11].FillColor = whiteColor;
                sensorCC[11].BarPos = new Point(95, 625);
                sensorCC[11].BarSize = offsetLeft1_1;


                sensorCC[12].bSteadyColor = true; //V_RSS
                sensorCC[12].FillColor = whiteColor;
                sensorCC[12].BarPos = new Point(95, 649);
                sensorCC[12].BarSize = offsetLeft1_1;
            }
            else
            {
                // DeepSpace and League_2020 use wider, taller bars. All six of entries 3 to 8 go
                // in one column at x 117, and entries 9 and 10 are disabled instead of placed.
                var offsetLeft1_1 = new Size(80, 9);
                var offsetLeft1_2 = new Size(58, 9);

                sensorCC[0].bSteadyColor = true; //Blue 3
                sensorCC[1].bSteadyColor = true; //Red   3
                sensorCC[2].bSteadyColor = true; //Black 3

                sensorCC[0].FillColor = whiteColor;
                sensorCC[1].FillColor = whiteColor;
                sensorCC[2].FillColor = whiteColor;
                sensorCC[0].BarPos = new Point(95, 445);
                sensorCC[0].BarSize = offsetLeft1_1;

                sensorCC[1].BarPos = new Point(95, 460);
                sensorCC[1].BarSize = offsetLeft1_1;

                sensorCC[2].BarPos = new Point(95, 475);
                sensorCC[2].BarSize = offsetLeft1_1;

                sensorCC[3].FillColor = Color.Red; //Ultrasonic1
                sensorCC[3].TextBrush = Brushes.Red;
                sensorCC[4].FillColor = Color.Lime;
                sensorCC[4].TextBrush = Brushes.Lime;
                sensorCC[5].FillColor = Color.Blue;
                sensorCC[5].TextBrush = Brushes.Blue;
                sensorCC[6].FillColor = Color.Red;
                sensorCC[6].TextBrush = Brushes.Red;
                sensorCC[7].FillColor = Color.Lime;
                sensorCC[7].TextBrush = Brushes.Lime;
                sensorCC[8].FillColor = Color.Blue;
                sensorCC[8].TextBrush = Brushes.Blue;


                sensorCC[3].BarPos = new Point(117, 516);
                sensorCC[3].BarSize = offsetLeft1_2;
                sensorCC[4].BarPos = new Point(117, 531);
                sensorCC[4].BarSize = offsetLeft1_2;
                sensorCC[5].BarPos = new Point(117, 546);
                sensorCC[5].BarSize = offsetLeft1_2;
                sensorCC[6].BarPos = new Point(117, 565);
                sensorCC[6].BarSize = offsetLeft1_2;
                sensorCC[7].BarPos = new Point(117, 580);
                sensorCC[7].BarSize = offsetLeft1_2;
                sensorCC[8].BarPos = new Point(117, 596);
                sensorCC[8].BarSize = offsetLeft1_2;

                // These two entries are disabled but stay in the list, so the indices of entries
                // 11 and 12 do not move.
                sensorCC[9].Enable = false; //HSV Away
                sensorCC[10].Enable = false; //HSV Front  

                sensorCC[11].bSteadyColor = true; //RSS
                sensorCC[11].FillColor = whiteColor;
                sensorCC[11].BarPos = new Point(95, 621);
                sensorCC[11].BarSize = offsetLeft1_1;


                sensorCC[12].FillColor = whiteColor; //V_RSS
                sensorCC[12].bSteadyColor = true;
                sensorCC[12].BarPos = new Point(95, 645);
                sensorCC[12].BarSize = offsetLeft1_1;
            }

            // Every position above is written in an outer coordinate frame, and subtracting this
            // offset converts it to panel coordinates. For example, entry 0 at (95, 445) ends at
            // (91, 32), and entry 6 at (146, 516) ends at (142, 103).
            SensorDelta = new Size(4, 413);
            for (int i = 0; i < 13; i++)
            {
                sensorCC[i].BarPos -= SensorDelta;
            }
        }
        #region 比赛场信息相关函数.
        
        /// <summary>
        /// Rebuilds sensorCC from the selected robot's components, one drawing entry per sensor
        /// kind found. Each entry gets an image, a label, a min/max range and a progress-bar
        /// position. The list is cleared first, so a missing robot or an empty component list
        /// leaves the panel with no sensors.
        /// </summary>
        private void LoadConditionPanel()
        {
            sensorCC.Clear();

            RE_Interface Component1 = new RE_Interface();
            if (AllEntities.SelectedRobot == null) return;
            // The robot type is matched by its type name text, and only these two robot classes
            // supply an interface. For any other robot, Component1 stays a freshly constructed
            // RE_Interface, and the next check decides whether to go on.
            if (AllEntities.SelectedRobot.GetType().ToString().Contains("DIY_WheelWithArm_RobotEntity"))
            {
                Component1 = ((DIY_WheelWithArm_RobotEntity)AllEntities.SelectedRobot).Get_RE_Interface();
            }
            else if (AllEntities.SelectedRobot.GetType().ToString().Contains("WheelBot_Real"))
            {
                Component1 = ((WheelBot_Real)AllEntities.SelectedRobot).Get_RE_Interface();
            }
            if ((Component1 == null) || (Component1.Components == null) || (Component1.Components.Count == 0)) return;
            int iActiveSonsors = 0;
            // Rows are 24 px apart by default and 28 px when the platform has no coordinate
            // readout. The extra space goes to the fewer visible rows.
            var SensorDelta = 24;
            int SensorStartY = 10;
            if (RscSYS.curPltfm.bHasCordinate == false)
            {
                SensorDelta = 28;
            }
            // Walks the component enum from COMPASS_BLUE up to, but not including, HSV. The entry
            // order in sensorCC therefore follows the enum order of the components the robot
            // actually has.
            for (int i = (int)COMPONENT_ENUM.COMPASS_BLUE; i < (int)COMPONENT_ENUM.HSV; i++)
            {
                var SenComponent = DIY_Helper.FindComponent(Component1, (COMPONENT_ENUM)i);
                if (SenComponent != null)
                {
                    SensorDrawingInfo MySensor = new SensorDrawingInfo();
                    // A component's own picture file is preferred. When that file is missing, a
                    // stock image is looked up by component ID.
                    if (File.Exists(SenComponent.PictureFile))
                    {
                        MySensor.Img = new Bitmap(SenComponent.PictureFile);
                    }
                    else
                    {
                        MySensor.Img = RED_StateMachine.RED_StateMachineForm.GetComponentImage((int)SenComponent.Component);
                    }
                    // The row slot comes from the count of visible sensors so far. With 24 px
                    // spacing, the third visible sensor (count 2) has its image at y 58 and its
                    // label and bar at y 62. With 28 px spacing these become 66 and 70.
                    MySensor.ImgPos = new Point(16, SensorStartY + iActiveSonsors * SensorDelta);
                    MySensor.labelPos = new Point(48, SensorStartY + 4 + iActiveSonsors * SensorDelta);
                    MySensor.SensorName = SenComponent.Name1;
                    MySensor.Min = SenComponent.Min;
                    MySensor.Max = SenComponent.Max;
                    MySensor.BarPos = new Point(131, SensorStartY + 4 + iActiveSonsors * SensorDelta);
                    MySensor.DrawType = SensorDrawingType.ProgressBar;
                    bool bCounted = true;
                    // On platforms without coordinates, RSS and V_RSS are added but disabled and
                    // not counted. The next sensor takes their slot, and the entry still keeps the
                    // list indices aligned.
                    if (RscSYS.curPltfm.bHasCordinate == false)
                    {
                        if ((i == (int)COMPONENT_ENUM.RSS) || (i == (int)COMPONENT_ENUM.V_RSS))
                        {
                            MySensor.Enable = false;
                            bCounted = false;
                        }
                    }
                    if (bCounted)
                    {
                        iActiveSonsors++;
                    }
                    sensorCC.Add(MySensor);
                }
            }

            // When all 13 entries exist, this overrides the BarPos values set in the loop with the
            // fixed layout, for every index up to 12.
            if (sensorCC.Count >= 13)
            {
                ResetSensorsBarPoses_TwoCS();
            }
        }

        private void UpdateCompetitionPanelControls()
        {
            GameState curGameState = GameInfo.game_state;
            switch (curGameState)
            {
                case GameState.STOP:
                    {
                        break;
                    }
                case GameState.READY:
                    {
                        break;
                    }
                case GameState.PLAY:
                    {
                        break;
                    }
                case GameState.PAUSE:
                    {
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        #region Load Fields

        /// <summary>
        /// Recursively deletes every file whose first four characters, upper-cased, contain
        /// preLanHead. The match is made against upper-case text, so a lower-case preLanHead
        /// matches nothing.
        /// </summary>
        private static void DeleteLanFiles(DirectoryInfo di, string preLanHead)
        {
            try
            {
                foreach (FileInfo fi in di.GetFiles())
                {
                    try
                    {
                        // Names shorter than four characters make Substring throw. The empty inner
                        // catch skips such files, and any file that fails to delete, without
                        // stopping the walk.
                        if (fi.Name.Substring(0, 4).ToUpper().Contains(preLanHead))
                        {
                            fi.Delete();
                        }
                    }
                    catch
                    {
                    }
                }

                foreach (DirectoryInfo fiDir in di.GetDirectories())
                {
                    DeleteLanFiles(fiDir, preLanHead);
                }
            }
            catch (Exception e)
            {
                // Only failures in listing a directory reach this point. They end that directory's
                // pass and are reported in a message box, not rethrown.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 深度删除目录
        /// </summary>
        /// <param name="path"></param>
        private static void DeleteDirectory(string path)
        {
            // A missing path is a no-op. Every deletion failure is swallowed, so files or folders
            // that cannot be removed are left behind without notice.
            if (Directory.Exists(path))
            {
                //删除文件
                foreach (string s in Directory.GetFiles(path))
                {
                    try
                    {
                        // Clearing attributes first lets read-only files be deleted.
                        File.SetAttributes(s, FileAttributes.Normal);
                        File.Delete(s);
                    }
                    catch (Exception)
                    {
                    }
                }

                //删除文件夹
                foreach (string s in Directory.GetDirectories(path))
                {
                    // Children are removed before the parent because Directory.Delete(path)
                    // without the recursive flag succeeds only on an empty directory.
                    DeleteDirectory(s);
                }

                try
                {
                    Directory.Delete(path);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Copies the files of sourceDirName into destDirName, creating it if needed, and recurses
        /// into subfolders only when copySubDirs is true. Unlike the delete helpers, it lets
        /// exceptions propagate.
        /// </summary>
        private static void CopyDirectory(string sourceDirName, string destDirName, bool copySubDirs = false)
        {
            DirectoryInfo di = new DirectoryInfo(sourceDirName);
            if (!di.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }
            // The subfolder list is read before the destination is created. A destination created
            // inside the source is therefore not in the list and is not copied into itself.
            DirectoryInfo[] dirs = di.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the file contents of the directory to copy.
            FileInfo[] files = di.GetFiles();
            // CopyTo with overwrite false throws IOException if a file of that name already exists
            // in the destination, which stops the whole copy.
            foreach (FileInfo file in files)
            {
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);
                // Copy the file.
                file.CopyTo(temppath, false);
            }

            // If copySubDirs is true, copy the subdirectories.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    // Create the subdirectory.
                    string temppath = Path.Combine(destDirName, subdir.Name);

                    // Copy the subdirectories.
                    CopyDirectory(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        
        /// <summary>
        /// Prepares the field-design folder, loads the world description into _VE, and builds
        /// Field1 at the origin and Field2 offset along Z. It then creates the environment objects
        /// of both worlds, puts Field1 on the map view and creates the view updater. All_AIGems and
        /// AllEntities.EnObjs are replaced here, so calling it again discards the previous run's
        /// gems and objects.
        /// </summary>
        private void LoadFields_M2016()
        {
            string mapFolder = CSF.Get(CSFolder.Map);
            MapLib_MapFile = mapFolder + RscSYS.curMap.MapFile;
            Field_DesignDir = CSF.Get(CSFolder.Field_Design);
            Field_FDFile = Field_DesignDir + "Field.FD";
            bool bHasPWD = false;
            // When the power-user marker file exists, a correct password keeps the current
            // contents of the design folder. Otherwise, including a cancelled dialog, the folder
            // is wiped and re-extracted from the map archive.
            if (File.Exists(CSF.Get(CSFolder.App) + "CSRS_RSC_BRASAREL_PowerUser.sys"))
            {
                CS.Rescue.PasswordForm passwdForm = new PasswordForm();
                passwdForm.ShowDialog();
                if (passwdForm.bOK)
                {
                    bHasPWD = true;
                }
            }
            if (!bHasPWD)
            {
                DeleteDirectory(CSF.Get(CSFolder.Field_Design));//清空 原比赛场目录.

                // The wipe must come first, so that files left from a previous map cannot mix with
                // the freshly unzipped ones.
                Archive.UnZipFolder(MapLib_MapFile, CSF.Get(CSFolder.Field_Design), Archive.GetMap());
            }


            Thread.Sleep(100);

            // The whole field description is read by XML deserialization from Field.FD in the
            // design folder. World1 and World2 below both come from this object.
            _VE = (VirtualEnv)Archive.Load_XMLObj(Field_FDFile, typeof(VirtualEnv));

            #region Load Fields(World)
            All_AIGems.Clear();


            #region Field1 World Field1
            AllEntities.Field1 = new FieldDesigner();
            AllEntities.Field1.field_info.BackGroundPic = Field_DesignDir + "FieldA\\Background.bmp";
            // The background is loaded through LoadBitmapUnlocked, so the file is not held open
            // and a later wipe of the design folder can delete it.
            AllEntities.FieldMap1 = LoadBitmapUnlocked(AllEntities.Field1.field_info.BackGroundPic);

            AllEntities.Field1.LoadField2016(ref _VE.World1); 
            AllEntities.Field1.Position = new Vector3(0, 0, 0);
            AllEntities.Field1.ID = 1;
            TreasureHuntField vF = Add_TreasureHuntField(AllEntities.Field1);
            vF.CreateFixEntity(6020);
            AllEntities.Field1.InitFieldMapInfo(Field_DesignDir + "FieldA\\ObjectBox.bmp",
                                                Field_DesignDir + "FieldA\\Trap.bmp",
                                                Field_DesignDir + "FieldA\\SpecialZone.bmp",
                                                Field_DesignDir + "FieldA\\Swampland.bmp",
                                                Field_DesignDir + "FieldA\\Obstacle.bmp", null);
            // All_AIGems was cleared above and only Field1's gems have been added so far. The
            // deactivation loop below therefore affects only World1 gems, and Field2's gems,
            // loaded later, stay active.
            LoadGems(AllEntities.Field1);

            if (!RscSYS.curPltfm.bHasWorld1)
            {
                vF.bActive = false;
                foreach (AIGemInfo AIGem in All_AIGems)
                {
                    AIGem.gem.bActive = false;
                }
            }
            #endregion

            #region Field2 World Field2
            AllEntities.Field2 = new FieldDesigner();
            AllEntities.Field2.field_info.BackGroundPic = Field_DesignDir + "FieldB\\Background.bmp";
            AllEntities.FieldMap2 = LoadBitmapUnlocked(AllEntities.Field2.field_info.BackGroundPic);

            AllEntities.Field2.LoadField2016(ref _VE.World2, RscSYS.curPltfm.bHasBlindArea); 
            // Field2 sits 10 units along Z from Field1. World2 object positions below add this
            // offset, while World1 objects need none because Field1 is at the origin.
            AllEntities.Field2.Position = new Vector3(0, 0, 10);
            AllEntities.Field2.ID = 2;
            // CurField is set to Field1 before Field2's map info and gems are loaded, and again
            // afterwards, so it always points to World1 once loading ends.
            AllEntities.CurField = AllEntities.Field1;
            TreasureHuntField vF2 = Add_TreasureHuntField(AllEntities.Field2);
            vF2.CreateFixEntity(6030);
            // This branch tests the default app ID, not curPltfm.AppID. For DeepSpace, Field2 gets
            // an extra sixth map, ObjectBoxR.bmp. Other apps pass null for it.
            if (RscSYS.GetDeafault_AppID() != RscSYS.RSCAppID.DeepSpace)
            {
                AllEntities.Field2.InitFieldMapInfo(Field_DesignDir + "FieldB\\ObjectBox.bmp",
                                                    Field_DesignDir + "FieldB\\Trap.bmp",
                                                    Field_DesignDir + "FieldB\\SpecialZone.bmp",
                                                    Field_DesignDir + "FieldB\\Swampland.bmp",
                                                    Field_DesignDir + "FieldB\\Obstacle.bmp", null);
            }
            else
            {
                AllEntities.Field2.InitFieldMapInfo(Field_DesignDir + "FieldB\\ObjectBox.bmp",
                                                    Field_DesignDir + "FieldB\\Trap.bmp",
                                                    Field_DesignDir + "FieldB\\SpecialZone.bmp",
                                                    Field_DesignDir + "FieldB\\Swampland.bmp",
                                                    Field_DesignDir + "FieldB\\Obstacle.bmp",
                                                    Field_DesignDir + "FieldB\\ObjectBoxR.bmp");
            }

            LoadGems(AllEntities.Field2);
            Field_ObstacleBMP_A = Field_DesignDir + "FieldA\\Obstacle.bmp";
            Field_ObstacleBMP_B = Field_DesignDir + "FieldB\\Obstacle.bmp";
            #endregion

            #region 加载 场地对象(含定位标记)
            
            AllEntities.CurField = AllEntities.Field1;
            PB_FieldMap.BackgroundImage = AllEntities.FieldMap1;
            PB_FieldMap.BackgroundImageLayout = ImageLayout.Stretch;

            AllEntities.EnObjs = new List<BRASAREL_Entity>();
            // World1 objects are created only on platforms that have World1. World2 objects are
            // always created.
            if (RscSYS.curPltfm.bHasWorld1)
            {
                foreach (FieldObject f in _VE.World1.FieldObjects)
                {
                    if (f.ObjType == FieldObjectType.EnvObject)
                    {
                        // World coordinates map from the field description as X from CX, height
                        // from CV and Z from CY. Rotation takes rX, Rot and rZ in that order.
                        Vector3 Position = new Vector3(f.CX, f.CV, f.CY);
                        Vector3 Angles = new Vector3(f.rX, f.Rot, f.rZ);
                        string file_name = Field_DesignDir + "Entity\\" + _VE.GetObj(f.ObjID);
                        BRASAREL_Entity ent = new BRASAREL_Entity();

                        EnvObjDesp eod = _VE.GetObjDesp(f.ObjID); //W1 只有 increnmental tile, 其中 EnvObjDesp 无 视线遮挡说明.
                        // Each object carries the appear and disappear times from its description,
                        // so objects can show up and vanish during a run.
                        ent.SetShowTime(eod.AppearTime, eod.DisappearTime);

                        // Each entity gets a unique name from a new GUID, so repeated object IDs
                        // never clash.
                        ent.Create(file_name, "EO_" + Guid.NewGuid().ToString(), Position, Angles);
                        AllEntities.EnObjs.Add(ent);
                    }
                }
            }

            int Task_TaskID = -1;
            int Task_StepID = 0;
            Random rnd = new Random();
            foreach (FieldObject f in _VE.World2.FieldObjects)
            {
                if (f.ObjType == FieldObjectType.EnvObject)
                {
                    Vector3 Position = new Vector3(f.CX + AllEntities.Field2.Position.X, f.CV, f.CY + AllEntities.Field2.Position.Z);
                    Vector3 Angles = new Vector3(f.rX, f.Rot, f.rZ);
                    String file_name = Field_DesignDir + "Entity\\" + _VE.GetObj(f.ObjID);
                    BRASAREL_Entity ent = new BRASAREL_Entity();

                    EnvObjDesp eod = _VE.GetObjDesp(f.ObjID); //W2  None of EnvObjDesp has  视线遮挡说明.
                    ent.SetShowTime(eod.AppearTime, eod.DisappearTime);

                    {
                        file_name = file_name.ToLower();
                        // The file name is lower-cased before the test, so the tile check ignores
                        // case. The lower-cased name is also the path passed to Create.
                        bool bIsW2Tile = file_name.ToLower().Contains("brasarel_t"); //Either small tiles w/wo Tape (BRASAREL_TS/W) or big tile (BRASAREL_T or BRASAREL_T1)
                        if (CSF.bAssessment && bIsW2Tile)
                        {
                            var adjY = 0.022f;
                            // The task and step IDs are reset for each tile so that a match from
                            // an earlier tile cannot be recorded for this one.
                            Task_TaskID = -1;
                            Task_StepID = 0;
                            var taskObjType = Get_Task_ObjType(Position, ref Task_TaskID, ref Task_StepID);
                            // Type 0 is only raised by adjY, without sideways offset. For types 1
                            // to 3 the random offset grows with the type: ±0.1, ±0.2 and ±0.3 on X
                            // and Z. For example, NextDouble 0.75 for type 1 gives 0.75*0.2-0.1 =
                            // 0.05.
                            if (taskObjType == 0) //找到 定位标记
                            {
                                Position = new Vector3(Position.X, Position.Y + adjY, Position.Z);
                            }
                            else if (taskObjType == 1) //找到 Tile1
                            {
                                Position = new Vector3(Position.X + (float)((rnd.NextDouble() * 0.2) - 0.1), Position.Y + adjY, Position.Z + (float)((rnd.NextDouble() * 0.2) - 0.1));
                            }
                            else if (taskObjType == 2) //找到 Tile4
                            {
                                Position = new Vector3(Position.X + (float)((rnd.NextDouble() * 0.4) - 0.2), Position.Y + adjY, Position.Z + (float)((rnd.NextDouble() * 0.4) - 0.2));
                            }
                            else if (taskObjType == 3) //找到 Tile把手
                            {
                                Position = new Vector3(Position.X + (float)((rnd.NextDouble() * 0.6) - 0.3), Position.Y + adjY, Position.Z + (float)((rnd.NextDouble() * 0.6) - 0.3));
                            }
                        }
                        ent.Create(file_name, "EO_" + Guid.NewGuid().ToString(), Position, Angles);
                        AllEntities.EnObjs.Add(ent);
                        // Only tiles matched to a task step are stored in Task_Objs under that
                        // step's task and step index. Two tiles matched to the same step leave the
                        // later one stored.
                        if (CSF.bAssessment && bIsW2Tile && (Task_TaskID > -1))
                        {
                            AllEntities.Task_Objs[Task_TaskID, Task_StepID] = ent;
                        }
                    }
                }
            }
            #endregion

            AllEntities.ViewUpdater = new ViewUpdateEntity();
            AllEntities.ViewUpdater.Name = "ViewUpdater";

            
            #endregion
        }

        /// <summary>
        /// 返回是否在定位盘上, TaskID表示C队/线下赛的多阶段
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        private int Get_Task_ObjType(Vector3 pos, ref int TaskID, ref int StepID)
        {
            // Finds the task step whose region centre is nearest to pos in the X-Z plane, using
            // squared distance. The search starts at 10000, so any step closer than 100 units wins
            // at first. Null tasks and tasks without steps are skipped.
            float mDist = 10000;
            TaskID = -1;
            for (int k = 0; k < ICh_Task_Manager.MyTaskList.Count; k++)
            {
                ICh_Task CT = ICh_Task_Manager.MyTaskList[k];
                if (CT == null)
                    continue;
                if (CT.TaskSteps == null)
                    continue;
                for (int m = 0; m < CT.TaskSteps.Count; m++)
                {
                    float deltaX = pos.X - CT.TaskSteps[m].RgnCtX;
                    float deltaZ = pos.Z - CT.TaskSteps[m].RgnCtZ;
                    float deltaDist = deltaX * deltaX + deltaZ * deltaZ;
                    // Because only strictly larger distances are skipped, a step at the same
                    // distance as the current best replaces it, so the last step found among ties
                    // wins.
                    if (deltaDist > mDist)
                        continue;
                    mDist = deltaDist;
                    TaskID = k;
                    StepID = m;
                }
            }
            // The threshold is compared with squared distance, so the match radius is about 0.167.
            // An offset of (0.1, 0.1) gives 0.02 and matches, while (0.15, 0.1) gives 0.0325 and
            // returns -1.
            double delta1 = 0.028;
            if (mDist > delta1)
            {
                TaskID = -1;
            }
            // On a match, the step's iObjType is returned with TaskID and StepID set. Otherwise -1
            // is returned, with TaskID -1 and StepID left as found.
            if (TaskID > -1)
            {
                return ICh_Task_Manager.MyTaskList[TaskID].TaskSteps[StepID].iObjType;
            }
            return -1;
        }

        /// <summary>
        /// Returns an in-memory copy of the image file. Disposing the file-backed bitmap releases
        /// the file handle, so the file can later be overwritten or deleted while the copy is still
        /// in use.
        /// </summary>
        private Bitmap LoadBitmapUnlocked(string file_name)
        {
            using (Bitmap bmp = new Bitmap(Path.GetFullPath(file_name)))
            {
                return new Bitmap(bmp);
            }
        }
        #endregion

        #region Create Entity()

        /// <summary>
        /// Applies per-platform GUI state once the form loads. It selects a robot, fills the sensor
        /// panel for it, puts the game and map views into their initial modes, and sets panel
        /// colours by app.
        /// </summary>
        void UpdateGUI_forFormLoad()
        {
            if (RscSYS.curPltfm.bHasRealBot)
            {
                // The virtual blue robot is selected before LoadConditionPanel runs below, because
                // that method reads AllEntities.SelectedRobot and leaves the panel empty when none
                // is set.
                SelectRobot(AllEntities.Virtual_Blue);

                UpdateRobotButtons();
            }

            if (RscSYS.curPltfm.bHasWorld1 == false)
            {
                PB_GameVirtual.Visible = false;
                PB_GameCoSpace.Visible = false;
                PB_WorldA.Visible = false;
                PB_WorldB.Visible = false;
            }


            LoadConditionPanel();

            // The click handlers are called directly with null sender and arguments to apply their
            // default view, so they must not rely on either argument.
            PB_GameVirtual_Click(null, null);
            pB_MapTeldeno_Click(null, null);

            if (RscSYS.curPltfm.bHasVision)
            {
                PB_Map_Camera.Visible = true;
                PB_Map_Map.Visible = true;
                PB_Map_Video.Visible = true;
                PB_Map_GrabImg.Visible = true;
                // The map image moves 20 px right when the vision buttons are shown.
                PB_FieldMap.Location += new Size(20, 0);
            }

            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.Home_Service)
            {                
                // Each group of apps gets its own dark background colour for the map and sensor
                // panels. Apps not listed keep the designer colours.
                panel_Map.BackColor = Color.FromArgb(50, 10, 1);
                panel_Sensors.BackColor = Color.FromArgb(50, 10, 1);
            }
            else if ((RscSYS.curPltfm.AppID == RscSYS.RSCAppID.GolfCar) || (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.AGV))
            {               
                panel_Map.BackColor = Color.FromArgb(3, 30, 19);
                panel_Sensors.BackColor = Color.FromArgb(3, 30, 19);
            }
            else if ((RscSYS.curPltfm.AppID == RscSYS.RSCAppID.HRG_Logistics) || (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.Disaster_Default))
            {                
                panel_Map.BackColor = Color.FromArgb(12, 28, 37);
                panel_Sensors.BackColor = Color.FromArgb(12, 28, 37);
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.DeepSpace)
            {               
                panel_Map.BackColor = Color.FromArgb(38, 18, 45);
                panel_Sensors.BackColor = Color.FromArgb(38, 18, 45);
            }
        }

        #region Call Functions

        #endregion

        #endregion


        #region Override Functions

        /// <summary>
        /// 仿真结束后调用的函数，主要用于清除所有开辟的物理资源
        /// </summary>
        public void Release()
        {
            // Closes both real robots. It is called after a run to free their resources.
            AllEntities.Real_Blue.Close();
            AllEntities.Real_Red.Close();
        }

        private void ControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the simulator form first lets it veto the shutdown. Its cancel flag is
            // copied into e.Cancel, so this form stays open when that flag is set.
            if (dranebexSimForm != null)
            {
                dranebexSimForm.Close();
                e.Cancel = dranebexSimForm.bDRANEBEXSimClosing_Cancel;
            }
            Thread.Sleep(100);
        }

        
        /// <summary>
        /// 添加智能体对象(Add_IAgent())
        /// </summary>
        void Add_IAgent()
        {
            // A count of zero or less creates no agents and leaves AllEntities.IAgents as it was.
            if(RscSYS.curPltfm.MovingObjInWorld2 <= 0)
            {
                return;
            }

            // The shared moving-object list starts with the two virtual robots. Each new agent is
            // appended after it is constructed, so an agent's constructor receives the robots plus
            // the agents built before it.
            List<BRASAREL_Entity> MovingObjs = new List<BRASAREL_Entity>();
            MovingObjs.Add(AllEntities.Virtual_Blue);
            MovingObjs.Add(AllEntities.Virtual_Red);
            AllEntities.IAgents = new List<IAgent>();
            for (int i = 0; i < RscSYS.curPltfm.MovingObjInWorld2; i++)
            {                
                IAgent CIA  = new IAgent(CSF.Get(CSFolder.Field_Design) + "robot\\Agent.obj", AllEntities.Field2, MovingObjs);
                AllEntities.IAgents.Add(CIA);
                MovingObjs.Add(CIA);
            }

            // Once every agent exists, each one is handed the full list. With three agents, each
            // receives five entries: two robots and three agents, itself included.
            foreach (IAgent  CIA in AllEntities.IAgents)
            {
                CIA.SetMovingObjs(MovingObjs);
            }
        }

        void ChangeToolTipContent()
        {
            //操作说明(仅供操作界面上需要灵活掌握的按钮操作说明,不需要方便学习的按钮不要添加操作说明!!!)
            toolTipControlPanal.SetToolTip(PB_Map_Map, RscSYS.Get("Show Map", "显示地图"));
            // RscSYS.Get picks the English or Chinese text. For the bitmap data and video buttons,
            // the target file path under App_Data is appended so the tooltip shows where files are
            // saved.
            toolTipControlPanal.SetToolTip(PB_Map_Camera, RscSYS.Get("Show the video of selected robot", "显示选定机器人的视频"));
            toolTipControlPanal.SetToolTip(PB_Map_GrabImg, RscSYS.Get("Save Bitmap Data to", "保存位图数据到：") + CSF.Get(CSFolder.App_Data) + "DRANEBEX_RSC.bmd");
            toolTipControlPanal.SetToolTip(PB_Map_Video, RscSYS.Get("Save Bitmap video to", "保存位图视频到：") + CSF.Get(CSFolder.App_Data) + "DRANEBEX_RSC.bmv");
            toolTipControlPanal.SetToolTip(PB_Map_Video_Stop, RscSYS.Get("Stop Bitmap Data video", "停止保存位图视频"));

            toolTipControlPanal.SetToolTip(pB_GameStop, RscSYS.Get("Stop Game", "停止比赛"));
            toolTipControlPanal.SetToolTip(pB_GamePlay, RscSYS.Get("Start/Continue Game", "开始/继续比赛"));
            toolTipControlPanal.SetToolTip(pB_GamePause, RscSYS.Get("Pause Game", "暂停比赛"));
            toolTipControlPanal.SetToolTip(pB_GameReset, RscSYS.Get("Game Reset", "重置比赛"));

            toolTipControlPanal.SetToolTip(pB_AI, RscSYS.Get("Edit AI", "AI编程"));
            toolTipControlPanal.SetToolTip(pB_AIDebug, RscSYS.Get("Debug AI", "AI调试"));

            toolTipControlPanal.SetToolTip(PB_WorldA, RscSYS.Get("Go to World 1", "跳转世界-1"));
            toolTipControlPanal.SetToolTip(PB_WorldB, RscSYS.Get("Go to World 2", "跳转世界-2"));
        }

        /// <summary>
        /// Assessment mode shows the task selector and disables relocation, world switching and the
        /// red robot. Outside that mode the selector is hidden.
        /// </summary>
        void LoadTaskes_IntoCoboBox()
        {
            if (CSF.bAssessment)
            {
                PB_Blue_Relocate.Enabled = false;
                ComboBox_Taskes.Visible = true;
                ComboBox_Taskes.Enabled = true;
                ComboBox_Taskes.FlatStyle = FlatStyle.Flat;
                PB_WorldA.Visible = false;
                PB_WorldB.Visible = false;
                PB_VirtualRed.Enabled = false;
            }
            else
            {
                ComboBox_Taskes.Visible = false;
                ComboBox_Taskes.Enabled = false;
            }
            // When tasks exist, the list is refilled with task names in MyTaskList order, so each
            // combo index equals the task index. The first task is selected and made the current
            // task.
            if (ICh_Task_Manager.HasTask())
            {
                ComboBox_Taskes.Items.Clear();
                for (int i = 0; i < ICh_Task_Manager.MyTaskList.Count; i++)
                {
                    ComboBox_Taskes.Items.Add(ICh_Task_Manager.MyTaskList[i].TaskName);
                }
                ComboBox_Taskes.SelectedIndex = 0;
                ICh_Task_Manager.curTask = 0;
            }
        }
        #endregion
    }
}
