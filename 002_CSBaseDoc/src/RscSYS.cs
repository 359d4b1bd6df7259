namespace CS.Base.Doc
{
    using System;
    using System.IO;
    using System.Collections.Generic;

    using CBase;
    using BRASAREL;
    using CS.Core;
    using CS.Device;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public static class RscSYS
    {
        static public bool bRegRCJ = false;

        static public bool bIsRSCInstanced = false;

        static public string U3D_AssetBundle_Name = "exp";

        static public string RCAP_RSCVersion = "6.6.8";

        static public string RCJ_RSCVersion = "6.6.8";

        public static String RSC_SYS_Folder;

        public enum RSCAppID
        {
            RWA = 0,
            RWB = 1,
            RS2 = 2,
            RSP = 3,
            RSS = 4,
            RSU = 5,

            // Names the editors and the control program also use. The platforms array is indexed
            // by the values above, so these alias them (UserInterfaceEditor is 1 and RSC_Editor 5;
            // the Python strip of the editor counts FSII, DW and FSI from 2), and the platforms of
            // other challenges, which this program does not hold, lie outside the array.
            PY_FI = RWB,
            UserInterfaceEditor = RWB,
            FSII = RS2,
            Rescue = RS2,
            DW = RSP,
            Space_TSR = RSP,
            FSI = RSS,
            TRC = RSS,
            U19 = RSS,
            UNV = RSU,
            RSC_Editor = RSU,
            LineFollowerEliteMaze = 100,
            SuperSimRed,
            TriBot,
            Sprocket,
            DeepSpace,
            League_2020,
            Home_Service,
            GolfCar,
            AGV,
            HRG_Logistics,
            Disaster_Default,
            XR00,
            XR01,
            XR02,
            XR03,
            XR04,
            XR05,
            FireRescue2,
            EvacuationSimulator2,
            World_2,
            World_3,
            World_4,
            World_5,
            DRANEBEX,
            gf3,
        }

        public enum BotType
        {
            BotRoll = 0,
            VRBotD1 = 1
        }

        public enum RegStatus
        {
            NotAdded = 0,       //当前不可用
            UnRegistered = 1,   //可将登记变成已登记
            Registered = 2,     //继续可用
            OutOfDate = 3,       //不可用
            Bonding = 4
        }

        public class DefaultRSCInfo
        {
            public LanguageID LanguageID;

            public RSCAppID AppID;
            public string MapLibID;
            public string NapFileName;

        }
        private static DefaultRSCInfo _DfSysInfo = new DefaultRSCInfo ();

        public class RSCMap
        {
            public string MapFile;

            public long FileLength;

            public string Name = "";

            public string NameCN = "";

            public string Password;

            public int DL_Year;
            public int DL_Day;
            public int DL_Month;

            public override string ToString()
            {
                String p = Name;
                if (p == null || p.Length == 0)
                {
                    return RscSYS.Get("Rescue Map", "搜救地图");
                }
                return p;
            }
        }

        public class RSCMapLib
        {
            public string MapID = "";

            public string MapVer = "1.0.0";

            public string Name = "";

            public string NameCN = "";

            public List<RSCMap> Maps = new List<RSCMap>();

            public bool bCompete;

            public RSCAppID AppID;

            public RegStatus Status;

            public int Days;

            public override string ToString()
            {
                String s = Name;
                if (NameCN.Length > 2)
                {
                    s = LanHelp.Get(Name, NameCN);
                }
                if (Status == RegStatus.NotAdded)
                    s += LanHelp.Get("(No Platfrom)", "(没平台)");
                if (Status == RegStatus.UnRegistered)
                    s += LanHelp.Get("(Unregistered)", "(未注册)");
                if (Status == RegStatus.OutOfDate)
                    s += LanHelp.Get("(Out of Date)", "(已过期)");
                return s;
            }
        }

        public class RSCPlatform
        {
            public RSCAppID AppID;

            public RegStatus Status;

            public string RDIFile;

            /// <summary>
            /// 小于0， 未登记。 大于3时才有效
            /// </summary>
            public int Days;

            public bool bCompete;

            public string Name = "";

            public string NameCN = "";

            public BotType BotType;

            public int MovingObjInWorld2;

            public bool bSuperTeam;

            public bool bRegenrateGem;

            public bool bStopWhenCollectedAllGem;

            public bool bRandomPlaceGem;

            public bool bHasSuperGem = true;
            public bool bHasTeleport;

            public bool bHasWorld1;

            public bool bHasRealBot;

            public bool bHasWall;

            public bool bHasShadow;

            public bool bHasCordinate;

            public bool bHasBlindArea;

            public bool bHasVision;

            public int CompetitionDuration_CS;
            public int CompetitionDuration_CS_Diff;
            public int CompetitionDuration_VR;

            public override string ToString()
            {
                string v = RCAP_RSCVersion;
                if (AppID == RSCAppID.RWA || AppID == RSCAppID.RWB)
                {
                    v = RCJ_RSCVersion;
                }
                String s = Name + "    V" + v +":"+ CSF.CoreVersion;
                if (NameCN.Length > 2)
                {
                    s = LanHelp.Get(Name, NameCN) + "    V" + v + ":" + CSF.CoreVersion;
                }
                if (Status == RegStatus.NotAdded)
                    s += LanHelp.Get("(No Platfrom)", "(没平台)");
                if (Status == RegStatus.UnRegistered)
                    s += LanHelp.Get("(Unregistered)", "(未注册)");
                if (Status == RegStatus.OutOfDate)
                    s += LanHelp.Get("(Out of Date)", "(已过期)");
                return s;
            }
        }


        public class SysInfo
        {
            public string Version;
            public RSCPlatform[] platforms = new RSCPlatform[(int)RSCAppID.RSU + 1];

            public List<RSCMapLib> MapLibs = new List<RSCMapLib>();

        }

        static private String HW_StName = "CSP";

        static private String HWType = "U1";

        static private bool bInited = false;

        static private SysInfo _RSC_SysInfo = new SysInfo();

        public static RSCPlatform curPltfm;

        public static RSCMap curMap;

        public static String[] MapIDs_RWB = new String[]
        {
            "RWB"
        };

        public static String[] MapIDs_RWA = new String[]
        {
            "RWA"
        };

        public static String[] MapIDs_FS = new String[]
        {
            "R20",
            "R21",
            "R22",
            "R23",
            "R24",
            "R25",
            "R26",
            "R27",
            "R28",
            "R29",
            "R2A",
            "R2B",
            "R2C",
            "R2D",
            "R2E",
            "R2F"
        };

        public static String[] MapIDs_U12 = new String[]
        {
            "RP0",
            "RP1",
            "RP2",
            "RP3",
            "RP4",
            "RP5",
            "RP6",
            "RP7",
            "RP8",
            "RP9",
            "RPA",
            "RPB",
            "RPC",
            "RPD",
            "RPE",
            "RPF"
        };

        public static String[] MapIDs_U19 = new String[]
        {
            "RS0",
            "RS1",
            "RS2",
            "RS3",
            "RS4",
            "RS5",
            "RS6",
            "RS7",
            "RS8",
            "RS9",
            "RSA",
            "RSB",
            "RSC",
            "RSD",
            "RPS",
            "RSF"
        };

        public static String[] MapIDs_UNV = new String[]
        {
            "RU0",
            "RU1",
            "RU2",
            "RU3",
            "RU4",
            "RU5",
            "RU6",
            "RU7",
            "RU8",
            "RU9",
            "RUA",
            "RUB",
            "RUC",
            "RUD",
            "RPU",
            "RUF"
        };

        public static string Get(string EnStr, string CnString)
        {
            return LanHelp.Get(EnStr, CnString);
        }

        public static String GetAIString()
        {
            return "AI_RSC_" + _DfSysInfo.AppID.ToString() + "_V2023";
        }

        public static SysInfo InitAndGetSysInfo()
        {
            InitSysInfo_RSC(false);
            return _RSC_SysInfo;
        }


        /// <summary>
        /// Loads Sys.SI when allowed and it parses, stamping it with RCAP_RSCVersion; otherwise
        /// builds the six platform definitions and saves them to Sys.SI. A read or parse failure
        /// falls through to the rebuild.
        /// </summary>
        static private void InitSysInfo_RSC(bool bLoadedFromFile = true)
        {
            string satfn = CSF.Get(CSFolder.CSRS_APP_Sys) + "Sys.SI";

            // Cleared first so that a failed or skipped load ends in the rebuild below instead of
            // keeping the earlier instance.
            _RSC_SysInfo = null;
            try
            {
                if (bLoadedFromFile && File.Exists(satfn))
                {
                    _RSC_SysInfo = Archive.LoadObj(satfn, typeof(SysInfo), Archive.GetMap()) as SysInfo;
                    if (_RSC_SysInfo != null)
                    {
                        _RSC_SysInfo.Version = RCAP_RSCVersion;
                    }
                }
            }
            catch
            {
                _RSC_SysInfo = null;
            }
            if (_RSC_SysInfo != null)
            {
                // A loaded file wins over the hard-coded defaults, so changes to the defaults
                // below only take effect once Sys.SI is rebuilt.
                return;
            }
            _RSC_SysInfo = new SysInfo();
            _RSC_SysInfo.Version = RCAP_RSCVersion;
            String rdiname_U19U19 = "car.rdi";
            String rdiname_POOL = "carR3.rdi";
            String rdiname_POOL_RCJ = "carRCJ.rdi";
            RSCPlatform p = new RSCPlatform();
            p.AppID = RSCAppID.RS2;
            p.bHasBlindArea = false;
            p.bHasCordinate = true;
            p.bHasRealBot = false;
            p.bHasShadow = false;
            p.bHasTeleport = false;
            p.bHasVision = false;
            p.bHasWall = true;
            p.bHasWorld1 = false;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            p.bHasSuperGem = false;
            p.CompetitionDuration_CS = 0;
            p.CompetitionDuration_CS_Diff = 0;
            p.CompetitionDuration_VR = 6;
            p.Days = -1;
            p.MovingObjInWorld2 = 0;
            p.Name = "CoSpace Rescue : FS";
            p.NameCN = "酷思倍搜救：新秀";
            p.RDIFile = rdiname_POOL;
            p.Status = RegStatus.UnRegistered;
            // The platforms array is indexed by the AppID value, so each platform must be stored
            // at its own enum slot; a slot left unassigned stays null.
            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            p = new RSCPlatform();
            p.AppID = RSCAppID.RSP;
            p.bHasBlindArea = false;
            p.bHasCordinate = true;
            p.bHasRealBot = true;
            p.bHasShadow = false;
            p.bHasTeleport = false;
            p.bHasVision = false;
            p.bHasWall = true;
            p.bHasWorld1 = true;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            p.bHasSuperGem = true;
            p.CompetitionDuration_CS = 3;
            p.CompetitionDuration_CS_Diff = 0;
            p.CompetitionDuration_VR = 3;
            p.Days = -1;
            p.MovingObjInWorld2 = 0;
            p.Name = "CoSpace Rescue : U12";
            p.NameCN = "酷思倍搜救：U12";
            p.RDIFile = rdiname_POOL;
            p.Status = RegStatus.UnRegistered;
            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            p = new RSCPlatform();
            p.AppID = RSCAppID.RSS;
            p.bHasBlindArea = true;
            p.bHasCordinate = true;
            p.bHasRealBot = true;
            p.bHasShadow = false;
            p.bHasTeleport = false;
            p.bHasVision = false;
            p.bHasWall = false;
            p.bHasWorld1 = true;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            p.bHasSuperGem = true;
            p.CompetitionDuration_CS = 3;
            p.CompetitionDuration_CS_Diff = 0;
            p.CompetitionDuration_VR = 3;
            p.Days = -1;
            p.MovingObjInWorld2 = 0;
            p.Name = "CoSpace Rescue : U19";
            p.NameCN = "酷思倍搜救：U19";
            p.RDIFile = rdiname_U19U19;
            p.Status = RegStatus.UnRegistered;
            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            p = new RSCPlatform();
            p.AppID = RSCAppID.RSU;
            p.bHasBlindArea = true;
            p.bHasCordinate = false;
            p.bHasRealBot = true;
            p.bHasShadow = true;
            p.bHasTeleport = false;
            p.bHasVision = true;
            p.bHasWall = false;
            p.bHasWorld1 = true;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            p.bHasSuperGem = true;
            p.CompetitionDuration_CS = 3;
            p.CompetitionDuration_CS_Diff = 0;
            p.CompetitionDuration_VR = 3;
            p.Days = -1;
            p.MovingObjInWorld2 = 0;
            p.Name = "CoSpace Rescue : University";
            p.NameCN = "酷思倍搜救：大学";
            p.RDIFile = rdiname_U19U19;
            p.Status = RegStatus.UnRegistered;
            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            p = new RSCPlatform();
            p.AppID = RSCAppID.RWA;
            p.bHasBlindArea = true;
            p.bHasCordinate = true;
            p.bHasRealBot = true;
            p.bHasShadow = false;
            p.bHasTeleport = true;
            p.bHasVision = false;
            p.bHasWall = false;
            p.bHasWorld1 = true;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            // RWA and RWB leave bHasSuperGem at its field default of true.
            p.CompetitionDuration_CS = 5;
            p.CompetitionDuration_CS_Diff = 2;
            p.CompetitionDuration_VR = 3;
            p.Days = -1;
            p.MovingObjInWorld2 = 3;
            p.Name = "RCJ CoSpace Rescue--Advance";
            p.NameCN = "酷思倍RCJ搜救--高级";
            p.RDIFile = rdiname_POOL_RCJ;
            p.Status = RegStatus.UnRegistered;
            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            p = new RSCPlatform();
            p.AppID = RSCAppID.RWB;
            p.bHasBlindArea = false;
            p.bHasCordinate = false;
            p.bHasRealBot = false;
            p.bHasShadow = false;
            p.bHasTeleport = true;
            p.bHasVision = false;
            p.bHasWall = true;
            p.bHasWorld1 = true;
            p.bSuperTeam = false;
            p.BotType = BotType.VRBotD1;
            p.bRandomPlaceGem = true;
            p.bRegenrateGem = true;
            p.bStopWhenCollectedAllGem = false;
            p.CompetitionDuration_CS = 5;
            p.CompetitionDuration_CS_Diff = 2;
            p.CompetitionDuration_VR = 3;
            p.Days = -1;
            p.MovingObjInWorld2 = 0;
            p.Name = "RCJ CoSpace Rescue--Preliminary";
            p.NameCN = "酷思倍RCJ搜救--基础";
            p.RDIFile = rdiname_POOL_RCJ;
            p.Status = RegStatus.UnRegistered;

            _RSC_SysInfo.platforms[(int)p.AppID] = p;

            // Overwrites any existing Sys.SI, including one that was present but failed to load.
            Archive.SaveObj(_RSC_SysInfo, typeof(SysInfo), satfn, Archive.GetMap());
        }


        /// <summary>
        /// Reregisters a platform through Reg_CSC. A registration with more than 3 days left asks
        /// the user first, and a No leaves it unchanged. A negative result from Reg_CSC keeps the
        /// old Days and Status.
        /// </summary>
        public static void RegPlatform(ref RSCPlatform gpPlatfrom)
        {
            if (gpPlatfrom == null)
                return;
            if (gpPlatfrom.Days > 3 && gpPlatfrom.Status == RegStatus.Registered)
            {
                if (LanHelp.Show("The current registration is still valid for " + gpPlatfrom.Days.ToString() + " days. If you continue to register, the expiration date will be updated with current Serial No.", "当前注册还有" + gpPlatfrom.Days.ToString() + "天有效期。如果继续注册，有效期将根据当前签序列号更新。", Get("Continue Registration?", "继续注册?"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }

            int days = System.Reg_CSC(gpPlatfrom.AppID.ToString() + " 8900");
            if (days >= 0)
            {
                gpPlatfrom.Days = days;
                gpPlatfrom.Status = RegStatus.Registered;
            }

            // UpdateRegStatus then resets every platform in the table to Registered with 999 days
            // unless it is NotAdded, so the days written just above do not last on those entries.
            UpdateRegStatus();

        }
        /// <summary>
        /// Same confirmation flow as RegPlatform, but for a map library; the status only becomes
        /// Registered when the resulting Days is positive.
        /// </summary>
        public static void RegMapLib(ref RSCMapLib rml)
        {
            if (rml == null)
                return;
            if (rml.Days > 3 && rml.Status == RegStatus.Registered)
            {
                if (LanHelp.Show("The current registration is still valid for " + rml.Days.ToString() + " days. If you continue to register, the expiration date will be updated with current Serial No.", "当前注册还有" + rml.Days.ToString() + "天有效期。如果继续注册，有效期将根据当前签序列号更新。", Get("Continue Registration?", "继续注册?"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }

            int days;
            // RWB libraries are registered under the RWA key, so both share one registration.
            if (rml.MapID == "RWB")
            {
                days = System.Reg_CSC("RWA 8900");
            }
            else
            {
                days = System.Reg_CSC(rml.MapID + " 8900");
            }
            if (days >= 0)
            {
                rml.Days = days;
            }

            // Tests the stored Days, not the new result, so a failed registration still leaves a
            // library with positive days marked Registered.
            if( rml.Days > 0 )
            {
                rml.Status = RegStatus.Registered;
            }
       }


        public static bool IsPackageAdded(String MapID)
        {
            if (File.Exists(CSF.Get(CSFolder.CSRS_APP_MapLib) + MapID + "\\DEF.ML"))
                return true;
            return false;
        }
        public static bool IsLearnPackageAdded(RSCAppID app)
        {
            List<String> ids = new List<String>();
            if (app == RSCAppID.RS2)
            {
                ids.AddRange(MapIDs_FS);
            }
            if (app == RSCAppID.RSP)
            {
                ids.AddRange(MapIDs_U12);
            }
            if (app == RSCAppID.RSS)
            {
                ids.AddRange(MapIDs_U19);
            }
            if (app == RSCAppID.RSU)
            {
                ids.AddRange(MapIDs_UNV);
            }

            foreach (String i in ids)
            {
                if (File.Exists(CSF.Get(CSFolder.CSRS_APP_MapLib) + i + "\\DEF.ML"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps only the last two path segments, for example "C:\\a\\MapLib\\RP0\\m1.map" gives
        /// "RP0\\m1.map". Returns null for null, empty, or single-segment input.
        /// </summary>
        public static String GetShortMapName_atMapLib(String fn)
        {
            if (fn == null || fn.Length == 0)
                return null;
            String[] ss = { "\\" };
            String[] sp = fn.Split(ss, StringSplitOptions.RemoveEmptyEntries);
            if (sp.Length < 2)
                return null;
            return sp[sp.Length - 2] + "\\" + sp[sp.Length - 1];
        }

        /// <summary>
        /// Loads DEF.ML for every known map-library ID that exists on disk and appends it to
        /// MapLibs, marked UnRegistered until UpdateRegStatus runs. A load error is shown and that
        /// ID is skipped; any other error is shown and the loop goes on.
        /// </summary>
        private static bool AddMapLibs()
        {
            List<String> ids = new List<String>()
            {
                "RC2", "RCP", "RCS","RCU",
            };
            ids.AddRange(MapIDs_FS);
            ids.AddRange(MapIDs_U12);
            ids.AddRange(MapIDs_U19);
            ids.AddRange(MapIDs_UNV);
            ids.AddRange(MapIDs_RWA);
            ids.AddRange(MapIDs_RWB);
            foreach (String i in ids)
            {
                try
                {
                    String fn = CSF.Get(CSFolder.CSRS_APP_MapLib) + i + "\\DEF.ML";

                    RSCMapLib ml = null;

                    if (!File.Exists(fn))
                        continue;

                    try
                    {
                        ml = Archive.LoadObj(fn, typeof(RSCMapLib), Archive.GetMap()) as RSCMapLib;
                        // A file that loads but is not an RSCMapLib gives a null here, so this
                        // line throws and lands in the inner catch.
                        ml.Status = RegStatus.UnRegistered;
                    }
                    catch (Exception e0)
                    {
                        LanHelp.Show("Error in loading map library!\r\n" + e0.Message, "装载地图时错误！\r\n" + e0.Message);
                        ml = null;
                        continue;
                    }

                    
                    // Added before the map paths are shortened; an exception while shortening
                    // still leaves the library in the list.
                    _RSC_SysInfo.MapLibs.Add(ml);
                    foreach (RSCMap map in ml.Maps)
                    {
                        map.MapFile = GetShortMapName_atMapLib(map.MapFile);
                    }
                }
                catch (Exception ex)
                {
                    LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
                }

            }
            return true;
        }

        /// <summary>
        /// Platforms that are not NotAdded always become Registered with 999 days. Map libraries
        /// take their days from Get_CSC_DayInfo: -1 means UnRegistered, below -1 means OutOfDate, 0
        /// or more means Registered.
        /// </summary>
        public static void UpdateRegStatus()
        {
            if (_RSC_SysInfo == null)
                return;

            for (int i = 0; i < _RSC_SysInfo.platforms.Length; ++i)
            {
                RSCPlatform platform = _RSC_SysInfo.platforms[(int)i];
                // Throws if any platforms slot is null, so every slot must be filled first by
                // InitSysInfo_RSC or Sys.SI.
                if (platform.Status == RegStatus.NotAdded)
                {
                    platform.Days = -1;
                }
                else
                {
                    platform.Days = 999;
                    platform.Status = RegStatus.Registered;
                }

            }
            if (_RSC_SysInfo.MapLibs == null)
                return;
            foreach (RSCMapLib ml in _RSC_SysInfo.MapLibs)
            {
                ml.Days = System.Get_CSC_DayInfo(ml.MapID + " 8900");
                if (ml.Days < 0)
                {
                    if (ml.Days == -1)
                    {
                        ml.Status = RegStatus.UnRegistered;
                    }
                    else
                    {
                        ml.Status = RegStatus.OutOfDate;

                    }
                }
                else
                {
                    ml.Status = RegStatus.Registered;
                }


            }
        }

        public static SysInfo getSI()
        {
            return _RSC_SysInfo;
        }
        public static RSCPlatform getPlatform(RSCAppID appID)
        {
            if (_RSC_SysInfo == null)
                return null;
            if (_RSC_SysInfo.platforms == null)
                return null;
            return _RSC_SysInfo.platforms[(int)appID];
        }

        public static void InitTool()
        {
            if (bInited)
            {
                return;
            }
            System.Init("TOOL 2018", "User", 0);
            bInited = true;
        }

        /// <summary>
        /// HW_StName and HWType are pushed to CsDevManager on every call, even after the first. The
        /// rest runs once. RSC_SYS_Folder must be set before SaveDeafaultInfo writes Sys.DI.
        /// </summary>
        public static void Init(string Cat, int ID, bool bRCJ = false)
        {
            CsDevManager.software = HW_StName;
            CsDevManager.userType = HWType;


            if (bInited)
            {
                return;
            }
            System.Init_CSC(Cat, ID);

            RSC_SYS_Folder = CSF.Get(CSFolder.CSRS_APP_Sys);

            bInited = true;

            CSF.LoadRecentFiles();

            // Order matters: the platform table must exist before libraries are added, and both
            // must exist before statuses are computed.
            InitSysInfo_RSC();
            AddMapLibs();
            UpdateRegStatus();

        }

        /// <summary>
        /// Reads Sys.DI relative to the current directory, which is not the RSC_SYS_Folder that
        /// SaveDeafaultInfo writes to. When the file is missing, the defaults become RS2 with no
        /// library or map.
        /// </summary>
        public static void LoadDeafaultInfo(bool bRCJ = false)
        {
            try
            {
                String fn = Environment.CurrentDirectory + "\\..\\Sys\\Sys.DI";
                if (File.Exists(fn))
                {
                    _DfSysInfo = Archive.Load_XMLObj(fn, typeof(DefaultRSCInfo)) as DefaultRSCInfo;
                    if (bRCJ)
                    {
                        // Overwritten right away by UpdateLanID_WithDef, which copies
                        // LanHelp.iLanHelp into LanguageID.
                        _DfSysInfo.LanguageID = LanguageID.English;
                    }

                    UpdateLanID_WithDef();
                }
                else
                {
                    _DfSysInfo.AppID = RSCAppID.RS2;
                    _DfSysInfo.MapLibID = null;
                    _DfSysInfo.NapFileName = null;
                }
            }
            catch (Exception ex)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }

        }

        /// <summary>
        /// The displayed language follows the help language, except that RCJ apps and the listed
        /// library IDs always show English.
        /// </summary>
        private static void UpdateLanID_WithDef()
        {
            _DfSysInfo.LanguageID = LanHelp.iLanHelp;
            LanHelp.iLanShow = LanHelp.iLanHelp;
            if (_DfSysInfo.AppID == RSCAppID.RWA || _DfSysInfo.AppID == RSCAppID.RWB)
                LanHelp.iLanShow = LanguageID.English;

            else if (
                _DfSysInfo.MapLibID == "RC2"
                || _DfSysInfo.MapLibID == "RCP"
                || _DfSysInfo.MapLibID == "RCS"
                || _DfSysInfo.MapLibID == "RCU"
                || _DfSysInfo.MapLibID == "RCT"
                || _DfSysInfo.MapLibID == "RA2"
                || _DfSysInfo.MapLibID == "RAP"
                || _DfSysInfo.MapLibID == "RAS"
                || _DfSysInfo.MapLibID == "RAU"
                || _DfSysInfo.MapLibID == "RAT"
                || _DfSysInfo.MapLibID == "RI2"
                || _DfSysInfo.MapLibID == "RIP"
                || _DfSysInfo.MapLibID == "RIS"
                || _DfSysInfo.MapLibID == "RIU"
                || _DfSysInfo.MapLibID == "RIT"
                )
                LanHelp.iLanShow = LanguageID.English;
            MSG_Manager.Set_LanguagID((int)LanHelp.iLanShow);

        }

        public static string GetRegInfo(String ID)
        {
            if (ID == null || ID.Length != 3)
                return "UnRegistered";
            if (GetRegDays_MapLib(ID) >= 0)
                return System.Get_CSC_RegInfo(ID + " 8900");
            else
                return "UnRegistered";
        }

        /// <summary>
        /// Needs curPltfm to be set, and lists only non-competition libraries of the current
        /// platform.
        /// </summary>
        public static string GetAllMapInfo()
        {
            String s = "";
            foreach (RSCMapLib ml in _RSC_SysInfo.MapLibs)
            {
                if (ml.AppID != curPltfm.AppID || ml.bCompete)
                    continue;
                s += System.Get_CSS_MapInfo(ml.MapID + " 8900") + "\r\n";
            }
            if (s.Length == 0)
                s = "UnReigistered.\r\n";
            return s;
        }

        public static void SaveDeafaultInfo(RSCAppID appID, String mapID, String MapFileName)
        {
            try
            {
                if (_DfSysInfo == null)
                    return;
                _DfSysInfo.AppID = appID;
                _DfSysInfo.MapLibID = mapID;
                _DfSysInfo.NapFileName = MapFileName;

                UpdateLanID_WithDef();
                // Repeats the call already made at the end of UpdateLanID_WithDef.
                MSG_Manager.Set_LanguagID((int)LanHelp.iLanShow);


                Archive.Save_XMLObj(_DfSysInfo, typeof(DefaultRSCInfo), RSC_SYS_Folder + "Sys.DI");
            }
            catch (Exception ex)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }

        }

        public static RSCAppID GetDeafault_AppID()
        {
            if (_DfSysInfo == null)
                return RSCAppID.RS2;
            return _DfSysInfo.AppID;
        }
        public static string GetDeafault_MapID()
        {
            if (_DfSysInfo == null)
                return "";
            return _DfSysInfo.MapLibID;
        }
        public static string GetDeafault_MapFile()
        {
            if (_DfSysInfo == null)
                return "";
            return _DfSysInfo.NapFileName;
        }

        /// <summary>
        /// Needs a three-character ID. The match also requires the same AppID and compete flag, so
        /// the same MapID under another app is not returned.
        /// </summary>
        public static RSCMapLib Get_MapLib(String MapID, RSCAppID appID, bool bCompete = false)
        {
            if (MapID == null || MapID.Length != 3)
                return null;
            foreach (RSCMapLib ml in _RSC_SysInfo.MapLibs)
            {
                if (ml.AppID == appID && MapID.Equals(ml.MapID) && ml.bCompete == bCompete)
                {
                    return ml;
                }
            }
            return null;
        }
        public static List<RSCMapLib> Get_MapLib_List(RSCAppID appID, bool bCompete = false)
        {
            List<RSCMapLib> l = new List<RSCMapLib>();

            foreach (RSCMapLib ml in _RSC_SysInfo.MapLibs)
            {
                if (ml.AppID == appID && ml.bCompete == bCompete)
                {
                    l.Add(ml);
                }
            }
            return l;
        }


        /// <summary>
        /// Best remaining days across the active, non-competition libraries of an app, each capped
        /// by its map deadline; -1000 when none qualify.
        /// </summary>
        private static int GetRegDays_ComputePlatform(RSCAppID appID)
        {
            int regedDays = -1000;
            foreach (RSCMapLib ml in _RSC_SysInfo.MapLibs)
            {
                if (ml.AppID == appID && !ml.bCompete
                    && ml.Status != RegStatus.OutOfDate && ml.Status != RegStatus.UnRegistered
                    )
                {
                    int Map_Lower_Days = 0;
                    foreach (RSCMap map in ml.Maps)
                    {
                        // The loop stops at the first map whose deadline is more than 0 days away.
                        // With no such map the cap stays 0. For example, deadlines of -5 and 20
                        // days give a cap of 20, and Days of 100 becomes 20.
                        int ii = (new DateTime(map.DL_Year, map.DL_Month, map.DL_Day) - DateTime.Now).Days;

                        if (Map_Lower_Days < ii)
                        {
                            Map_Lower_Days = ii;
                            break;
                        }
                    }

                    int d = ml.Days;
                    if (d > Map_Lower_Days)
                    {
                        d = Map_Lower_Days;
                    }
                    if (regedDays < d)
                    {
                        regedDays = d;
                    }

                }
            }
            return regedDays;
        }

        /// <summary>
        /// Unknown or null IDs map to RS2. The three chains are independent, so the last matching
        /// prefix group decides the result.
        /// </summary>
        public static RSCAppID GetAppIDByMapID(String MapID)
        {
            RSCAppID appID = RSCAppID.RS2;
            if (MapID == null)
                return appID;
            if (MapID.Equals("RC2"))
            {
                appID = RSCAppID.RS2;
            }
            else if (MapID.Equals("RCP"))
            {
                appID = RSCAppID.RSP;
            }
            else if (MapID.Equals("RCS"))
            {
                appID = RSCAppID.RSS;
            }
            else if (MapID.Equals("RCU"))
            {
                appID = RSCAppID.RSU;
            }
            else if (MapID.Equals("RCT"))
            {
                appID = RSCAppID.RSS;
            }

            if (MapID.Equals("RI2"))
            {
                appID = RSCAppID.RS2;
            }
            else if (MapID.Equals("RIP"))
            {
                appID = RSCAppID.RSP;
            }
            else if (MapID.Equals("RIS"))
            {
                appID = RSCAppID.RSS;
            }
            else if (MapID.Equals("RIU"))
            {
                appID = RSCAppID.RSU;
            }
            else if (MapID.Equals("RIT"))
            {
                appID = RSCAppID.RSS;
            }

            if (MapID.Equals("RA2"))
            {
                appID = RSCAppID.RS2;
            }
            else if (MapID.Equals("RAP"))
            {
                appID = RSCAppID.RSP;
            }
            else if (MapID.Equals("RAS"))
            {
                appID = RSCAppID.RSS;
            }
            else if (MapID.Equals("RAU"))
            {
                appID = RSCAppID.RSU;
            }
            else if (MapID.Equals("RAT"))
            {
                appID = RSCAppID.RSS;
            }
            return appID;

        }

        public static bool IsLearnPackageRegged(RSCAppID appID)
        {
            if (GetRegDays_ComputePlatform(appID) >= 0)
                return true;
            return false;
        }
        public static bool IsPackageRegged(String MapID)
        {
            if (System.Get_CSC_DayInfo(MapID + " 8900") >= 0)
                return true;
            return false;
        }
        /// <summary>
        /// Throws on a null MapID. The listed aggregate IDs take the best days across their app's
        /// libraries; every other ID is asked directly.
        /// </summary>
        public static int GetRegDays_MapLib(String MapID)
        {
            int regedDays = -1000;
            {
                RSCAppID appID = GetAppIDByMapID(MapID);

                if (MapID.Equals("RC2") || MapID.Equals("RCP") || MapID.Equals("RCS") || MapID.Equals("RCU")
                    || MapID.Equals("RI2") || MapID.Equals("RIP") || MapID.Equals("RIS") || MapID.Equals("RIU")
                    )
                {
                    regedDays = GetRegDays_ComputePlatform(appID);
                }
                else
                {
                    regedDays = System.Get_CSC_DayInfo(MapID + " 8900");
                }
            }
            return regedDays;
        }

        /// <summary>
        /// Follows the same day convention as UpdateRegStatus: below -1 is OutOfDate, -1 is
        /// UnRegistered, and anything else is Registered.
        /// </summary>
        public static RegStatus GetRegStatus_MapLib(String MapID)
        {
            int days = GetRegDays_MapLib(MapID);
            if (days < -1)
                return RegStatus.OutOfDate;
            if (days == -1)
                return RegStatus.UnRegistered;
            return RegStatus.Registered;
        }
     }

}
