using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CBase;

namespace CS.Rescue.Map
{
    /// <summary>
    /// Defines one 3D object of the library: its model (.obj, copied with its .mtl and textures by
    /// ObjAssetCollector), the picture the designer draws for it, its footprint in metres, whether
    /// it is a background object (not an obstacle) and its show times. The files are copied into
    /// the entity folder given. An entry with the same model file is replaced and keeps its id, so
    /// placed copies stay linked.
    /// </summary>
    public class ObjectDefine : Form
    {
        private string _EntityFolder;
        private VirtualEnv _VE;
        private EnvObjDesp _EnvObj;
        private EnvObjDesp _EnvDel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox tB_ObjFile;
        private TextBox tB_DespFile;
        private Button bt_ObjFile;
        private Button bt_DespFile;
        private NumericUpDown nUD_Width;
        private NumericUpDown nUD_Height;
        private NumericUpDown nUD_AppearTime;
        private NumericUpDown nUD_DisappearTime;
        private CheckBox cB_Background;
        private Button bt_OK;
        private Button bt_Cancel;

        public ObjectDefine(string entityFolder, ref VirtualEnv VE)
        {
            _EntityFolder = entityFolder;
            _VE = VE;
            this.InitializeComponent();
        }

        /// <summary>
        /// Null until OK succeeds.
        /// </summary>
        public EnvObjDesp GetEnvObj()
        {
            return _EnvObj;
        }

        /// <summary>
        /// The library entry with the same model file, which the caller replaces; it stays null
        /// when there is none.
        /// </summary>
        public EnvObjDesp GetEnv_Del()
        {
            return _EnvDel;
        }

