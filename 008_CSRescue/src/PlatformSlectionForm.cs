/*
 * Shows a category dialog and, when OK is pressed, turns the checked radio button into a platform
 * and map folder ID, loads that folder's map library, and publishes the chosen platform and map
 * through RscSYS static fields. The library's maps get display names from a DEF text file beside
 * the library file, and only the first map is taken, and only if its file checks out. Closing the
 * dialog any way other than through a successful OK stops the simulation form and ends the
 * process.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRASAREL;
using CS.Base.Doc;
using static CS.Base.Doc.RscSYS;

namespace CS.Rescue
{
    public partial class PlatformSlectionForm : Form
    {
        /// <summary>
        /// Static, so other code can read it without this form; bt_OK_Click fills it with the app
        /// ID, map library and its name.
        /// </summary>
        public static string curMapInfo = "";
        /// <summary>
        /// Stays null when the parameterless constructor is used, so closing then exits without
        /// stopping anything.
        /// </summary>
        private DRANEBEXSimForm dranebexSimForm;
        private RSCMapLib curMapLib;
        private RSCMap curMap;
        private RSCPlatform curPlatform;
        public PlatformSlectionForm()
        {
            InitializeComponent();
        }
        public PlatformSlectionForm(DRANEBEXSimForm csrsForm)
        {
            dranebexSimForm = csrsForm;
            InitializeComponent();
        }

        /// <summary>
        /// Only a close with DialogResult OK, set just before Close in bt_OK_Click, lets the
        /// program continue; any other close stops the simulation form if one was given and exits
        /// with code 0.
        /// </summary>
        private void PlatformSlectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }

            if (dranebexSimForm != null)
            {
                dranebexSimForm.StopCSRS();
            }
            Environment.Exit(0);
        }

        private void PlatformSlectionForm_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns null if the library file is missing or anything throws; otherwise returns the
        /// library, renamed where the DEF file allows.
        /// </summary>
        private RSCMapLib LoadMapLib_Help(string ML_File, CBase.LanguageID lan)
        {
            try
            {
                string Gs_mlFile = CSF.Get(CSFolder.Map) + ML_File;
                if (!File.Exists(Gs_mlFile)) return null;

                RSCMapLib Gs_MapLib = (RSCMapLib)BRASAREL.Archive.LoadObj(Gs_mlFile, typeof(RSCMapLib), BRASAREL.Archive.GetMap());

                FileInfo fi = new FileInfo(Gs_mlFile);
                string DEFFile = fi.Directory.FullName + @"\DEF.txt";
                // Chinese picks DEFCN.txt; every other language uses DEF.txt.
                if (lan == CBase.LanguageID.CN) DEFFile = fi.Directory.FullName + @"\DEFCN.txt";
                if (!File.Exists(DEFFile)) return Gs_MapLib;
                string[] sDEF = File.ReadAllLines(DEFFile);
                if (sDEF == null || sDEF.Length < 1) return Gs_MapLib;
                if (Gs_MapLib.Maps == null || Gs_MapLib.Maps.Count == 0) return Gs_MapLib;
                // Each line is split on commas and semicolons with empty pieces dropped; lines
                // with fewer than two fields are skipped and extra fields are ignored. For
                // example, "abc;Arena" renames the first map whose MapFile contains "abc", in any
                // case, to "Arena".
                foreach (var curLine in sDEF)
                {
                    string[] ss = new[] { ",", ";" };
                    string[] fields = curLine.Split(ss, StringSplitOptions.RemoveEmptyEntries);
                    if (fields != null && fields.Length >= 2)
                    {
                        RSCMap cMap = null;
                        foreach (var map in Gs_MapLib.Maps)
                        {
                            if (map.MapFile.ToLower().Contains(fields[0].ToLower()))
                            {
                                cMap = map;
                                break;
                            }
                        }
                        // An unmatched name shows a bilingual message and moves on to the next
                        // line.
                        if (cMap == null)
                        {
                            CBase.LanHelp.Show("Please check the Map File:" + fields[0] + ".", "请检查地图名字文件" + fields[0] + "。");
                            continue;
                        }
                        cMap.Name = fields[1];
                    }
                }
                return Gs_MapLib;
            }
            catch (Exception e)
            {
                CBase.LanHelp.Show("Error Info:\r\n\r\n" + e.ToString(), "出错信息:\r\n\r\n" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Keeps only the first map, and only if its file exists in the map folder with exactly the
        /// recorded FileLength; otherwise curMap keeps its earlier value.
        /// </summary>
        private void LoadMapLib_Map(string MapID, string CFL_Name, CBase.LanguageID lanID)
        {
            curMapLib = LoadMapLib_Help( CFL_Name, lanID);
            if (curMapLib != null && curMapLib.Maps != null && curMapLib.Maps.Count > 0)
            {
                foreach (var i in curMapLib.Maps)
                {
                    i.MapFile = RscSYS.GetShortMapName_atMapLib(i.MapFile);
                }
                var map = curMapLib.Maps[0];
                FileInfo fi = new FileInfo(CSF.Get(CSFolder.Map) + map.MapFile);
                if (!fi.Exists) return;
                if (map.FileLength != fi.Length) return;
                curMap = map;
            }
        }

        private void SaveMapLib()
        {
            try
            {
                // Nothing is saved unless a platform, library and map are all set; errors are
                // shown, not thrown.
                if (curPlatform == null || curMapLib == null || curMap == null) return;
                RscSYS.SaveDeafaultInfo(curPlatform.AppID, curMapLib.MapID, curMap.MapFile);
            }
            catch (Exception e)
            {
                CBase.LanHelp.Show("Error Info:\r\n\r\n" + e.ToString(), "出错信息:\r\n\r\n" + e.ToString());
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Preliminary uses platforms[1] and RWB, Advanced and SuperTeam use platforms[0] and
            // RWA, and Vision uses platforms[5] and RSU.
            string MapID = "";

            if (rB_Primary.Checked)//preliminary
            {
                curPlatform = RscSYS.getSI().platforms[1];
                MapID = "RWB";
            }
            else if (rB_Open.Checked)
            {
                curPlatform = RscSYS.getSI().platforms[0];
                MapID = "RWA";
                curPlatform.bSuperTeam = false;
            }
            else if (rB_SuperTeam.Checked)
            {
                curPlatform = RscSYS.getSI().platforms[0];
                MapID = "RWA";
                curPlatform.bSuperTeam = true;
                curPlatform.bHasRealBot = true;
            }
            else if (rb_Vision.Checked)
            {
                curPlatform.bSuperTeam = false;
                curPlatform = RscSYS.getSI().platforms[5];
                MapID = "RSU";
                curPlatform.bSuperTeam = false;
                curPlatform.bHasRealBot = true;
            }

            // English is forced here, so the DEF.txt names are the ones applied.
            CBase.LanHelp.iLanShow = CBase.LanguageID.EN;
            // The library path is relative to the map folder, e.g. "RWB\DEF.ML".
            LoadMapLib_Map(MapID, MapID + @"\DEF.ML", CBase.LanHelp.iLanShow);

            RscSYS.curMap = curMap;
            RscSYS.curPltfm = curPlatform;
            curMapInfo = "AppID:" + curPlatform.AppID + "; DispName:" + curMapLib + "; MapName:" + RscSYS.Get(curMapLib?.Name, curMapLib?.NameCN);
            // Without a valid map this returns with the dialog still open and no OK result, so the
            // user can try again.
            if (curMap == null || curMapLib?.MapID == null) return;


            curMap.MapFile = RscSYS.GetShortMapName_atMapLib(curMap.MapFile);
            RscSYS.curMap = curMap;
            RscSYS.curPltfm = curPlatform;
            SaveMapLib();
            // For "RWA" the bundle name ends up as "rwa.map1".
            string AssetBundleName = MapID + ".map1";
            CS.Base.Doc.RscSYS.U3D_AssetBundle_Name = AssetBundleName;
            CS.Base.Doc.RscSYS.U3D_AssetBundle_Name = CS.Base.Doc.RscSYS.U3D_AssetBundle_Name.ToLower();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void rB_Open_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rB_Primary_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rb_Vision_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
