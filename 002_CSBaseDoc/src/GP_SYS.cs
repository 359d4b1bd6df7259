/*
 * Holds process-wide state for the map packages of four levels, called platforms, together with
 * the user's saved defaults, and answers registration and language questions about them. Init runs
 * once. It sets the device manager's software and user type and initializes CSC. It then resolves
 * the map library folder, loads ADL.SYS or fills in defaults, and builds one GP_Platform per level
 * from the map folders found on disk. Last, it asks CSC for each map's day count to set the
 * statuses. Later queries read _SysInfo and DfSysInfo, so they need Init first. RegMap registers
 * through CSC and then refreshes every status.
 */
using System;
using CBase;
using BRASAREL;
using CS.Core;
using CS.Device;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using CSC = CS.Core.System;

namespace CS.Base.Doc
{
    public static class GP_SYS
    {
        public static string U3D_AssetBundle_Name = "exp";
 
        public static bool bBrasarelExp = false;

        public static string GPVersion = "6.6.8";

        /// <summary>
        /// Map library folder. Init sets it from CSF before the defaults load, and LoadDeafaultInfo
        /// falls back to ..\MapLib\ under the current directory only if it is still null. ADL.SYS
        /// and each map's DEF.CFL are found by appending to it.
        /// </summary>
        static string GP_MapLib;

        /// <summary>
        /// The platform the user has selected, null until it is assigned. GetAIString and
        /// GetAllMapInfo read its members, so it must be set before they are called.
        /// </summary>
        public static GP_Platform curPltfm = null;
      
        /// <summary>
        /// Values 0 to 3 double as indexes into SysInfo.platforms, and values 0 to 6 into
        /// DefaultSysInfo.MapIDs. GP_NONE (-1) means no app has been chosen and cannot be used as
        /// an index.
        /// </summary>
        public enum GP_AppID
        { 
            GP_NONE = -1,
            GP_FS = 0,            
            GP_U12 = 1,
            GP_U19 = 2,
            DSU = 3,
            // The L1_ apps keep their own default map (DefaultSysInfo.MapIDs[4..6]) and have no
            // platform slot.
            L1_FS = 4,
            L1_U12 = 5,
            L1_U19 = 6,
            // The score board names the six apps with a default map in this order.
            Type_0 = GP_FS,
            Type_1 = GP_U12,
            Type_2 = GP_U19,
            Type_3 = L1_FS,
            Type_4 = L1_U12,
            Type_5 = L1_U19
        }

        /// <summary>
        /// NA and Regged share their values with NotAdded and Registered, so comparing with either
        /// name gives the same result. The shown code assigns NotAdded, Added, UnRegistered,
        /// Registered and OutOfDate.
        /// </summary>
        public enum GP_Status
        {
            NotAdded = 0,
            NA = NotAdded,
            Added = 1,
            UnRegistered = 2,
            Registered = 3,
            Regged = Registered,
            OutOfDate = 4,
            GoodToRegister = 5
        }

        /// <summary>
        /// Category of the running program. GP1 to GP3 are the three age groups (FS, U12, U19);
        /// the forms know each of them under several names.
        /// </summary>
        public enum GP_Cat
        {
            GP1 = 1,
            GP2 = 2,
            GP3 = 3,
            FS = GP1,
            FS_Learn = GP1,
            Robot_Soccer_Adult = GP1,
            CoSpace4 = GP1,
            F1_P = GP2,
            U12_Learn = GP2,
            PlayroomCoding1 = GP2,
            CosmosMobileRobotChallengeCN = GP2,
            F1_S = GP3,
            U19_Learn = GP3,
            FS_Compete = 4,
            OBS = 5,
            C2015 = 6,
            C2016 = 7,
            C2017 = 8
        }

        /// <summary>
        /// Set from the default app each time the defaults are loaded or saved.
        /// </summary>
        public static GP_Cat GP_Category = GP_Cat.GP1;
        /// <summary>
        /// One installed map package of a platform, created by InitSysInfo_OnePlatform when its
        /// DEF.CFL exists. UpdateRegStatus later overwrites Status and Days from CSC. Days then
        /// holds CSC's day count, which is negative when the map is not registered.
        /// </summary>
        public class GP_Map
        {
            public string MapVer;
            public GP_AppID AppID;
            public string PartnerID;


