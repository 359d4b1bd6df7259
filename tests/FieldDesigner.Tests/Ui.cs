using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Map;

/// <summary>
/// Test helpers: a fresh install root (Bin is the working folder, as the programs run), the
/// designer's form with the set-up its Load does behind the key check, its private members, and
/// answers to the modal dialogs that open while a handler runs.
/// </summary>
static class Ui
{
    public static string Root;

    public static FieldDesignForm Open()
    {
        Root = Path.Combine(Path.GetTempPath(), "fdt_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(Root + "Bin");
        Environment.CurrentDirectory = Root + "Bin";
        FieldDesignForm f = new FieldDesignForm("");
        // Form1_Load after its key check.
        RscSYS.Init("RSC", 1, false);
        Get<ToolStripComboBox>(f, "tSCB_FieldType").SelectedIndex = 0;
        Get<ToolStripComboBox>(f, "tSCB_RstPointRobot_Direction").SelectedIndex = 0;
        PictureBox pb = Get<PictureBox>(f, "pB_Field");
        Set(f, "pic_h", pb.Height - 4f);
        Set(f, "pic_w", pb.Width - 4f);
        Set(f, "pic_hh", pb.Height / 2f);
        Set(f, "pic_wh", pb.Width / 2f);
        Get<ToolStripComboBox>(f, "tSCB_Obj_Rotation").SelectedIndex = 0;
        return f;
    }

    public static string Design { get { return CSF.Get(CSFolder.Server) + "Design" + Path.DirectorySeparatorChar; } }

    static FieldInfo F(Type t, string name)
    {
        return t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
    }

    public static T Get<T>(object o, string name) { return (T)F(o.GetType(), name).GetValue(o); }

    public static void Set(object o, string name, object v) { F(o.GetType(), name).SetValue(o, v); }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

    /// <summary>A left click on the field picture at pixel (x, y).</summary>
    public static void ClickField(FieldDesignForm f, int x, int y)
    {
        Call(f, "pB_Field_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    public static void ClickCentre(FieldDesignForm f)
    {
        PictureBox pb = Get<PictureBox>(f, "pB_Field");
        ClickField(f, (pb.Width - 4) / 2, (pb.Height - 4) / 2);
    }

    public static List<FieldObject> Objects(FieldDesignForm f) { return Get<FieldLayout>(f, "Field").FieldObjects; }

    /// <summary>
    /// Runs run on this thread. Message boxes get box (their captions are collected), file
    /// dialogs get file, any other dialog goes to other.
    /// </summary>
    public static List<string> Run(Action run, DialogResult box = DialogResult.Yes, string file = null, Action<Form> other = null)
    {
        List<string> captions = new List<string>();
        HashSet<Form> seen = new HashSet<Form>();
        Timer t = new Timer();
        t.Interval = 30;
        t.Tick += (s, e) =>
        {
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!d.Modal || !seen.Add(d))
                {
                    continue;
                }
                if (d.GetType().FullName.Contains("MessageBox"))
                {
                    captions.Add(d.Text);
                    d.DialogResult = box;
                }
                else if (d.GetType().FullName.Contains("CommonDialog"))
                {
                    d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
                else if (other != null)
                {
                    // Posted, so a dialog this one opens is answered by the next ticks.
                    d.BeginInvoke(other, d);
                }
            }
        };
        t.Start();
        try
        {
            run();
        }
        finally
        {
            t.Stop();
            t.Dispose();
        }
        return captions;
    }

    public static void Png(string file, Color c, int w = 20, int h = 20)
    {
        using (Bitmap b = new Bitmap(w, h))
        {
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(c);
            }
            b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }
    }

    /// <summary>A model box.obj with its box.mtl and texture box_tex.png, and its picture box.png.</summary>
    public static string Model(string dir)
    {
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "box.obj"), "mtllib box.mtl\nv 0 0 0\nv 1 0 0\nv 0 0 1\nusemtl m\nf 1 2 3\n");
        File.WriteAllText(Path.Combine(dir, "box.mtl"), "newmtl m\nmap_Kd box_tex.png\n");
        Png(Path.Combine(dir, "box_tex.png"), Color.Gray);
        Png(Path.Combine(dir, "box.png"), Color.Brown);
        return Path.Combine(dir, "box.obj");
    }
}
