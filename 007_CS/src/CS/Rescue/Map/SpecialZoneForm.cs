using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS.Rescue.Map
{
    /// <summary>
    /// Asks for the size of a special zone in metres.
    /// </summary>
    public class SpecialZoneForm : Form
    {
        /// <summary>
        /// These 0.3 m defaults stay when the form is closed without OK, because only OK copies the
        /// entered values.
        /// </summary>
        public float SZ_Width = 0.3f;
        public float SZ_Height = 0.3f;
        private Label label1;
        private Label label2;
        private NumericUpDown nUD_Width;
        private NumericUpDown nUD_Height;
        private Button bt_OK;

        public SpecialZoneForm()
        {
            this.InitializeComponent();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            SZ_Width = (float)nUD_Width.Value;
            SZ_Height = (float)nUD_Height.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.nUD_Width = new NumericUpDown();
            this.nUD_Height = new NumericUpDown();
            this.bt_OK = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Width (m)";
            this.label2.Location = new Point(12, 45);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Height (m)";
            this.nUD_Width.DecimalPlaces = 2;
            this.nUD_Width.Increment = 0.05M;
            this.nUD_Width.Minimum = 0.05M;
            this.nUD_Width.Maximum = 3.6M;
            this.nUD_Width.Value = 0.3M;
            this.nUD_Width.Location = new Point(100, 12);
            this.nUD_Width.Name = "nUD_Width";
            this.nUD_Width.Size = new Size(80, 20);
            this.nUD_Height.DecimalPlaces = 2;
            this.nUD_Height.Increment = 0.05M;
            this.nUD_Height.Minimum = 0.05M;
            this.nUD_Height.Maximum = 2.7M;
            this.nUD_Height.Value = 0.3M;
            this.nUD_Height.Location = new Point(100, 42);
            this.nUD_Height.Name = "nUD_Height";
            this.nUD_Height.Size = new Size(80, 20);
            this.bt_OK.Location = new Point(100, 75);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(80, 28);
            this.bt_OK.Text = "OK";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new Size(200, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nUD_Width);
            this.Controls.Add(this.nUD_Height);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialZoneForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Special Zone";
            this.ResumeLayout(false);
        }
    }
}
