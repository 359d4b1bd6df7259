// Host example: the 3D engine's part for the simulator scripts of part 009, and no more. The engine's
// scenes are not in the code base, so this program builds their GameObjects and components with the
// names and Inspector references the scripts look for, adds the listeners the scene wires, and runs the
// engine stand-in's frame loop (stubs/UnityEngine). It is also the simulator executable the control
// programs start: the build copies it to the path DRANEBEXSimForm starts (see SimHost.csproj).
// Started with "-parentHWND <hwnd> ..." it runs the simulator scene; otherwise the in-player AI editor
// and game scene.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class SimHost
{
    [STAThread]
    public static void Main(string[] args)
    {
        if (Array.IndexOf(args, "-parentHWND") >= 0)
        {
            BuildSimulatorScene();
        }
        else
        {
            BuildGameScene(null);
        }
        Player.Begin();
        AppDomain.CurrentDomain.ProcessExit += (s, e) => Player.Quit();
        while (true)
        {
            Player.Frame(1f / 60f);
            Thread.Sleep(16);
        }
    }

    static GameObject Go(string name, GameObject parent)
    {
        GameObject g = new GameObject(name);
        if (parent != null) { g.transform.SetParent(parent.transform, false); }
        return g;
    }

    static T Add<T>(string name, GameObject parent) where T : Component
    {
        return Go(name, parent).AddComponent<T>();
    }

    static Texture2D Blank(int w, int h) { return new Texture2D(w, h); }

    static Camera RenderCamera(string name, GameObject parent, int w, int h)
    {
        Camera cam = Add<Camera>(name, parent);
        cam.targetTexture = new RenderTexture(w, h, 24);
        return cam;
    }

    /// <summary>Simulator scene: scene manager, sun, ground, cameras, the two robots, the two RSC
    /// fields, the action-preview objects and the frame-rate overlay.</summary>
    public static BRASAREL_GOManager BuildSimulatorScene()
    {
        GameObject manager = Go("GOManager", null);
        BRASAREL_GOManager gom = manager.AddComponent<BRASAREL_GOManager>();
        gom.StartCanvas = Add<Canvas>("StartCanvas", null);
        gom.InfoBar_BG = Blank(400, 28);
        gom.SatusBar_BackTxt = Blank(8, 8);

        Light sun = Add<Light>("Sun", null);
        Go("GreenGround", null).AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("GreenGround");

        GameObject mainCam = Go("Main Camera", null);
        mainCam.AddComponent<Camera>();
        mainCam.AddComponent<BRASAREL_MainCam>().Cam_Frame = Blank(8, 8);
        mainCam.transform.position = new Vector3(0f, 30f, -30f);
        Add<Camera>("Global Camera", null);

        BuildRobot("BlueBot", 0, gom, sun);
        BuildRobot("RedBot", 10, gom, sun);

        for (int i = 1; i <= 2; i++)
        {
            GameObject field = Go("RSC_Field_W" + i, null);
            field.AddComponent<BRASAREL_RSC_Field>().FieldID_Off = (i - 1) * 10;
            Go("RSC_BG", field).AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("RSC_BG");
            Go("RSC_Cube", field).AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("RSC_Cube");
        }
        Go("RTObjectSelection", null).AddComponent<RLD.RTObjectSelection>();

        GameObject apBot = Go("AP_Bot", null);
        apBot.AddComponent<Rigidbody>();
        RobotParts(apBot);
        apBot.AddComponent<BRASAREL_AP_Bot>();
        GameObject apPic = Go("AP_Pic", null);
        apPic.AddComponent<MeshRenderer>();
        BRASAREL_AP_Pic pic = apPic.AddComponent<BRASAREL_AP_Pic>();
        pic.EN_FS = Resources.Load<Material>("EN_FS");
        pic.EN_F1P = Resources.Load<Material>("EN_F1P");
        pic.EN_F1S = Resources.Load<Material>("EN_F1S");
        pic.CN_FS = Resources.Load<Material>("CN_FS");
        pic.CN_F1P = Resources.Load<Material>("CN_F1P");
        pic.CN_F1S = Resources.Load<Material>("CN_F1S");
        GameObject apCam = Go("AP_Cam", null);
        BRASAREL_AP_Cam apc = apCam.AddComponent<BRASAREL_AP_Cam>();
        apc.curCamera = RenderCamera("AP_CamView", apCam, 32, 24);
        apc.gSun = sun;

        Go("FrameRateDSP", null).AddComponent<FrameRateDSP>();
        return gom;
    }

    static void RobotParts(GameObject bot)
    {
        Go("Chassis", bot);
        foreach (string wheel in new[] { "LeftWheel", "RightWheel" })
        {
            GameObject w = Go(wheel, bot);
            w.AddComponent<Rigidbody>();
            w.AddComponent<HingeJoint>().connectedBody = bot.GetComponent<Rigidbody>();
        }
        GameObject led = Go("BackLED", bot);
        led.AddComponent<MeshRenderer>().sharedMaterial = Resources.Load<Material>("LED");
        led.AddComponent<BRASAREL_LEDColor>();
    }

    /// <summary>A robot with the parts BRASAREL_Bot finds by name.</summary>
    public static BRASAREL_Bot BuildRobot(string name, int robIdOff, BRASAREL_GOManager gom, Light sun)
    {
        GameObject bot = Go(name, null);
        bot.AddComponent<Rigidbody>();
        RobotParts(bot);
        Go("CS_Left_Pos", bot).transform.localPosition = new Vector3(-0.2f, 0.05f, 0.6f);
        Go("CS_Right_Pos", bot).transform.localPosition = new Vector3(0.2f, 0.05f, 0.6f);
        Camera csCam = RenderCamera("ColorSensor(Cam)", bot, 145, 135);
        Cam_CS cs = csCam.gameObject.AddComponent<Cam_CS>();
        cs.curCamera = csCam;
        cs.gSun = sun;
        Camera topCam = RenderCamera("TopCam(Cam)", bot, 64, 48);
        Cam_JPG jpg = topCam.gameObject.AddComponent<Cam_JPG>();
        jpg.curCamera = topCam;
        jpg.gSun = sun;
        Go("MainCamFwP", bot).transform.localPosition = new Vector3(0f, 1f, -2f);
        Go("StationBoard_ShowPos", bot).transform.localPosition = new Vector3(0f, 2f, 0f);
        GameObject wp = Go("WayPointEffect", bot);
        Go("PS_Final", wp).AddComponent<ParticleSystem>();
        BRASAREL_WayPointEffect wpe = wp.AddComponent<BRASAREL_WayPointEffect>();
        wpe.ADL_WayPoint = Blank(2048, 1024);
        wpe.ADL_DigitW = Blank(400, 56);
        wpe.ADL_Info = Blank(256, 64);

        BRASAREL_Bot b = bot.AddComponent<BRASAREL_Bot>();
        b.RobID_Off = robIdOff;
        b.my_GOManager = gom;
        b.laserTex = Blank(180, 8);
        b.Cam_Frame = Blank(8, 8);
        b.LaserMat_Buttom = Resources.Load<Material>("LaserMat_Buttom");
        return b;
    }

    static Button Bt(string name, GameObject parent)
    {
        GameObject g = Go(name, parent);
        g.AddComponent<Image>();
        Button b = g.AddComponent<Button>();
        Add<Text>("Text", g);
        return b;
    }

    static Text Tx(string name, GameObject parent) { return Add<Text>(name, parent); }

    /// <summary>In-player AI editor and game scene. bot: the robot to drive (a new one when null).</summary>
    public static TeldenoPanel BuildGameScene(BRASAREL_Bot bot)
    {
        if (bot == null)
        {
            Go("GOManager", null);
            Add<Camera>("Main Camera", null);
            Add<Camera>("Global Camera", null);
            bot = BuildRobot("CSBot", 0, null, Add<Light>("Sun", null));
        }
        GameObject canvas = Go("Canvas", null);
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();

        GameObject ai = Go("Panel_AI", canvas);
        foreach (string s in new[] { "USMin", "USMax", "TimeMin", "TimeMax", "Duration", "SpeedL", "SpeedR", "LED" })
        {
            Bt("Bt_" + s, ai);
            Tx("Text_" + s, ai);
        }
        foreach (string s in new[] { "IRL3", "IRL2", "IRL1", "IRR1", "IRR2", "IRR3" }) { Bt("Bt_" + s, ai); }
        foreach (string s in new[] { "New", "Open", "Save", "Close", "Play", "ST_Add", "ST_Del", "ST_MoveUp", "ST_MoveDown", "ST_Copy", "ST_Paste", "ST_Rename" }) { Bt("Bt_AI_" + s, ai); }
        Bt("Bt_SL_Root", ai);
        Tx("Text_SL_Root", ai);
        GameObject content = Go("SL_Content", ai);
        Bt("Bt_SL_FirstStMt", content);

        // Each dialog script sits on the panel it shows and hides (scaled to zero when hidden).
        GameObject pdp = Go("Panel_DP", canvas);
        GameObject pnp = Go("Panel_NP", canvas);
        Bt("Bt_Value", pdp);
        Tx("Text_Value", pdp);
        Tx("Text_VarName", pdp);
        DigitPanel digit = pdp.AddComponent<DigitPanel>();
        string[] keys = { "N0", "N1", "N2", "N3", "N4", "N5", "N6", "N7", "N8", "N9", "NDot", "NP", "NN", null, "Clear", "Enter", "Default", "Close" };
        for (int i = 0; i < keys.Length; i++)
        {
            if (keys[i] == null) { continue; }
            int id = i;
            Bt("Bt_" + keys[i], i < 13 ? pnp : pdp).onClick.AddListener(() => digit.OnClick_NumBt(id));
        }

        GameObject pmb = Go("Panel_MsgBox", canvas);
        Tx("Text_Msg", pmb);
        MsgBoxPanel mbp = pmb.AddComponent<MsgBoxPanel>();
        Bt("Bt_OK1", pmb).onClick.AddListener(() => mbp.OnButtonClicked(1));
        Bt("Bt_OK2", pmb).onClick.AddListener(() => mbp.OnButtonClicked(1));
        Bt("Bt_Cancel2", pmb).onClick.AddListener(() => mbp.OnButtonClicked(0));

        GameObject pin = Go("Panel_Input", canvas);
        Tx("Text_Input_Title", pin);
        Add<InputField>("IF_Input_Name", pin);
        InputPanel inp = pin.AddComponent<InputPanel>();
        Bt("Bt_Input_OK", pin).onClick.AddListener(() => inp.OnButtonClicked(1));

        GameObject file = Go("Panel_File", canvas);
        for (int i = 1; i <= 9; i++)
        {
            Bt("Bt_File_Prog" + i, file);
            Tx("Text_File_Prog" + i, file);
        }
        Tx("Text_File_Title", file);
        Bt("Bt_File_ChangeName", file);
        Bt("Bt_File_OK", file);
        Bt("Bt_File_Cancel", file);
        FilePanel fp = file.AddComponent<FilePanel>();
        fp.panelInput = inp;
        fp.filePanel = fp;

        GameObject game = Go("TeldenoPanel", canvas);
        foreach (string s in new[] { "Load", "Robot", "AI", "Reset", "Play", "Pause", "Stop" })
        {
            Bt("Bt_TELDENO_" + s, game).gameObject.AddComponent<ToolTipTeldeno>().Tooltip_MSG = s;
        }
        GameObject rob = Go("TeldenoRobPanel", canvas);
        foreach (string s in new[] { "IRL3", "IRL2", "IRL1", "IRR1", "IRR2", "IRR3", "LED" }) { Bt("Bt_TELDENO_" + s, rob); }
        foreach (string s in new[] { "USFront", "Time", "SpeedL", "SpeedR", "CurST" }) { Tx("Text_TELDENO_" + s, rob); }
        TeldenoRobPanel trp = rob.AddComponent<TeldenoRobPanel>();
        GameObject sb = Go("ScorebarPanel", canvas);
        foreach (string s in new[] { "Text_Name", "Text_Time_Section", "Text_Time_Time", "Text_Name1", "Text_Name2", "Text_Name3", "Text_Time1", "Text_Time2", "Text_Time3" }) { Tx(s, sb); }
        ScorebarPanel sbp = sb.AddComponent<ScorebarPanel>();
        for (int i = 1; i <= 3; i++) { Go("BRASAREL_Station" + i, null).transform.position = new Vector3(-10f * i, 1f, 5f * i); }

        GameObject tip = Go("ToolTip", canvas);
        tip.AddComponent<RectTransform>();
        Go("TT_Backgroud", tip).AddComponent<RectTransform>();
        Tx("TT_Text", tip);
        tip.AddComponent<ToolTip>();

        AIPanal aip = ai.AddComponent<AIPanal>();
        DRANEBEX_AI dai = ai.AddComponent<DRANEBEX_AI>();
        TeldenoPanel tp = game.AddComponent<TeldenoPanel>();
        aip.dranebexAI = dai;
        aip.panelDP = digit;
        aip.panelMSG = mbp;
        aip.panelInput = inp;
        aip.panelFile = fp;
        aip.panelTELDENO = tp;
        dai.PanalAI = aip;
        tp.dranebexAI = dai;
        tp.panelRobot = trp;
        tp.panelAI = aip;
        tp.panelFile = fp;
        tp.panelTELDENO = tp;
        tp.panelSB = sbp;
        tp.csBot = bot;
        tp.SpRobotOn = Resources.Load<Sprite>("Sprite/RobotOn");
        tp.SpRobotOff = Resources.Load<Sprite>("Sprite/RobotOff");
        return tp;
    }

    /// <summary>Test loader scene: one EntityManager that loads the field from a bundle.</summary>
    public static EntityManager BuildTestLoaderScene(string assetPath)
    {
        EntityManager em = Go("EntityManager", null).AddComponent<EntityManager>();
        em.MyAssetPath = assetPath;
        return em;
    }
}