            public GP_Status Status;
            public string CFL_Name;
            public string MapID;
            public string Name;
            public string NameCN;
            public int Days;
            /// <summary>
            /// 取得地图的语言，权限语言，保存的语言
            /// </summary>
            /// <returns></returns>
            public LanguageID GetLanguage()
            {
                LanguageID app_Lan;
                // These four IDs are always shown in English. Every other map follows the saved
                // core language, and falls back to English when there are no defaults.
                if (MapID=="DCU" || MapID == "DCP" || MapID == "DCS" || MapID == "DC2")
                {
                    app_Lan = LanguageID.EN;
                }
                else if(DfSysInfo != null)
                {
                    app_Lan = DfSysInfo.CoreLanID;
                }
                else
                {
                    app_Lan = LanguageID.EN;
                }
                return app_Lan;
            }
            /// <summary>
            /// Gives whichever name LanHelp.Get picks, plus a suffix for NotAdded, UnRegistered or
            /// OutOfDate. Added and Registered add nothing.
            /// </summary>
            public override string ToString()
            {
                string tmp = Name;
                // Maps built by InitSysInfo_OnePlatform have their three-character ID as NameCN,
                // so they pass this length check.
                if (NameCN != null && NameCN.Length > 2)
                {
                    tmp = LanHelp.Get(Name, NameCN);
                }
                if (Status == GP_Status.NotAdded)
                {
                    tmp += LanHelp.Get("(No Platfrom)", "(没平台)");
                }
                if (Status == GP_Status.UnRegistered)
                {
                    tmp += LanHelp.Get("(Unregistered)", "(未注册)");
                }
                if (Status == GP_Status.OutOfDate)
                {
                    tmp += LanHelp.Get("(Out of Date)", "(已过期)");
                }
                return tmp;
            }
        };

        /// <summary>
        /// One level's installed maps, stored in SysInfo.platforms at the index of its AppID.
        /// UpdateRegStatus sets Status to NotAdded when there are no maps and to Added otherwise.
        /// It also sets Days to the highest Days among the maps.
        /// </summary>
        public class GP_Platform
        {
            public GP_AppID AppID;
            public string PartnerID;

            public GP_Status Status;
            public int Days;
            public List<GP_Map> Maps = new List<GP_Map>();
            public string Name = "";
            public string NameCN = "";

            public override string ToString()
            {
                // The version shown is the one stored in SysInfo, which defaults to GPVersion.
                string tmp = Name + "     V" + _SysInfo.GP_Version;
                // For example, the FS platform with the default version gives the chosen name
                // followed by "     V6.6.8". An unregistered platform then gets the unregistered
                // suffix on top.
                if (NameCN != null && NameCN.Length > 2)
                {
                    tmp = LanHelp.Get(Name, NameCN) + "     V" + _SysInfo.GP_Version;
                }
                if (Status == GP_Status.NotAdded)
                {
                    tmp += LanHelp.Get("(No Platfrom)", "(没平台)");
                }
                if (Status == GP_Status.UnRegistered)
                {
                    tmp += LanHelp.Get("(Unregistered)", "(未注册)");
                }
                if (Status == GP_Status.OutOfDate)
                {
                    tmp += LanHelp.Get("(Out of Date)", "(已过期)");
                }
                return tmp;
            }
        };

        /// <summary>
        /// Rebuilt by InitSysInfo on each Init. GetSysInfo hands out this same object, so changes
        /// made through it are seen by every method here.
        /// </summary>
        public class SysInfo
        {
            public string GP_Version = GPVersion;
            /// <summary>
            /// There is one slot for each level, indexed by GP_AppID from GP_FS (0) to DSU (3).
            /// </summary>
            public GP_Platform[] platforms = new GP_Platform[4];
        };

        /// <summary>
        /// User defaults, read from and written to ADL.SYS in the map library as XML by
        /// Archive.Load_XMLObj and Archive.Save_XMLObj.
        /// </summary>
        public class DefaultSysInfo
        {
         
            /// <summary>
            /// English for compete packs, otherwise the help language. GetShowLan and
            /// Update_Cat_Lan both set it.
            /// </summary>
            public LanguageID LastMap_LanID;
            public LanguageID CoreLanID;
            public GP_AppID AppID;
            /// <summary>
            /// Indexed by GP_AppID: one last chosen map per level (0 to 3) and per L1_ app (4 to 6).
            /// </summary>
            public String[] MapIDs = new String[8];
        }

        /// <summary>
        /// Starts as an empty object so that the fallback branch of LoadDeafaultInfo can fill it.
        /// It is replaced as a whole when ADL.SYS is loaded. The getters below check it for null
        /// and fall back to GP_NONE, "" or English.
        /// </summary>
        private static DefaultSysInfo DfSysInfo = new DefaultSysInfo();
     
