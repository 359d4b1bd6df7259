using System.Windows.Forms;

namespace CBase
{
    /// <summary>
    /// Interface language. English is 0 (the engine and the map dialog treat 0 as English); the
    /// other spellings the files use are aliases of the same two values.
    /// </summary>
    public enum LanguageID
    {
        English = 0,
        EN = English,
        vEng = English,
        Chinese = 1,
        CN = Chinese,
        CH = Chinese,
        ID_C_ZH = Chinese,
        中文 = Chinese,
    }

    /// <summary>
    /// Language of the AI source code that the editors generate.
    /// </summary>
    public enum ProgramLan
    {
        NotDef,
        Auto,
        CLanguage,
        Cpp,
        Python,
        Basic,
    }

    /// <summary>
    /// Bilingual texts and message boxes: iLanShow is the language shown to the user (it may
    /// follow the map), iLanHelp the program's own language.
    /// </summary>
    public static class LanHelp
    {
        public static LanguageID iLanShow { get; set; }

        public static LanguageID iLanHelp;

        public static ProgramLan iProgLan { get; set; }

        public static bool bC6_RCU;

        public static bool bEditor;

        public static string Get(string en, string cn)
        {
            return iLanShow == LanguageID.English ? en : cn;
        }

        public static string GetCore(string en, string cn)
        {
            return iLanHelp == LanguageID.English ? en : cn;
        }

        public static void Show(string en, string cn)
        {
            MessageBox.Show(Get(en, cn));
        }

        public static DialogResult Show(string en, string cn, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(Get(en, cn), caption, buttons);
        }
    }
}
