using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace RED_StateMachine
{
    /// <summary>
    /// Edits a piece of code (an advanced condition or action, or shows generated source).
    /// GetCode returns the edited text after OK and the text it was given otherwise.
    /// </summary>
    public class CodeEidtForm : Form
    {
        private string _code;

        private TextBox tb_Code;
        private Button bt_OK;
        private Button bt_Cancel;

        public CodeEidtForm(string code)
        {
            InitializeComponent();
            _code = code ?? "";
            // A multiline TextBox breaks lines only at CRLF, so "a\nb" and "a\r\nb" both show as
            // "a\r\nb". After OK the text comes back with CRLF endings.
            tb_Code.Text = _code.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        public string GetCode()
        {
            // On Cancel or close, the text given is returned unchanged, not the normalised one.
            return DialogResult == DialogResult.OK ? tb_Code.Text : _code;
        }

        private void InitializeComponent()
        {
            this.tb_Code = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.tb_Code.AcceptsReturn = true;
            this.tb_Code.AcceptsTab = true;
            this.tb_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Code.Font = new System.Drawing.Font("Courier New", 10F);
            this.tb_Code.Location = new System.Drawing.Point(8, 8);
            this.tb_Code.Multiline = true;
            this.tb_Code.Name = "tb_Code";
            this.tb_Code.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Code.Size = new System.Drawing.Size(560, 340);
            this.tb_Code.WordWrap = false;
            this.bt_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(412, 356);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 25);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(493, 356);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(576, 389);
            this.Controls.Add(this.tb_Code);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.MinimizeBox = false;
            this.Name = "CodeEidtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Code", "代码");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
