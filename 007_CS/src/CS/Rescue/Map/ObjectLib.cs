/*
 * Shows a dialog for editing a list of 3D object descriptions (EnvObjDesp) held by a VirtualEnv.
 * On load, the list box is filled from _VE.EnvObjLib. The Add, Delete and Import buttons change
 * only the list box. Save copies the list back into _VE.EnvObjLib, while Cancel leaves it as it
 * was. Both then call UpdateObjLib and close the dialog with their DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRASAREL;
using CS.Base.Doc;

namespace CS.Rescue.Map
{
    public class ObjectLib : Form
    {
        private VirtualEnv _VE;
        private IContainer components;
        private ListBox lB_Objects;
        private Label label1;
        private Button bt_AddObj;
        private Button bt_DeleteObject;
        private Button bt_Import;
        private Button bt_Save;
        private Button bt_Cancel;

        /// <summary>
        /// The list box is the working copy, and _VE is written only when Save is clicked.
        /// </summary>
        public ObjectLib(ref VirtualEnv VE)
        {
            this._VE = VE;
            this.InitializeComponent();
        }

        private void ObjectDesign_Load(object sender, EventArgs e)
        {
            foreach (EnvObjDesp obj in this._VE.EnvObjLib)
                this.lB_Objects.Items.Add((object) obj);
        }

        private void bt_AddObj_Click(object sender, EventArgs e)
        {
            // Makes sure the Temp Design and Server Design\Entity folders exist before
            // ObjectDefine is given the Entity folder.
            string folder1 = CSF.Get(CSFolder.Temp) + "Design\\";
            if (!Directory.Exists(folder1))
                Directory.CreateDirectory(folder1);
            string folder2 = CSF.Get(CSFolder.Server) + "Design\\Entity\\";
            if (!Directory.Exists(folder2))
                Directory.CreateDirectory(folder2);
            // Builds a fresh VirtualEnv from the current list box items, so ObjectDefine sees any
            // unsaved edits rather than _VE.EnvObjLib.
            VirtualEnv VE = new VirtualEnv();
            foreach (EnvObjDesp envObjDesp in this.lB_Objects.Items)
                VE.EnvObjLib.Add(envObjDesp);
            ObjectDefine objectDefine = new ObjectDefine(folder2, ref VE);
            if (objectDefine.ShowDialog() != DialogResult.OK)
                return;
            // Removes the entry ObjectDefine reports through GetEnv_Del before adding the object
            // it returns, so a replaced object is not listed twice.
            EnvObjDesp envDel = objectDefine.GetEnv_Del();
            if (envDel != null)
                this.lB_Objects.Items.Remove((object) envDel);
            this.lB_Objects.Items.Add((object) objectDefine.GetEnvObj());
        }

        private void bt_DeleteObject_Click(object sender, EventArgs e)
        {
            if (this.lB_Objects.SelectedItem != null)
            {
                EnvObjDesp selectedItem = (EnvObjDesp) this.lB_Objects.SelectedItem;
                // Blocks deletion while the selected object's MyID is placed on either World1 or
                // World2.
                if (this._VE.World1.IsObjOnTheField(selectedItem.MyID) || this._VE.World2.IsObjOnTheField(selectedItem.MyID))
                    CBase.LanHelp.Show("Object is used, can't be deleted!", "物体正在使用,不能删除!");
                else
                    this.lB_Objects.Items.Remove(this.lB_Objects.SelectedItem);
            }
            else
                CBase.LanHelp.Show("Please select an Obj", "请选择一个物体");
        }

        private void bt_Import_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string folder1 = CSF.Get(CSFolder.Temp) + "Temp\\";
            string folder2 = CSF.Get(CSFolder.Server);
            if (folder2 != null)
                openFileDialog.InitialDirectory = folder2;
            openFileDialog.Filter = "ZalleRa Rescue Field(*.CSF)|*.CSF";
            openFileDialog.DefaultExt = "Design.CSF";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // Unpacks the chosen .CSF archive into Temp\Temp\Design\, where Field.FD is then read
            // as a VirtualEnv. Only its EnvObjLib is used.
            BRASAREL.Archive.UnZipFolder(openFileDialog.FileName, folder1 + "Design\\", BRASAREL.Archive.GetMap());
            VirtualEnv XML = (VirtualEnv) BRASAREL.Archive.Load_XMLObj(folder1 + "Design\\Field.FD", typeof (VirtualEnv));
            EnvObjDesp envObjDesp1 = (EnvObjDesp) null;
            string str1 = folder1 + "Design\\Entity\\";
            string str2 = folder2 + "Design\\Entity\\";
            Directory.CreateDirectory(str2);
            foreach (EnvObjDesp envObjDesp2 in XML.EnvObjLib)
            {
                envObjDesp1 = (EnvObjDesp) null;
                // Skips an object unless each of its three file names stays inside both the
                // unpacked and the server Entity folders.
                if (!this.IsInFolder(str1, envObjDesp2.DespFile) || !this.IsInFolder(str1, envObjDesp2.ObjFile) || !this.IsInFolder(str1, envObjDesp2.MtlFile) || !this.IsInFolder(str2, envObjDesp2.DespFile) || !this.IsInFolder(str2, envObjDesp2.ObjFile) || !this.IsInFolder(str2, envObjDesp2.MtlFile))
                    continue;
                foreach (EnvObjDesp item in this.lB_Objects.Items)
                {
                    // Treats an existing entry as the same object if any one of its three file
                    // names matches.
                    if (item.DespFile.Equals(envObjDesp2.DespFile) || item.MtlFile.Equals(envObjDesp2.MtlFile) || item.ObjFile.Equals(envObjDesp2.ObjFile))
                    {
                        envObjDesp1 = item;
                        break;
                    }
                }
                if (envObjDesp1 != null)
                {
                    // Answering No keeps the old entry and skips this import. Yes removes the old
                    // entry, and its files are then overwritten.
                    if (CBase.LanHelp.Show("The 3D Object : (" + envObjDesp1.ToString() + ") is already existed!, overwrite?", "3D物体 : (" + envObjDesp1.ToString() + ") 已经存在, 覆盖文件?", RscSYS.Get("Overwrite", "覆盖"), MessageBoxButtons.YesNo) == DialogResult.No)
                        continue;
                    this.lB_Objects.Items.Remove((object) envObjDesp1);
                }
                File.Copy(str1 + envObjDesp2.DespFile, str2 + envObjDesp2.DespFile, true);
                File.Copy(str1 + envObjDesp2.ObjFile, str2 + envObjDesp2.ObjFile, true);
                File.Copy(str1 + envObjDesp2.MtlFile, str2 + envObjDesp2.MtlFile, true);
                this.lB_Objects.Items.Add((object) envObjDesp2);
            }
        }

        /// <summary>
        /// Returns true only when folder + fileName, after full-path resolution, begins with folder
        /// and a trailing separator, ignoring case. For example, folder C:\A\ with "..\b.obj"
        /// resolves to C:\b.obj and gives false.
        /// </summary>
        private bool IsInFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(folder + fileName);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Scans only the top level of Temp\Design, not Entity, creating that folder when missing.
        /// The break ensures each file is deleted at most once.
        /// </summary>
        private void UpdateObjLib()
        {
            // Deletes any top-level file whose name matches the Obj, Mtl or Desp file of an entry
            // in _VE.EnvObjLib.
            foreach (FileInfo file in Directory.CreateDirectory(CSF.Get(CSFolder.Temp) + "Design").GetFiles())
            {
                foreach (EnvObjDesp envObjDesp in this._VE.EnvObjLib)
                {
                    if (file.Name.Equals(envObjDesp.ObjFile) || file.Name.Equals(envObjDesp.MtlFile) || file.Name.Equals(envObjDesp.DespFile))
                    {
                        File.Delete(file.FullName);
                        break;
                    }
                }
            }
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // Replaces the library contents in the list box's order. UpdateObjLib then matches
            // file names against this new library.
            this._VE.EnvObjLib.Clear();
            foreach (EnvObjDesp envObjDesp in this.lB_Objects.Items)
                this._VE.EnvObjLib.Add(envObjDesp);
            this.UpdateObjLib();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Cleans Temp\Design using the unchanged _VE.EnvObjLib, because the list box edits are
            // discarded here.
            this.UpdateObjLib();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lB_Objects = new ListBox();
            this.label1 = new Label();
            this.bt_AddObj = new Button();
            this.bt_DeleteObject = new Button();
            this.bt_Import = new Button();
            this.bt_Save = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            this.lB_Objects.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.lB_Objects.FormattingEnabled = true;
            this.lB_Objects.ItemHeight = 15;
            this.lB_Objects.Location = new Point(1, 72);
            this.lB_Objects.Name = "lB_Objects";
            this.lB_Objects.Size = new Size(342, 319);
            this.lB_Objects.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.label1.Location = new Point(146, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(216, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "3D Object Library";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.bt_AddObj.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bt_AddObj.Location = new Point(367, 85);
            this.bt_AddObj.Name = "bt_AddObj";
            this.bt_AddObj.Size = new Size(113, 38);
            this.bt_AddObj.TabIndex = 2;
            this.bt_AddObj.Text = "Add Object";
            this.bt_AddObj.UseVisualStyleBackColor = true;
            this.bt_AddObj.Click += new EventHandler(this.bt_AddObj_Click);
            this.bt_DeleteObject.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bt_DeleteObject.Location = new Point(367, 129);
            this.bt_DeleteObject.Name = "bt_DeleteObject";
            this.bt_DeleteObject.Size = new Size(113, 38);
            this.bt_DeleteObject.TabIndex = 2;
            this.bt_DeleteObject.Text = "Delete Object";
            this.bt_DeleteObject.UseVisualStyleBackColor = true;
            this.bt_DeleteObject.Click += new EventHandler(this.bt_DeleteObject_Click);
            this.bt_Import.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bt_Import.Location = new Point(367, 177);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new Size(113, 38);
            this.bt_Import.TabIndex = 2;
            this.bt_Import.Text = "Import Objects ";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new EventHandler(this.bt_Import_Click);
            this.bt_Save.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bt_Save.Location = new Point(367, 289);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new Size(113, 36);
            this.bt_Save.TabIndex = 3;
            this.bt_Save.Text = "Save";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            this.bt_Cancel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bt_Cancel.Location = new Point(367, 340);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(113, 34);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(501, 403);
            this.ControlBox = false;
            this.Controls.Add((Control) this.bt_Cancel);
            this.Controls.Add((Control) this.bt_Save);
            this.Controls.Add((Control) this.bt_DeleteObject);
            this.Controls.Add((Control) this.bt_Import);
            this.Controls.Add((Control) this.bt_AddObj);
            this.Controls.Add((Control) this.label1);
            this.Controls.Add((Control) this.lB_Objects);
            this.Name = "ObjectLib";
            this.Load += new EventHandler(this.ObjectDesign_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
