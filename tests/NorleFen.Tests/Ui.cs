using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Test helpers: an install root holding the program's data files (Bin is the working folder,
/// as the program runs), private members, and answers to modal dialogs opened while code runs.
/// </summary>
static class Ui
{
    static string _Root;

    /// <summary>The part folder 010_CSNorleFen of this checkout.</summary>
    public static string Part
    {
        get
        {
            DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(typeof(Ui).Assembly.Location));
            while (!Directory.Exists(Path.Combine(d.FullName, "010_CSNorleFen"))) d = d.Parent;
            return Path.Combine(d.FullName, "010_CSNorleFen");
        }
    }

    /// <summary>
    /// One install root per run (GP_SYS keeps its folders once initialised): the shipped data
    /// folders copied beside an empty Bin, which becomes the working folder.
    /// </summary>
    public static string Install()
    {
        if (_Root == null)
        {
            _Root = Path.Combine(Path.GetTempPath(), "nfn_" + Guid.NewGuid().ToString("N"));
            foreach (string d in new[] { "Maps", "MapLib", "User", "UI", "Def_AIRes", "DocumentPath", "Pub", "ADC" })
                Copy(Path.Combine(Part, d), Path.Combine(_Root, d));
            Directory.CreateDirectory(Path.Combine(_Root, "Bin"));
        }
        Environment.CurrentDirectory = Path.Combine(_Root, "Bin");
        return _Root;
    }

    public static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }

    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

    public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }

    public static void Set(object o, string name, object v) { o.GetType().GetField(name, All).SetValue(o, v); }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }

    public static object CallStatic(Type t, string name, params object[] args)
    {
        return t.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(null, args);
    }

    /// <summary>A control and all controls inside it.</summary>
    public static IEnumerable<Control> Tree(Control c)
    {
        foreach (Control x in c.Controls)
        {
            yield return x;
            foreach (Control y in Tree(x)) yield return y;
        }
    }

    public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

    /// <summary>
    /// Runs run on this thread. Message boxes are answered box (OK) and their texts collected; any
    /// other modal dialog goes to other (posted, so what it opens is answered by later ticks).
    /// </summary>
    public static List<string> Run(Action run, Action<Form> other = null, DialogResult box = DialogResult.OK)
    {
        List<string> texts = new List<string>();
        HashSet<Form> seen = new HashSet<Form>();
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += (s, e) =>
        {
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!d.Modal || !seen.Add(d)) continue;
                if (d.GetType().FullName.Contains("MessageBox"))
                {
                    // Mono's message box keeps its text in a field of its own.
                    FieldInfo fi = d.GetType().GetField("msgbox_text", All);
                    texts.Add(fi != null ? (string)fi.GetValue(d) : d.Text);
                    d.DialogResult = box;
                }
                else if (other != null)
                    d.BeginInvoke(other, d);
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
        return texts;
    }
}
