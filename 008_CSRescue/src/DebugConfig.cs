/*
 * Builds a dialog with one checkbox per variable name, three to a row, and copies the ticked
 * states back into the caller's bool list when OK is clicked. The constructor first loads the
 * Chinese or English designer layout. It adds checkboxes only when both lists are non-null,
 * non-empty and of equal length; otherwise only the buttons appear. Select All and Clear All
 * change only the checkboxes, so bDisp is not updated unless OK is pressed.
 */
using CBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CS.Rescue
{
    internal class SelectablePanel : System.Windows.Forms.Panel
    {
        public SelectablePanel()
        {
            // Setting the Selectable style together with TabStop lets the panel take keyboard
            // focus.
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            this.TabStop = true;
        }
    }

    public partial class DebugConfig : Form
    {
        List<string> Vars;
        /// <summary>
        /// This is the caller's own list, not a copy, so the writes in bt_OK_Click are visible to
        /// the caller after the dialog closes.
        /// </summary>
        public List<bool> bDisp;

        private void InitializeComponent_Inner()
        {
            if (LanHelp.iLanShow == LanguageID.中文)
            {
                InitializeComponent_CN();
            }
            else
            {
                InitializeComponent_EN();
            }
        }
        #region 变量
        List<CheckBox> VarBox = new List<CheckBox>();
        #endregion
        public DebugConfig(List<string> vars, List<bool> bD)
        {
            InitializeComponent_Inner();

            Vars = vars;
            bDisp = bD;

            if (Vars == null || bDisp == null || Vars.Count == 0 || Vars.Count != bDisp.Count) return;

            VarBox.Clear();

            for (int i = 0; i < Vars.Count; i++)
            {
                var CC = new System.Windows.Forms.CheckBox();
                int row = i / 3;
                int col = i % 3;   // 列索引
                // Columns are 189 pixels apart and rows 26; for example, i=4 gives row 1, col 1,
                // placing the box at (260, 88).
                CC.Location = new System.Drawing.Point(71 + col * 189, 62 + row * (15 + 11));
                CC.Name = "checkBox_" + Vars[i];
                CC.Size = new System.Drawing.Size(102, 20);
                CC.TabIndex = i + 1;
                CC.Text = Vars[i];
                CC.UseVisualStyleBackColor = true;
                CC.AutoSize = true;
                CC.Checked = bDisp[i];
                CC.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                CC.ForeColor = System.Drawing.Color.White;
                VarBox.Add(CC);
                this.Controls.Add(CC);
            }
        }

        private void DebugConfig_Load(object sender, EventArgs e)
        {
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (VarBox == null || bDisp == null) return;
            // If the constructor skipped building checkboxes, VarBox is empty, and this count
            // check leaves a non-empty bDisp unchanged.
            if (VarBox.Count == bDisp.Count)
            {
                for (int i = 0; i < VarBox.Count; i++)
                {
                    bDisp[i] = VarBox[i].Checked;
                }
            }

        }

        private void bt_SelectAll_Click(object sender, EventArgs e)
        {
            if (VarBox == null) return;
            for (int i = 0; i < VarBox.Count; i++)
            {
                VarBox[i].Checked = true;
            }
        }

        private void bt_DeSelectAll_Click(object sender, EventArgs e)
        {
            if (VarBox == null) return;
            for (int i = 0; i < VarBox.Count; i++)
            {
                VarBox[i].Checked = false;
            }
        }
    }
}
