using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CS.Base.Doc;
using DRANEBEX.AI;

namespace RED_StateMachine
{
    /// <summary>
    /// Lists the AI's global variables and adds or removes the user's own (the editor's
    /// _INPUT_ variables stay). Changes go straight into AI_Manager.AI.GVariables.
    /// </summary>
    public class GlobalVariableForm : Form
    {
        private ListBox lB_Vars;
        private TextBox tb_Name;
        private TextBox tb_Value;
        private Button bt_Add;
        private Button bt_Del;
        private Button bt_Close;

        public GlobalVariableForm()
        {
            InitializeComponent();
            UpdateList();
        }

        /// <summary>
        /// List positions match GVariables indexes one to one. bt_Del_Click relies on this, so the
        /// list must not be sorted or filtered.
        /// </summary>
        private void UpdateList()
        {
            lB_Vars.Items.Clear();
            foreach (VariableDesp vd in AI_Manager.AI.GVariables)
            {
                lB_Vars.Items.Add(vd.Name + " = " + vd.InitialValue);
            }
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            string name = tb_Name.Text.Trim();
            // An empty value is taken as "0".
            string val = tb_Value.Text.Trim().Length == 0 ? "0" : tb_Value.Text.Trim();
            int iv;
            // A name is refused if the AI's defined words or an existing global already use it.
            // The comparison is case-sensitive.
            bool bUsed = AI_Manager.AI.DefinedWords.Contains(name);
            foreach (VariableDesp vd in AI_Manager.AI.GVariables)
            {
                bUsed |= vd.Name == name;
            }
            // An identifier is a letter or underscore followed by letters, digits or underscores:
            // "_a1" passes, "1a" does not.
            if (!Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$") || bUsed || !int.TryParse(val, out iv))
            {
                CBase.LanHelp.Show("Invalid or existing variable name, or the value is not an integer.", "变量名无效或已存在，或者初值不是整数。");
                return;
            }
            VariableDesp nvd = new VariableDesp();
            nvd.Name = name;
            // New globals are always plain ints, not arrays. The value is stored as typed, so
            // "007" stays "007".
            nvd.VarType = VariableType.GenericTypeInt;
            nvd.ArraryLength = 0;
            nvd.InitialValue = val;
            AI_Manager.AI.GVariables.Add(nvd);
            UpdateList();
        }

        private void bt_Del_Click(object sender, EventArgs e)
        {
            int i = lB_Vars.SelectedIndex;
            // _INPUT_ variables belong to the editor and cannot be deleted here.
            if (i < 0 || AI_Manager.AI.GVariables[i].VarType == VariableType._INPUT_)
            {
                return;
            }
            AI_Manager.AI.GVariables.RemoveAt(i);
            UpdateList();
        }

        private void InitializeComponent()
        {
            this.lB_Vars = new System.Windows.Forms.ListBox();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Del = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lB_Vars.Location = new System.Drawing.Point(8, 8);
            this.lB_Vars.Name = "lB_Vars";
            this.lB_Vars.Size = new System.Drawing.Size(260, 200);
            this.tb_Name.Location = new System.Drawing.Point(8, 216);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(150, 20);
            this.tb_Value.Location = new System.Drawing.Point(164, 216);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.Size = new System.Drawing.Size(104, 20);
            this.bt_Add.Location = new System.Drawing.Point(8, 244);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(80, 25);
            this.bt_Add.Text = RscSYS.Get("Add", "添加");
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            this.bt_Del.Location = new System.Drawing.Point(94, 244);
            this.bt_Del.Name = "bt_Del";
            this.bt_Del.Size = new System.Drawing.Size(80, 25);
            this.bt_Del.Text = RscSYS.Get("Delete", "删除");
            this.bt_Del.Click += new System.EventHandler(this.bt_Del_Click);
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_Close.Location = new System.Drawing.Point(188, 244);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(80, 25);
            this.bt_Close.Text = RscSYS.Get("Close", "关闭");
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(276, 278);
            this.Controls.Add(this.lB_Vars);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.tb_Value);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.bt_Del);
            this.Controls.Add(this.bt_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalVariableForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Global Variables", "全局变量");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