        private void bt_ObjFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "3D Object(*.obj)|*.obj";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tB_ObjFile.Text = dlg.FileName;
            }
        }

        private void bt_DespFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Picture(*.png;*.bmp;*.jpg)|*.png;*.bmp;*.jpg";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tB_DespFile.Text = dlg.FileName;
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            string obj = tB_ObjFile.Text;
            string desp = tB_DespFile.Text;
            // An empty text fails File.Exists too.
            if (!File.Exists(obj) || !File.Exists(desp))
            {
                LanHelp.Show("Please select the object file and its picture!", "请选择物体文件和图片!");
                return;
            }
            string name = Path.GetFileNameWithoutExtension(obj);
            // No entry is made if the model or its assets could not be copied.
            if (!ObjAssetCollector.CopyObjWithAssets(Path.GetDirectoryName(obj), name, _EntityFolder))
            {
                LanHelp.Show("Failed to copy the object!", "复制物体失败!");
                return;
            }
            // A picture of the same name in the entity folder is overwritten.
            File.Copy(desp, Path.Combine(_EntityFolder, Path.GetFileName(desp)), true);
            // This is the default when the .obj has no mtllib line.
            string mtl = name + ".mtl";
            foreach (string line in File.ReadAllLines(obj))
            {
                // The first mtllib line wins, matched ignoring case, and "mtllib " is 7
                // characters, so "mtllib chair.mtl" gives "chair.mtl".
                if (line.Trim().StartsWith("mtllib ", StringComparison.OrdinalIgnoreCase))
                {
                    mtl = line.Trim().Substring(7).Trim();
                    break;
                }
            }
            _EnvObj = new EnvObjDesp();
            _EnvObj.ObjFile = Path.GetFileName(obj);
            _EnvObj.MtlFile = mtl;
            _EnvObj.DespFile = Path.GetFileName(desp);
            _EnvObj.width = (float)nUD_Width.Value;
            _EnvObj.height = (float)nUD_Height.Value;
            _EnvObj.bBackgroundObj = cB_Background.Checked;
            _EnvObj.AppearTime = (int)nUD_AppearTime.Value;
            _EnvObj.DisappearTime = (int)nUD_DisappearTime.Value;
            // Matches by file name ignoring case and takes the first match, whose id the new entry
            // keeps.
            foreach (EnvObjDesp ed in _VE.EnvObjLib)
            {
                if (_EnvObj.ObjFile.Equals(ed.ObjFile, StringComparison.OrdinalIgnoreCase))
                {
                    _EnvDel = ed;
                    _EnvObj.MyID = ed.MyID;
                    break;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private static NumericUpDown NewNumber(int decimals, decimal min, decimal max, decimal value, Point location)
        {
            NumericUpDown n = new NumericUpDown();
            n.DecimalPlaces = decimals;
            // Decimal fields are metres stepped by 0.01, and integer fields are times stepped by
            // 100.
            n.Increment = decimals > 0 ? 0.01M : 100M;
            n.Minimum = min;
            n.Maximum = max;
            n.Value = value;
            n.Location = location;
            n.Size = new Size(90, 20);
            return n;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.tB_ObjFile = new TextBox();
            this.tB_DespFile = new TextBox();
            this.bt_ObjFile = new Button();
            this.bt_DespFile = new Button();
            this.nUD_Width = NewNumber(2, 0.01M, 3.6M, 0.3M, new Point(120, 76));
            this.nUD_Height = NewNumber(2, 0.01M, 2.7M, 0.3M, new Point(120, 106));
            this.nUD_AppearTime = NewNumber(0, 0M, 10000000M, 1000M, new Point(120, 136));
            this.nUD_DisappearTime = NewNumber(0, 0M, 10000000M, 0M, new Point(120, 166));
            this.cB_Background = new CheckBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Size = new Size(105, 20);
            this.label1.Text = "Object (.obj)";
            this.label2.Location = new Point(12, 48);
            this.label2.Size = new Size(105, 20);
            this.label2.Text = "Picture";
            this.label3.Location = new Point(12, 78);
            this.label3.Size = new Size(105, 20);
            this.label3.Text = "Width (m)";
            this.label4.Location = new Point(12, 108);
            this.label4.Size = new Size(105, 20);
            this.label4.Text = "Height (m)";
            this.label5.Location = new Point(12, 138);
            this.label5.Size = new Size(105, 20);
            this.label5.Text = "Appear Time";
            this.label6.Location = new Point(12, 168);
            this.label6.Size = new Size(105, 20);
            this.label6.Text = "Disappear Time";
            this.tB_ObjFile.Location = new Point(120, 15);
            this.tB_ObjFile.Name = "tB_ObjFile";
            this.tB_ObjFile.Size = new Size(250, 20);
            this.tB_DespFile.Location = new Point(120, 45);
            this.tB_DespFile.Name = "tB_DespFile";
            this.tB_DespFile.Size = new Size(250, 20);
            this.bt_ObjFile.Location = new Point(376, 13);
            this.bt_ObjFile.Size = new Size(32, 24);
            this.bt_ObjFile.Text = "...";
            this.bt_ObjFile.Click += new EventHandler(this.bt_ObjFile_Click);
            this.bt_DespFile.Location = new Point(376, 43);
            this.bt_DespFile.Size = new Size(32, 24);
            this.bt_DespFile.Text = "...";
            this.bt_DespFile.Click += new EventHandler(this.bt_DespFile_Click);
            this.nUD_Width.Name = "nUD_Width";
            this.nUD_Height.Name = "nUD_Height";
            this.nUD_AppearTime.Name = "nUD_AppearTime";
            this.nUD_DisappearTime.Name = "nUD_DisappearTime";
            this.cB_Background.Location = new Point(120, 196);
            this.cB_Background.Name = "cB_Background";
            this.cB_Background.Size = new Size(200, 22);
            this.cB_Background.Text = "Background object";
            this.bt_OK.Location = new Point(228, 228);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(86, 30);
            this.bt_OK.Text = "OK";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.bt_Cancel.Location = new Point(322, 228);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(86, 30);
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            this.ClientSize = new Size(424, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tB_ObjFile);
            this.Controls.Add(this.tB_DespFile);
            this.Controls.Add(this.bt_ObjFile);
            this.Controls.Add(this.bt_DespFile);
            this.Controls.Add(this.nUD_Width);
            this.Controls.Add(this.nUD_Height);
            this.Controls.Add(this.nUD_AppearTime);
            this.Controls.Add(this.nUD_DisappearTime);
            this.Controls.Add(this.cB_Background);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectDefine";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Define 3D Object";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
