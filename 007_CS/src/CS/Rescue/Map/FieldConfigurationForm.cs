using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;

namespace CS.Rescue.Map
{
    /// <summary>
    /// Pictures of one world: the background the designer and the Rescue program show, and the
    /// area maps the Rescue program reads (object boxes, special zones, swampland, traps; dark =
    /// inside). A chosen picture is written into the world's folder (Design\FieldA\ or FieldB\)
    /// under its fixed name, the area maps at 200 pixels per metre and 24 bpp, and its name is kept
    /// in the world's *_PicFile. On OK every picture the world still lacks is written blank (white),
    /// so a configured world holds all the files the Rescue program opens.
    /// </summary>
    public class FieldConfigurationForm : Form
    {
        private FieldLayout _Field;
        private Label[] labels = new Label[5];
        private TextBox[] tB_Files = new TextBox[5];
        private Button[] bt_Browse = new Button[5];
        private Button bt_OK;
        private Button bt_Cancel;

        /// <summary>
        /// The three arrays share one index order: PicNames, PicTexts and the cur values in the
        /// constructor must stay in step with the five assignments after the writes in bt_OK_Click.
        /// </summary>
        private static readonly string[] PicNames = { VirtualEnv.PFN_Background, VirtualEnv.PFN_ObjectBox, VirtualEnv.PFN_SpecialZone, VirtualEnv.PFN_Swampland, VirtualEnv.PFN_Trap };
        private static readonly string[] PicTexts = { "Background", "Object Box", "Special Zone", "Swampland", "Trap" };

        public FieldConfigurationForm(ref FieldLayout field)
        {
            _Field = field;
            this.InitializeComponent();
            string[] cur = { field.Backgroud_PicFile, field.ObjBox_PicFile, field.SpecialZone_PicFile, field.Swampland_PicFile, field.Trap_PicFile };
            for (int i = 0; i < 5; i++)
            {
                tB_Files[i].Text = cur[i];
            }
        }

        private string GetFieldDir()
        {
            // World1 uses FieldA; every other field type uses FieldB.
            return CSF.Get(CSFolder.Server) + "Design\\" + (_Field.FieldType == FieldType.World1 ? "FieldA\\" : "FieldB\\");
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            // The sender is one of the five browse buttons, and its index picks the row and the
            // title.
            int i = Array.IndexOf(bt_Browse, sender);
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = PicTexts[i];
            dlg.Filter = "Picture(*.bmp;*.png;*.jpg)|*.bmp;*.png;*.jpg|All File(*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tB_Files[i].Text = dlg.FileName;
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            string dir = GetFieldDir();
            float w = _Field.FieldType == FieldType.World1 ? VirtualEnv.FieldWidth_R : VirtualEnv.FieldWidth_V;
            float h = _Field.FieldType == FieldType.World1 ? VirtualEnv.FieldHeight_R : VirtualEnv.FieldHeight_V;
            // The 0.1 is added before truncation so that a product landing just under a whole
            // number, such as 719.9999, gives 720 pixels and not 719.
            Size size = new Size((int)(w * ObjToBMP.PixelsPerMetre + 0.1f), (int)(h * ObjToBMP.PixelsPerMetre + 0.1f));
            try
            {
                Directory.CreateDirectory(dir);
                for (int i = 0; i < 5; i++)
                {
                    string src = tB_Files[i].Text;
                    string dest = dir + PicNames[i];
                    // When the text still holds the fixed name stored by an earlier OK, the
                    // picture already in the folder is kept and not redrawn.
                    if (!string.IsNullOrEmpty(src) && File.Exists(src) && !src.Equals(PicNames[i]))
                    {
                        SavePicture(src, dest, size);
                    }
                    else if (!File.Exists(dest))
                    {
                        SavePicture(null, dest, size);
                    }
                }
            }
            catch (Exception ex)
            {
                LanHelp.Show("Failed to save the pictures!\r\n" + ex.Message, "保存图片失败!\r\n" + ex.Message);
                return;
            }
            // Names are set only after all five files were written.
            _Field.Backgroud_PicFile = PicNames[0];
            _Field.ObjBox_PicFile = PicNames[1];
            _Field.SpecialZone_PicFile = PicNames[2];
            _Field.Swampland_PicFile = PicNames[3];
            _Field.Trap_PicFile = PicNames[4];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Writes src (or white when null) scaled to size as a 24 bpp bitmap.
        /// </summary>
        private static void SavePicture(string src, string dest, Size size)
        {
            using (Bitmap bmp = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // White shows where the source is transparent, or everywhere when there is no
                    // source.
                    g.Clear(Color.White);
                    if (src != null)
                    {
                        using (FileStream fs = File.OpenRead(src))
                        using (Image im = Image.FromStream(fs))
                        {
                            // The source is stretched to fill the whole size, so its aspect ratio
                            // is not kept.
                            g.DrawImage(im, new Rectangle(0, 0, size.Width, size.Height));
                        }
                    }
                }
                // The destination is created only after the source stream is closed, so choosing
                // the file already in the world folder still works.
                using (FileStream fs = File.Create(dest))
                {
                    bmp.Save(fs, ImageFormat.Bmp);
                }
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < 5; i++)
            {
                this.labels[i] = new Label();
                this.labels[i].Location = new Point(12, 18 + i * 32);
                this.labels[i].Size = new Size(90, 20);
                this.labels[i].Text = PicTexts[i];
                this.tB_Files[i] = new TextBox();
                this.tB_Files[i].Location = new Point(105, 15 + i * 32);
                this.tB_Files[i].Name = "tB_File" + i;
                this.tB_Files[i].Size = new Size(260, 20);
                this.bt_Browse[i] = new Button();
                this.bt_Browse[i].Location = new Point(372, 13 + i * 32);
                this.bt_Browse[i].Name = "bt_Browse" + i;
                this.bt_Browse[i].Size = new Size(32, 24);
                this.bt_Browse[i].Text = "...";
                this.bt_Browse[i].Click += new EventHandler(this.bt_Browse_Click);
                this.Controls.Add(this.labels[i]);
                this.Controls.Add(this.tB_Files[i]);
                this.Controls.Add(this.bt_Browse[i]);
            }
            this.bt_OK.Location = new Point(224, 178);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(86, 30);
            this.bt_OK.Text = "OK";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.bt_Cancel.Location = new Point(318, 178);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(86, 30);
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldConfigurationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Config Pictures";
            this.ResumeLayout(false);
        }
    }
}
