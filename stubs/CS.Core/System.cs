// Stand-in for the registration service (CS.Core.System), an outside program this machine does
// not have. It always refuses: nothing is ever registered, and registering fails.
namespace CS.Core
{
    public static class System
    {
        const int Unregistered = -1;

        public static void Init_CSC(string cat, int id)
        {
        }

        public static void Init(string tool, string user, int id)
        {
        }

        public static void InitAppLanCode(string code)
        {
        }

        public static int Reg_CSC(string key)
        {
            return Unregistered;
        }

        public static int Get_CSC_DayInfo(string key)
        {
            return Unregistered;
        }

        public static string Get_CSC_RegInfo(string key)
        {
            return "UnRegistered";
        }

        public static string Get_CSS_MapInfo(string key)
        {
            return key + ": UnRegistered";
        }

        public static bool Authenticate(string key)
        {
            return false;
        }
    }
}