        /// <summary>
        /// Handed to CsDevManager during Init, together with UserType.
        /// </summary>
        private static string SoftwareName = "CSP";
        private static string UserType = "U1";
        /// <summary>
        /// Guards both Init and InitTool. Whichever runs first sets it, and the other then returns
        /// at once, so only one of the two setups ever happens in a process.
        /// </summary>
        private static bool bInited = false;
        /// <summary>
        /// Null until Init runs InitSysInfo. Any method that indexes platforms before then throws a
        /// NullReferenceException.
        /// </summary>
        private static SysInfo _SysInfo = null;
        public static bool bIsGPInstanced = false;
         /// <summary>
         /// Short level name used in the AI interface string. The L1_ apps, GP_NONE and any other
         /// value all fall back to "FS".
         /// </summary>
         public static string Get_Cat_String(GP_SYS.GP_AppID ID)
        {
            if (ID == GP_SYS.GP_AppID.GP_FS)
            {
                return "FS";
            }
            else if (ID == GP_SYS.GP_AppID.GP_U12)
            {
                return "U12";
            }
            else if (ID == GP_SYS.GP_AppID.GP_U19)
            {
                return "U19";
            }
            else if (ID == GP_SYS.GP_AppID.DSU)
            {
                return "Uni";
            }
            else 
                return "FS";
        }
        // The age group of an app: GP_U12 and L1_U12 give GP2, GP_U19 and L1_U19 GP3, others GP1.
        static GP_Cat Get_Cat(GP_AppID ID)
        {
            if (ID == GP_AppID.GP_U12 || ID == GP_AppID.L1_U12)
                return GP_Cat.GP2;
            if (ID == GP_AppID.GP_U19 || ID == GP_AppID.L1_U19)
                return GP_Cat.GP3;
            return GP_Cat.GP1;
        }
        public static string GetAIString()
        {
            // The result depends on the selected platform, so curPltfm must be set before this
            // call. For example, GP_U12 gives "AI_ADL_U12_V2023".
            return "AI_ADL_"+Get_Cat_String(curPltfm.AppID)+"_V2023";
        }
        /// <summary>
        /// A null string or one shorter than 10 characters is rejected before any comparison.
        /// Otherwise the method needs an exact, case-sensitive match with GetAIString, so curPltfm
        /// must be set. For example, "AI_ADL_FS_V2023" matches only while the FS platform is
        /// selected.
        /// </summary>
        public static bool IsSameAIInterface(string AIString)
        {
            if (AIString == null || AIString.Length < 10)
                return false;
            if (AIString.Equals(GetAIString()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the live object, or null before Init.
        /// </summary>
        public static SysInfo GetSysInfo()
        {
            return _SysInfo;
        }
        /// <summary>
        /// Each level has sixteen candidate map folders: a two-letter prefix followed by 0 to 9 and
        /// A to F. InitSysInfo_OnePlatform keeps only those whose DEF.CFL exists.
        /// </summary>
        public static string[] MapIDs_FS      = { "D20", "D21", "D22", "D23", "D24", "D25", "D26","D27", "D28", "D29", "D2A", "D2B", "D2C", "D2D", "D2E", "D2F" };
        public static string[] MapIDs_U12 = { "DP0", "DP1", "DP2", "DP3", "DP4", "DP5", "DP6","DP7", "DP8", "DP9", "DPA", "DPB", "DPC", "DPD", "DPE", "DPF" };
        public static string[] MapIDs_U19 = { "DS0", "DS1", "DS2", "DS3", "DS4", "DS5", "DS6", "DS7", "DS8", "DS9", "DSA", "DSB", "DSC", "DSD", "DSE", "DSF" };
        public static string[] MapIDs_Uni = { "DU0", "DU1", "DU2", "DU3", "DU4", "DU5", "DU6", "DU7", "DU8", "DU9", "DUA", "DUB", "DUC", "DUD", "DUE", "DUF" };

        /// <summary>
        /// Runs only once. UpdateRegStatus comes last because it needs CSC initialized and the
        /// platforms built by InitSysInfo. bInited is set before the loads, so a second call does
        /// not retry even if a later step throws.
        /// </summary>
        public static void Init(string User,int ID)
        {
            if (bInited)
                return;

            if (bInited == false)
            {
                CsDevManager.software = SoftwareName;
                CsDevManager.userType = UserType;
                CSC.Init_CSC(User, ID);

                // Set here before LoadDeafaultInfo, so that its ..\MapLib\ fallback is used only
                // if CSF returns null.
                GP_MapLib = CSF.Get(CSFolder.CSRS_APP_MapLib);
                bInited = true;
                LoadDeafaultInfo();
                CSF.LoadRecentFiles();
                InitSysInfo();
                UpdateRegStatus();
            }
        }
        /// <summary>
        /// 010 passes the folder key of its AI resources where 011 passes the number 6; both end
        /// in the registration ID.
        /// </summary>
        public static void Init(string User, CSFolder ID)
        {
            // The numeric value of the folder enum is passed on as the ID.
            Init(User, (int)ID);
        }
        /// <summary>
        /// Pass-throughs to LanHelp, so callers can pick English or Chinese text through this class
        /// alone.
        /// </summary>
        public static string Get(string en, string cn)
        {
            return LanHelp.Get(en, cn);
        }
        public static void Show(string en, string cn)
        {
            LanHelp.Show(en, cn);
        }
        public static DialogResult Show(string en, string cn, string caption, MessageBoxButtons buttons)
        {
            return LanHelp.Show(en, cn, caption, buttons);
        }
        /// <summary>
        /// Opens the help the program's help menu opens: Help\CSRS_Help.pdf, else the .chm, in the
        /// Doc folder (_CN files in Chinese).
        /// </summary>
        public static void ADC_Help()
        {
            // The PDF is tried first, and a missing file moves on to the .chm. A file that exists
            // but has no associated program ends the search with a message, without trying the
            // other format.
            foreach (string ext in new string[] { ".pdf", ".chm" })
            {
                string sPath = CSF.Get(CSFolder.Doc) + Get("Help\\CSRS_Help" + ext, "Help\\CSRS_Help_CN" + ext);
                if (!File.Exists(sPath))
                    continue;
                if (!FileAssociation.IsAssociated(ext))
                {
                    Show("Please set a default application for opening \"" + ext + "\" file.", "请在视窗（Windows）系统中设置打开\"" + ext + "\" 文件的默认应用程序.");
                    return;
                }
                System.Diagnostics.Process.Start(sPath);
                return;
            }
            // Reached only when neither help file exists.
            Show("Help file is not exist!", "帮助文件不存在!");
        }
        /// <summary>
        /// Null before Init or LoadDeafaultInfo has set it.
        /// </summary>
        public static string GetMapLibFolder()
        {
            return GP_MapLib;
        }
        /// <summary>
        /// Builds one level's platform from disk. Each map ID with a DEF.CFL becomes a GP_Map with
        /// version 1.0.0, its ID as both names, zero days and UnRegistered status. UpdateRegStatus
        /// later corrects the status and days. The platform itself starts as NotAdded even when
        /// maps were found.
        /// </summary>
        private static void InitSysInfo_OnePlatform(GP_AppID AppID, string NameCN, string Name, string[] MapIDs)
        {
            GP_Platform platform = new GP_Platform();
            platform.AppID = AppID;
            platform.NameCN = NameCN;
            platform.Name = Name;
            platform.Days = 0;
            platform.Status = GP_Status.NotAdded;

            for (int i = 0; i < MapIDs.Length; i++)
            {
                // A map counts as installed only when its DEF.CFL exists under the map library
                // folder. GP_MapLib must therefore end with a backslash before this runs.
                if (File.Exists(GP_MapLib + MapIDs[i] + "\\DEF.CFL"))
                {
                    GP_Map map = new GP_Map();
                    map.AppID = AppID;
                    map.CFL_Name = MapIDs[i] + "\\DEF.CFL";
                    map.Days = 0;
                    map.MapID = MapIDs[i];
                    map.MapVer = "1.0.0";
                    map.Name = MapIDs[i];
                    map.NameCN = MapIDs[i];
                    map.Status = GP_Status.UnRegistered;

                    platform.Maps.Add(map);
                }
            }
            // The enum value is used as the array index, so GP_AppID values 0 to 3 must stay in
            // step with the four slots of SysInfo.platforms.
            _SysInfo.platforms[(int)AppID] = platform;
        }
        /// <summary>
        /// Replaces _SysInfo and fills all four slots in GP_AppID order. The L1_ apps get no
        /// platform.
        /// </summary>
        private static void InitSysInfo()
        {
            _SysInfo = new SysInfo();
            string NameCN = "I - 初级";
            string Name = "Auto-Delivering - I";
            InitSysInfo_OnePlatform(GP_AppID.GP_FS,  NameCN, Name, MapIDs_FS);

            NameCN = "II - 中级";
            Name = "Auto-Delivering- II";
            InitSysInfo_OnePlatform(GP_AppID.GP_U12, NameCN, Name, MapIDs_U12);

            NameCN = "III - 高级";
            Name = "Auto-Delivering - III";
            InitSysInfo_OnePlatform(GP_AppID.GP_U19, NameCN, Name, MapIDs_U19);

            NameCN = "IV - 大学";
            Name = "Auto-Delivering - 1V";
            InitSysInfo_OnePlatform(GP_AppID.DSU, NameCN, Name, MapIDs_Uni);
        }

        //1.免费的地图包
        //免费的地图包:暂时都不包括
        static bool IsFreePack(string ID)
        {
            return false;
        }
        //2.竞赛地图包(免费地图包暂时都不包括)
        static bool IsCompetitionPack(string ID)
        {
            if (ID.Equals("DC2") || ID.Equals("DCP") || ID.Equals("DCS") || ID.Equals("DCT") || ID.Equals("DCU") ||
                ID.Equals("DI2") || ID.Equals("DIP") || ID.Equals("DIS") || ID.Equals("DIT") || ID.Equals("DIU")
                )
                {
                    return true;
                }
            return false;
        }
        /// <summary>
        /// Accepts the same ten IDs as IsCompetitionPack plus the DA family. GetShowLan uses it to
        /// choose English as the display language.
        /// </summary>
        public static bool IsCompetePack(string ID)
        {
            if (ID.Equals("DA2") || ID.Equals("DAP") || ID.Equals("DAS") || ID.Equals("DAU") || ID.Equals("DAT"))
            {
                return true;
            }
            else if (ID.Equals("DC2") || ID.Equals("DCP") || ID.Equals("DCS") || ID.Equals("DCU") || ID .Equals("DCT"))
            {
                return true;
            }
            else if (ID.Equals("DI2") || ID.Equals("DIP") || ID.Equals("DIS") || ID.Equals("DIU") || ID.Equals("DIT"))
            {
                return true;
            }
            return false;
        }
        //3.竞赛获得一级地图包应用哪个大类相关地图:返回：0：FSD,1：U12D,2：U192D,3：U123DI,U12DII,U19DI,U19DII
        static int GetCompetitionAppID(string ID)
        {
            int iToShow = 0;
            if (ID.Equals("DCP") || ID.Equals("DIP"))
            {
                iToShow = 1;
            }
            if (ID.Equals("DCS")  || ID.Equals("DIS") || ID.Equals("DCT") || ID.Equals("DIT") )
            {
                iToShow = 2;
            }
            if (ID.Equals("DCU") || ID.Equals("DIU"))
            {
                iToShow = 3;
            }
            return iToShow;
        }

        /// <summary>
        /// Builds CSC's key for a pack: the ID followed by " 8900". Only four-character IDs pass;
        /// null or any other length gives null. For a competition ID, the key switches to the map
        /// of the matching platform with the most days.
        /// </summary>
        public static String GetRegStr(string ID)
        {
            if (ID == null || ID.Length != 4)
            {
                return null;
            }
            else
            {
                if (IsFreePack(ID))
                    return null;
                else
                {
                    if (IsCompetitionPack(ID))
                    {
                        int ToShow = GetCompetitionAppID(ID);
                        int maxDay = -1;
                        int dec = -1;
                        // maxDay starts at -1 and the comparison is strict, so only a map with 0
                        // or more days can be picked, and on a tie the first map wins.
                        foreach (var Map in _SysInfo.platforms[ToShow].Maps)
                        {
                            dec = CSC.Get_CSC_DayInfo(Map.MapID + " 8900");
                            if(maxDay<dec)
                            {
                                maxDay = dec;
                                ID = Map.MapID;
                            }
                        }
                    }
                    return "" + ID + " 8900";
                }
            } 
        }
        /// <summary>
        /// Accepts three-character IDs. A competition ID is swapped for the map of the matching
        /// platform with the most days of 0 or more; a tie keeps the first map. For example, DCP
        /// with DP0 at 5 days and DP3 at 30 days reports DP3. Any other ID is looked up directly.
        /// </summary>
        public static String GetRegInfo(string ID)
        {
            if (ID == null || ID.Length != 3)
            {
                return "UnRegistered";
            }
            else
            {
                int days = -1;
                if (IsCompetitionPack(ID))
                {
                    int ToShow = GetCompetitionAppID(ID);
                    int DayToShow = -1;
                    foreach (var Map in _SysInfo.platforms[ToShow].Maps)
                    {
                        DayToShow = CSC.Get_CSC_DayInfo(Map.MapID + " 8900");
                        if (days < DayToShow)
                        {
                            days = DayToShow;
                            ID = Map.MapID;
                        }
                    }
                }
                else
                {
                    if(IsFreePack(ID))
                        return "Registered";               
                    else
                        days = CSC.Get_CSC_DayInfo(ID + " 8900");
                }

                // CSC reports -2 for an expired pack and other negatives for an unregistered one.
                // Both give "UnRegistered" here; otherwise CSC's own text is returned.
                if (days >= 0)
                {
                    return CSC.Get_CSC_RegInfo(ID + " 8900");
                }
                else
                    return "UnRegistered";
            } 

        }
        // 取出所有都地图信息
        public static string GetAllMapInfo()
        {
            string sAllMapInfo = "";
            foreach (var map in curPltfm.Maps  )
            {
                if (map.AppID == curPltfm.AppID)
                {
                    if (!IsCompetitionPack(map.MapID) && !IsFreePack(map.MapID))
                        sAllMapInfo += CSC.Get_CSS_MapInfo(map.MapID + " 8900") + "\r\n";
                }
            }
            if (sAllMapInfo.Length == 0)
                sAllMapInfo = "UnReigistered.\r\n";
            return sAllMapInfo;
        }
        /// <summary>
        /// Turns CSC's day count into a status. 12 gives Registered, -2 gives OutOfDate, and -1 or
        /// any other negative gives UnRegistered. RegDays is written only on the CSC path, so for a
        /// bad ID it keeps the caller's value.
        /// </summary>
        private static GP_Status CheckRegByString(String ID,ref int RegDays)
        {
            GP_Status s;
            if (ID == null || ID.Length != 3)
            {
                s = GP_Status.UnRegistered;
            }
            else
            {
                if (IsFreePack(ID))
                    s = GP_Status.Registered;
                else
                {
                    int days = CSC.Get_CSC_DayInfo(ID + " 8900");
                    RegDays = days;
                    if (RegDays >= 0)
                        s = GP_Status.Registered;
                    else if (RegDays == -2)
                        s = GP_Status.OutOfDate;
                    else
                        s = GP_Status.UnRegistered;
                }
            } 
            return s;
        }
        /// <summary>
        /// Refreshes all four platforms from CSC, so _SysInfo must exist. A platform with maps is
        /// marked Added, and its Days becomes the largest map Days. For example, maps at -1, 7 and
        /// 30 give 30. MaxDay starts at -1 and the comparison is strict, so maps all at -2 give -1.
        /// </summary>
        public static void UpdateRegStatus()
        {
            //使用CSC去更新ADLInfo的状态
            for (int i = 0; i < 4; i++)
            {
                GP_Platform plat = _SysInfo.platforms[i];
                if (plat != null)
                {
                    if (plat.Maps == null || plat.Maps.Count <= 0)
                    {
                        plat.Status = GP_Status.NotAdded;
                    }
                    else
                    {
                        plat.Status = GP_Status.Added;
                        plat.Days = 100;
                        int MaxDay = -1;
                        foreach (GP_Map map in plat.Maps)
                        {
                            if (map.AppID == plat.AppID)
                            {
                                // Only three-character IDs are checked; other maps keep their
                                // previous status and days.
                                if (map.MapID != null && map.MapID.Length == 3)
                                {
                                    map.Status = CheckRegByString(map.MapID, ref map.Days);
                                    if (MaxDay < map.Days)
                                    {
                                        MaxDay = map.Days;
                                    }
                                }
                            }
                        }
                        plat.Days = MaxDay;
                    }
                }
            }
        }
        /// <summary>
        /// Collapses the status to two answers. The first map whose MapID matches decides:
        /// Registered stays Registered, and anything else, such as OutOfDate, reports UnRegistered.
        /// A map that is not found also gives UnRegistered. platforms has four slots, so only GP_FS
        /// to DSU can be indexed.
        /// </summary>
        public static GP_Status GetPackageStatus(GP_AppID gpAppID, string MapID)
        {  
            // GP_NONE has no platform slot, so it is answered before any array access.
            if (gpAppID == GP_AppID.GP_NONE)
            {
                return GP_Status.UnRegistered;
            }
            foreach (GP_Map map in _SysInfo.platforms[(int)gpAppID].Maps)
            {
                if (map.MapID!= null && map.MapID.Equals(MapID))
                {
                    if (map.Status == GP_Status.Registered)
                    {
                        return GP_Status.Registered;
                    }
                    else
                    {
                        return GP_Status.UnRegistered;
                    }
                }
            }
            return GP_Status.UnRegistered;
        }
        /// <summary>
        /// Returns the matching map's days only while it is Registered. Any other status, and a map
        /// that is not installed, give -1.
        /// </summary>
        public static int GetPackageDays(GP_AppID gpAppID, string MapID)
        {
            // Free packs report 999 days without a lookup, even when gpAppID is GP_NONE.
            if (IsFreePack(MapID))
                return 999;

            if (gpAppID == GP_AppID.GP_NONE)
            {
                return -1;
            }
            foreach (GP_Map map in _SysInfo.platforms[(int)gpAppID].Maps)
            {
                if (map.MapID != null && map.MapID.Equals(MapID))
                {
                    if (map.Status == GP_Status.Registered)
                    {
                        return map.Days;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Any status other than Registered, including Added and NotAdded, is reported as
        /// UnRegistered. The slot must exist and be non-null, so only GP_FS to DSU can be passed,
        /// after Init.
        /// </summary>
        public static GP_Status GetPlatformStatus(GP_AppID gpAppID)
        {
            if (_SysInfo.platforms[(int)gpAppID].Status == GP_Status.Registered)
            {
                return GP_Status.Registered;
            }
            else
            {
                return GP_Status.UnRegistered;
            }
        }
        /// <summary>
        /// After UpdateRegStatus this is the largest map day count, or -1 when no map has 0 or more
        /// days. A platform with no maps keeps the 0 it was built with.
        /// </summary>
        public static int GetPlatformDays(GP_AppID gpAppID)
        {
            return _SysInfo.platforms[(int)gpAppID].Days;
        }

        /// <summary>
        /// Registers one map with CSC under its ID plus " 8900", then re-reads every status. A null
        /// map or an L1_ app is ignored without a message. The passed object is refreshed only if
        /// it is the same instance held in _SysInfo, because UpdateRegStatus walks those maps.
        /// </summary>
        public static void RegMap(ref GP_Map gpMap)
        {
            if (gpMap == null)
            {
              
                return;
            }
            if (gpMap.AppID > GP_AppID.DSU)
            {
               
                return;
            }

            //如果己有注册日期，则提示
            if (gpMap.Days > 3 && gpMap.Status == GP_Status.Registered)
            {
                if (LanHelp.Show("The current registration is still valid for " + gpMap.Days + " days. If you continue to register, the expiration date will be updated with current Serial No.",
                    "当前注册还有" + gpMap.Days + "天有效期。如果继续注册，有效期将根据当前签序列号更新。",
                    LanHelp.Get("Continue Registration?", "继续注册?"), MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)                   
                {
                    return;                   
                }
            }

            CSC.Reg_CSC(gpMap.MapID + " 8900");
            UpdateRegStatus();
        }
        /// <summary>
        /// Falls back to English when no defaults object exists.
        /// </summary>
        public static LanguageID GetCoreLanID()
        {
            if (DfSysInfo != null)
            { 
                return DfSysInfo.CoreLanID;                 
            }
            return LanguageID.EN;
        }
        /// <summary>
        ///  实验模式下设置地图和地面软件的显示语言为英文
        /// （相关数据：DfSysInfo.LastMap_LanID,LanHelp.iLanShow）
        /// </summary>
        /// <param name="AppID"></param>
        public static void Update_Cat_Lan_ForEXP(GP_AppID AppID)
        {
            DfSysInfo.LastMap_LanID = LanguageID.EN;
            DfSysInfo.AppID = AppID;
            // Unlike Update_Cat_Lan, this leaves CoreLanID unchanged, does not save ADL.SYS, and
            // passes 0 to the message manager instead of a cast language ID.
            GP_Category = Get_Cat(AppID);

            LanHelp.iLanShow = LanguageID.EN;
            MSG_Manager.Set_LanguagID(0);
        }
        /// <summary>
        /// 加载时候的语言设置
        /// 只和本程序（Core）的语言相关：LanHelp.iLanHelp,CS.Language
        /// 【不】和Map的语言MapInfo.Language相关，和LanHelp.iLanShow【无关】
        /// </summary>
        /// <param name="appID"></param>
        //***************  【应用于载入时】界面语言设置（相关参数：CS.Language，LanHelp.iLanHelp）
        private static void Update_Cat_Lan(GP_AppID appID)
        {
            DfSysInfo.CoreLanID = LanHelp.iLanHelp;
            // DfSysInfo.LastMap_LanID = 某地图最后显示地图的语言，一般是文件对应的语言
            // With no app chosen yet (GP_NONE) there is no map, so the help language is shown.
            DfSysInfo.LastMap_LanID = LanHelp.iLanShow = appID == GP_AppID.GP_NONE ? LanHelp.iLanHelp : GetShowLan(DfSysInfo.MapIDs[(int)appID]);
            GP_Category = Get_Cat(appID);
            //显示语言的设定
            MSG_Manager.Set_LanguagID((int)LanHelp.iLanShow);            
        }
        /// <summary>
        /// Loads defaults from ADL.SYS, or when the file is missing starts with no app chosen and
        /// the first map of each level as the last map. MapIDs[4..6] stay null in that branch.
        /// Errors are logged and shown but not rethrown, so Init goes on with whatever DfSysInfo
        /// holds.
        /// </summary>
        public static void LoadDeafaultInfo()
        {
            try
            {               
                if (GP_MapLib == null)
                {
                    GP_MapLib = Environment.CurrentDirectory + @"\..\MapLib\";
                }
                if (File.Exists(GP_MapLib + "ADL.SYS"))
                {
                    DfSysInfo = (DefaultSysInfo)Archive.Load_XMLObj(GP_MapLib + "ADL.SYS", typeof(DefaultSysInfo));
                }
                else
                {
                    DfSysInfo.AppID = GP_AppID.GP_NONE;
                    DfSysInfo.MapIDs[0] = "D20";
                    DfSysInfo.MapIDs[1] = "DP0";
                    DfSysInfo.MapIDs[2] = "DS0";
                    DfSysInfo.MapIDs[3] = "DU0";
                }
                Update_Cat_Lan(DfSysInfo.AppID);
            }
            catch (Exception ex)
            {
                CSF.Log(ex.Message);
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(),
                    "出错信息:\r\n\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Compete packs are shown in English; every other map uses the help language.
        /// </summary>
        private static LanguageID GetShowLan(string mapID)
        {
            if (IsCompetePack(mapID))
            {
                return LanguageID.EN;
            }
            else
                return LanHelp.iLanHelp;
        }
        /// <summary>
        /// Records the chosen app and map, recomputes the languages and category, then writes the
        /// whole object to ADL.SYS. Any exception, including an index out of range, is logged and
        /// shown instead of thrown. Fields changed before the failure stay changed in memory.
        /// </summary>
        public static void SaveDeafaultInfo(GP_AppID appID, string mapID)
        {
            try
            {
                if (DfSysInfo == null)
                {
                    return;
                }

                DfSysInfo.AppID = appID;
                // The appID is used as an index into MapIDs, so GP_NONE is not a valid value here.
                DfSysInfo.MapIDs[(int)appID] = mapID;
                DfSysInfo.LastMap_LanID = GetShowLan(mapID);
                Update_Cat_Lan(appID);
                Archive.Save_XMLObj(DfSysInfo, typeof(DefaultSysInfo), GP_MapLib + "ADL.SYS");
            }
            catch (Exception ex)
            {
                CSF.Log(ex.Message);
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(),
                   "出错信息:\r\n\r\n" + ex.ToString());
            }
        }

        public static GP_AppID GetDeafault_AppID()
        {
            if (DfSysInfo == null)
            {
                return GP_AppID.GP_NONE;
            }
            else
            {
                return DfSysInfo.AppID;
            }
        }

        /// <summary>
        /// Empty string when there are no defaults. Otherwise it returns the stored entry, which is
        /// null for an app that was never saved, such as the L1_ apps after the fallback load.
        /// appID must be 0 to 7.
        /// </summary>
        public static string GetDeafault_MapID(GP_AppID appID)
        {
            if (DfSysInfo == null)
            {
                return "";
            }
            else
            {
                return DfSysInfo.MapIDs[(int)appID];
            }
        }

        /// <summary>
        /// A lighter setup that only initializes CSC under a fixed name and marks the class as
        /// inited. A later Init then does nothing, so the platforms, defaults and GP_MapLib stay
        /// unset.
        /// </summary>
        public static void InitTool()
        {
            if (bInited)
                return;

            if (bInited == false)
            {
                CSC.Init("TOOL 2018", "User", 0);
                bInited = true;
            }
        }

        public static bool IsPackageAdded(string MapID)
        {
            // This reads the folder from CSF directly instead of using GP_MapLib, so it works
            // without Init.
            if (File.Exists(CSF.Get(CSFolder.CSRS_APP_MapLib) + MapID + "\\DEF.CFL"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the disk on each call instead of _SysInfo, and returns true as soon as any of the
        /// level's sixteen folders has a DEF.CFL. The L1_ apps and GP_NONE leave the list empty and
        /// so give false.
        /// </summary>
        public static bool IsLearnPackageAdded(GP_AppID app)
        {
            List<string> IDs = new List<string>();
            if (app == GP_AppID.GP_FS)
                IDs.AddRange(MapIDs_FS);
            if (app == GP_AppID.GP_U12)
                IDs.AddRange( MapIDs_U12);
            if (app == GP_AppID.GP_U19)
                IDs.AddRange( MapIDs_U19);
            if (app == GP_AppID.DSU)
                IDs.AddRange( MapIDs_Uni);
            foreach (string ID in IDs)
            {
                if (File.Exists(CSF.Get(CSFolder.CSRS_APP_MapLib) + ID + "\\DEF.CFL"))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Uses the same rule as CheckRegByString: 0 or more days counts as registered, while -2
        /// and other negatives do not.
        /// </summary>
        public static bool IsPackageRegged(string MapID)
        {
            int days = CSC.Get_CSC_DayInfo(MapID + " 8900");
            if (days >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when at least one of the level's maps is both installed and has 0 or more days in
        /// CSC. Maps that are not installed are never queried, and other app IDs give false.
        /// </summary>
        public static bool IsLearnPackageRegged(GP_AppID app)
        {
            List<string> IDs = new List<string>();
            if (app == GP_AppID.DSU)
                IDs.AddRange(MapIDs_Uni);
            else if (app == GP_AppID.GP_U19)
                IDs.AddRange(MapIDs_U19);
            else if (app == GP_AppID.GP_FS)
                IDs.AddRange(MapIDs_FS);
            else if (app == GP_AppID.GP_U12)
                IDs.AddRange(MapIDs_U12);

            foreach (string ID in IDs)
            {
                if (File.Exists(CSF.Get(CSFolder.CSRS_APP_MapLib) + ID + "\\DEF.CFL"))
                {
                    int days = CSC.Get_CSC_DayInfo(ID + " 8900");
                    if (days >= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
