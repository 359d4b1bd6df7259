namespace RED_StateMachine.Properties
{
    /// <summary>
    /// The editor's images (Properties/Resources.resx; blank placeholders in src/Resources).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("RED_StateMachine.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap AI_Built_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_Built_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_CCode_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_CCode_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_NewProject_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_NewProject_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_Play
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_Play", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_PlayRed
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_PlayRed", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_UI_BG
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_UI_BG", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_UI_BG_FirstStep
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_UI_BG_FirstStep", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_UI_BG_Primary
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_UI_BG_Primary", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_UI_BG_State
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_UI_BG_State", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_UI_BG_State_Primary
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_UI_BG_State_Primary", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_openProject_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_openProject_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_saveProject_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_saveProject_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_upload_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_upload_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap AI_variable_normal
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AI_variable_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ColorSensor
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ColorSensor", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Compass
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Compass", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Coodrinate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Coodrinate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap DefaultSub
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DefaultSub", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Defualt
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Defualt", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Help
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Help", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap LED
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LED", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap NonInterupt
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NonInterupt", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap NonInteruptSub
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NonInteruptSub", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Root
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Root", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Super
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Super", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap SuperSub
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SuperSub", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap TeamName
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TeamName", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap TeamState
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TeamState", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Time
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Time", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap UltraSonic
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("UltraSonic", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Wheel
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Wheel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit1", resourceCulture))); }
        }
    }
}
