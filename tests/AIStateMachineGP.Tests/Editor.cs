using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CS.AI.StateMachine.GP;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using DRANEBEX.AI;
using CreateProjFrm = RED_StateMachine.CreateProjFrm;
using NodeNameForm = RED_StateMachine.NodeNameForm;

namespace AIStateMachineGP.Tests
{
    /// <summary>
    /// Makes the editor as NorleFen does (ctor, InitSMForm) in a program tree of its own and
    /// opens it behind the key check: Load (which closes the editor on a wrong key) is taken off
    /// and the set-up it runs after the check is called. Dialogs are answered from a timer.
    /// </summary>
    static class Editor
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly List<Timer> Pending = new List<Timer>();

        public static string NewRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "gp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Bin"));
            Environment.CurrentDirectory = Path.Combine(root, "Bin");
            // The media package the editor unpacks at start (ADC.cz), made as the code's editor
            // mode makes it from DevRes.
            string dev = Path.Combine(root, "ADC", "DevRes");
            foreach (string f in new[] { "Py/PyBtFuncBt_OnAIPanel.png", "AP/EN_AP.png", "AP/CN_AP.png" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dev, f)));
                using (Bitmap bmp = new Bitmap(460, 104))
                {
                    bmp.Save(Path.Combine(dev, f));
                }
            }
            BRASAREL.Archive.ZipFolder(Path.Combine(root, "ADC", "ADC.cz"), dev, BRASAREL.Archive.GetMap());
            Directory.CreateDirectory(Path.Combine(root, "ADC", "Platform"));
            Directory.CreateDirectory(Path.Combine(root, "ADC", "ScoreBar"));
            Pending.ForEach(t => t.Stop());
            Pending.Clear();
            AI_Manager.AI = new SM_AI();
            return root;
        }

        public static RED_StateMachineForm Make()
        {
            RED_StateMachineForm form = new RED_StateMachineForm();
            form.InitSMForm("not the key", new MBotProperty());
            return form;
        }

        public static RED_StateMachineForm Open()
        {
            NewRoot();
            RED_StateMachineForm form = Make();
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, typeof(RED_StateMachineForm).GetMethod("RED_StateMachineForm_Load", Any));
            form.Show();
            Call(form, "RED_StateMachineForm_Init");
            return form;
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
        /// Runs act on the next shown modal form of type T (a message box when T is Form).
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
                        act((T)f);
                        return;
                    }
                }
            };
            t.Start();
        }

        public static TreeNode Add(RED_StateMachineForm form, string name, string handler)
        {
            OnDialog<NodeNameForm>(f => { Get<TextBox>(f, "tb_Name").Text = name; Click(f, "bt_OK_Click"); });
            Click(form, handler);
            return Tree(form).SelectedNode;
        }

        public static TreeView Tree(RED_StateMachineForm form)
        {
            return Get<TreeView>(form, "tree_Strategy");
        }

        public static TreeNode Root(RED_StateMachineForm form)
        {
            return Tree(form).Nodes[0];
        }
    }
}
