using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CS.Base.Doc;
using DRANEBEX.AI;
using RED_StateMachine;

namespace REDStateMachine.Tests
{
    /// <summary>
    /// Opens the editor in a program tree of its own, behind the key check: Load (which closes
    /// the editor on a wrong key) is taken off and the set-up it runs after the check is called.
    /// Dialogs and message boxes are answered from a timer while they are modal.
    /// </summary>
    static class Editor
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// project, when given, names the project file the editor opens with; appID is the platform.
        /// </summary>
        public static RED_StateMachineForm Open(string project = null, RscSYS.RSCAppID appID = RscSYS.RSCAppID.Rescue)
        {
            string root = Path.Combine(Path.GetTempPath(), "sm" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Bin"));
            Environment.CurrentDirectory = Path.Combine(root, "Bin");
            RscSYS.curPltfm = new RscSYS.RSCPlatform { AppID = appID, RDIFile = "car.rdi", bHasWorld1 = true, bHasCordinate = true };
            File.WriteAllText(CSF.Get(CSFolder.CS_FILE) + "car.rdi", "<RE_Interface />");
            string app = RscSYS.curPltfm.AppID.ToString();
            Directory.CreateDirectory(Path.Combine(CSF.Get(CSFolder.MY_IMG), "AI", app));
            Directory.CreateDirectory(Path.Combine(CSF.Get(CSFolder.UIRes), "AI", app, "State"));
            Directory.CreateDirectory(Path.Combine(CSF.Get(CSFolder.MY_IMG), "Py"));
            using (Bitmap bmp = new Bitmap(880, 640))
            {
                foreach (string n in new[] { "Normal", "Hover", "Disable" })
                {
                    bmp.Save(Path.Combine(CSF.Get(CSFolder.MY_IMG), "AI", app, "EN_" + n + ".bmp"));
                    bmp.Save(Path.Combine(CSF.Get(CSFolder.UIRes), "AI", app, "State", "EN_" + n + ".bmp"));
                }
                bmp.Save(Path.Combine(CSF.Get(CSFolder.MY_IMG), "Py", "PyBtFuncBt_OnAIPanel.png"));
            }
            Messages.Clear();
            Pending.ForEach(t => t.Stop());
            Pending.Clear();
            CloseStrayMessages();
            AI_Manager.AI = new SM_AI();
            RED_StateMachineForm form = new RED_StateMachineForm("not the key");
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, typeof(RED_StateMachineForm).GetMethod("RED_StateMachineForm_Load", Any));
            if (project != null)
            {
                AI_Manager.AI.ProjectFolder = Path.GetDirectoryName(project) + "/";
                AI_Manager.AI.ProjectName = Path.GetFileNameWithoutExtension(project);
            }
            form.Show();
            Call(form, "RED_StateMachineForm_Init");
            return form;
        }

        /// <summary>
        /// Texts of the message boxes the editor showed (answered by a test or closed here).
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        static Timer watchdog;

        static readonly List<Timer> Pending = new List<Timer>();

        /// <summary>
        /// Records every message box and closes those no test answers within a second, so an
        /// unexpected one cannot stop the run.
        /// </summary>
        static void CloseStrayMessages()
        {
            if (watchdog != null) return;
            watchdog = new Timer { Interval = 100 };
            watchdog.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.GetType().Name.Contains("MessageBox") || !f.Visible) continue;
                    Record(f);
                    if (DateTime.Now - seen[f] > TimeSpan.FromSeconds(1))
                    {
                        f.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            };
            watchdog.Start();
        }

        static readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();

        /// <summary>
        /// Records a message box's text once (when the watchdog or a test's answer sees it first).
        /// </summary>
        static void Record(Form f)
        {
            if (!seen.ContainsKey(f))
            {
                seen[f] = DateTime.Now;
                Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
            }
        }

        public static void NewProject(RED_StateMachineForm form)
        {
            string dir = Path.Combine(Environment.CurrentDirectory, "proj");
            OnDialog<CreateProjFrm>(f =>
            {
                Get<TextBox>(f, "tb_ProjName").Text = "P1";
                Get<TextBox>(f, "tb_ProjFolder").Text = dir;
                Get<TextBox>(f, "tb_TeamName").Text = "Team A";
                Click(f, "bt_OK_Click");
            });
            Click(form, "bt_NewProject_Click");
        }

        /// <summary>
        /// Adds a statement named name through a tree-menu or toolbar handler.
        /// </summary>
        public static TreeNode Add(RED_StateMachineForm form, string name, string handler)
        {
            Name(name);
            Click(form, handler);
            return Get<TreeView>(form, "tree_Strategy").SelectedNode;
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Click(object o, string name, object sender = null)
        {
            Call(o, name, sender, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act on the next shown form of type T (a message box when T is Form).
        /// </summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 30 };
            Pending.Add(t);
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && f.Modal && (typeof(T) != typeof(Form) || f.GetType().Name.Contains("MessageBox")))
                    {
                        t.Stop();
                        if (f.GetType().Name.Contains("MessageBox")) Record(f);
                        act((T)f);
                        return;
                    }
                }
            };
            t.Start();
        }

        public static void Answer(DialogResult r)
        {
            OnDialog<Form>(f => f.DialogResult = r);
        }

        /// <summary>
        /// Answers the next NodeNameForm with a name.
        /// </summary>
        public static void Name(string name)
        {
            OnDialog<NodeNameForm>(f => { Get<TextBox>(f, "tb_Name").Text = name; Click(f, "bt_OK_Click"); });
        }

        public static TreeNode Root(RED_StateMachineForm form)
        {
            return Get<TreeView>(form, "tree_Strategy").Nodes[0];
        }

        public static void Select(RED_StateMachineForm form, TreeNode node)
        {
            Get<TreeView>(form, "tree_Strategy").SelectedNode = node;
        }
    }
}
