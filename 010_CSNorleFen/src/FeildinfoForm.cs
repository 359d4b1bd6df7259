/*
 * A dialog for editing a configuration object loaded from "System.cfg" in the system folder: the
 * user picks a category, a map ID, two pit colours, a stop-at-station flag and a deadline date.
 * Picking a category rebuilds the map ID and stop lists. Confirm validates and parses the inputs,
 * copies them into the public rMapCfg object and closes the form. Nothing here writes the object
 * back to disk.
 */
using BRASAREL;
using System;
using System.Windows.Forms;
using CS.NorleFen.Lib.CFG2018;
using CS.Math3D;
using CS.Base;
using CS.Base.Doc;
namespace CS.NorleFen
{
    public class FeildinfoForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This initial instance only supplies its type to the loader in the constructor, which
        /// then replaces it.
        /// </summary>
        public DraneBexConfig rMapCfg = new DraneBexConfig();

        private Label label1;
        private ComboBox cB_Cat;
        private NumericUpDown nUD_Year;
        private NumericUpDown nUD_Month;
        private NumericUpDown nUD_Day;
        private Label label10;
        private ComboBox cB_Stop;
        private Label label6;
        private Label label5;
        private TextBox textBox_Pit;
        private TextBox textBox_PitStopped;
        private Label label9;
        private Label label15;
        private Button bt_Confirm;
        private ComboBox cB_MapID;

        public FeildinfoForm() {
            InitializeComponent();
            rMapCfg = (DraneBexConfig)Archive.Load_XMLObj(CSF.Get(CSFolder.System) + "System.cfg", rMapCfg.GetType());
            // Going from no selection to index 0 raises cB_Cat_SelectedIndexChanged, which fills
            // cB_MapID and cB_Stop before the form is shown.
            cB_Cat.SelectedIndex = 0;
        }

        private void bt_Confirm_Click(object sender, EventArgs e) {
            try {
                if (cB_Cat.SelectedItem == null) {
                    MessageBox.Show("Please Select a Category");
                    return;
                }
                if (cB_MapID.SelectedItem == null) {
                    MessageBox.Show("Please Select a Category");
                    return;
                }
                // Index 0 is FirstStep, 1 is U12 (Kid), and any other index is U19 (Standard). The
                // software type and the hardware type are always set to the same value.
                if (cB_Cat.SelectedIndex == 0) {
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type = CS.Base.RobotDesign.DraneBexType.SrType_FirstStep;
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type_Hardware = CS.Base.RobotDesign.DraneBexType.SrType_FirstStep;
                }
                else if (cB_Cat.SelectedIndex == 1) {
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type = CS.Base.RobotDesign.DraneBexType.SrType_Kid;
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type_Hardware = CS.Base.RobotDesign.DraneBexType.SrType_Kid;
                }
                else {
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type = CS.Base.RobotDesign.DraneBexType.SrType_Standard;
                    rMapCfg.RobDesp.mBotProp.NorleFen_Type_Hardware = CS.Base.RobotDesign.DraneBexType.SrType_Standard;
                }

                // The first three characters of an entry are its code, so "KP1:Lift off Pack"
                // stores "KP1".
                rMapCfg.MapID = cB_MapID.SelectedItem.ToString().Substring(0, 3);
                string[] ss = {",",";"};
                string[] tes;
                // Text is split on commas or semicolons and empty pieces are dropped. The default
                // "1,  0,  0" gives "1", "  0" and "  0", and Convert.ToSingle accepts the
                // surrounding spaces.
                tes = textBox_Pit.Text.Split(ss, StringSplitOptions.RemoveEmptyEntries);
                // Exactly three components are required, so "1,0" and "1,0,0,1" are both rejected.
                // Alpha is always 1.
                if (tes.Length != 3) {
                    MessageBox.Show("Pit Color Error!");
                    return;
                }
                // Parsing uses the current culture. Text that will not parse throws, and the catch
                // shows the message and keeps the form open. Fields assigned before the failure
                // keep their new values.
                rMapCfg.PitColor_Normal = new Vector4(System.Convert.ToSingle(tes[0]), System.Convert.ToSingle(tes[1]), System.Convert.ToSingle(tes[2]), 1);
                tes = textBox_PitStopped.Text.Split(ss, StringSplitOptions.RemoveEmptyEntries);
                if (tes.Length != 3) {
                    MessageBox.Show("Pit Color (Stopped) Error!");
                    return;
                }
                rMapCfg.PitColor_Stopped = new Vector4(System.Convert.ToSingle(tes[0]), System.Convert.ToSingle(tes[1]), System.Convert.ToSingle(tes[2]), 1);
                rMapCfg.DL_Day = (int)nUD_Day.Value;
                rMapCfg.DL_Month = (int)nUD_Month.Value;
                rMapCfg.DL_Year = (int)nUD_Year.Value;
                // cB_Stop holds boxed bool items, so this cast unboxes the selected one.
                rMapCfg.bStopAtStation = (bool)cB_Stop.SelectedItem;
                Close();
            } catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Each category gets its own eight map entries.
        /// </summary>
        private void cB_Cat_SelectedIndexChanged(object sender, EventArgs e) {
            if (cB_Cat.SelectedItem == null)
                return;
            cB_MapID.Items.Clear();
            if (cB_Cat.SelectedIndex == 0) {
                cB_MapID.Items.Add("KC2:Competition Pack");
                cB_MapID.Items.Add("KA2:Assessment Pack");
                cB_MapID.Items.Add("KI2:iCooL Pack");
                cB_MapID.Items.Add("K20:Learning Pack");
                cB_MapID.Items.Add("K21:Lift off Pack");
                cB_MapID.Items.Add("K22:Booster Pack");
                cB_MapID.Items.Add("K23:");
                cB_MapID.Items.Add("K24:");
            }
            if (cB_Cat.SelectedIndex == 1) {
                cB_MapID.Items.Add("KCP:Competition Pack");
                cB_MapID.Items.Add("KAP:Assessment Pack");
                cB_MapID.Items.Add("KIP:iCooL Pack");
                cB_MapID.Items.Add("KP0:Learning Pack");
                cB_MapID.Items.Add("KP1:Lift off Pack");
                cB_MapID.Items.Add("KP2:Booster Pack");
                cB_MapID.Items.Add("KP3:KP3");
                cB_MapID.Items.Add("KP4:KP4");
            }
            if (cB_Cat.SelectedIndex == 2) {
                cB_MapID.Items.Add("KCS:Competition Pack");
                cB_MapID.Items.Add("KAS:Assessment Pack");
                cB_MapID.Items.Add("KIS:iCooL Pack");
                cB_MapID.Items.Add("KS0:Learning Pack");
                cB_MapID.Items.Add("KS1:Lift off Pack");
                cB_MapID.Items.Add("KS2:Booster Pack");
                cB_MapID.Items.Add("KS3:KS3");
                cB_MapID.Items.Add("KS4:KS4");
            }
            // Selecting the first entry gives Confirm a map ID by default.
            cB_MapID.SelectedIndex = 0;
            // Every category change resets the stop flag to false.
            cB_Stop.Items.Clear();
            cB_Stop.Items.Add(false);
            cB_Stop.Items.Add(true);
            cB_Stop.SelectedIndex = 0;
        }

        private void FeildinfoForm_Load(object sender, EventArgs e) {

        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's cB_MapID items are replaced when the constructor selects a category.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.cB_Cat = new System.Windows.Forms.ComboBox();
            this.nUD_Year = new System.Windows.Forms.NumericUpDown();
            this.nUD_Month = new System.Windows.Forms.NumericUpDown();
            this.nUD_Day = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.cB_Stop = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Pit = new System.Windows.Forms.TextBox();
            this.textBox_PitStopped = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.bt_Confirm = new System.Windows.Forms.Button();
            this.cB_MapID = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Year)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Day)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Category";
            // 
            // cB_Cat
            // 
            this.cB_Cat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Cat.FormattingEnabled = true;
            this.cB_Cat.Items.AddRange(new object[] {
            "FirstStep",
            "U12",
            "U19"});
            this.cB_Cat.Location = new System.Drawing.Point(111, 33);
            this.cB_Cat.Name = "cB_Cat";
            this.cB_Cat.Size = new System.Drawing.Size(160, 21);
            this.cB_Cat.TabIndex = 1;
            this.cB_Cat.SelectedIndexChanged += new System.EventHandler(this.cB_Cat_SelectedIndexChanged);
            // 
            // nUD_Year
            // 
            this.nUD_Year.Location = new System.Drawing.Point(216, 210);
            this.nUD_Year.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nUD_Year.Maximum = new decimal(new int[] {
            2028,
            0,
            0,
            0});
            this.nUD_Year.Minimum = new decimal(new int[] {
            2023,
            0,
            0,
            0});
            this.nUD_Year.Name = "nUD_Year";
            this.nUD_Year.Size = new System.Drawing.Size(55, 20);
            this.nUD_Year.TabIndex = 30;
            this.nUD_Year.Value = new decimal(new int[] {
            2023,
            0,
            0,
            0});
            // 
            // nUD_Month
            // 
            this.nUD_Month.Location = new System.Drawing.Point(163, 210);
            this.nUD_Month.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nUD_Month.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nUD_Month.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_Month.Name = "nUD_Month";
            this.nUD_Month.Size = new System.Drawing.Size(48, 20);
            this.nUD_Month.TabIndex = 32;
            this.nUD_Month.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nUD_Day
            // 
            this.nUD_Day.Location = new System.Drawing.Point(111, 210);
            this.nUD_Day.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nUD_Day.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nUD_Day.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_Day.Name = "nUD_Day";
            this.nUD_Day.Size = new System.Drawing.Size(48, 20);
            this.nUD_Day.TabIndex = 31;
            this.nUD_Day.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(53, 210);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Deadline";
            // 
            // cB_Stop
            // 
            this.cB_Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Stop.FormattingEnabled = true;
            this.cB_Stop.Location = new System.Drawing.Point(111, 171);
            this.cB_Stop.Name = "cB_Stop";
            this.cB_Stop.Size = new System.Drawing.Size(160, 21);
            this.cB_Stop.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Pit Color(After Stop)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(56, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Pit Color";
            // 
            // textBox_Pit
            // 
            this.textBox_Pit.Location = new System.Drawing.Point(111, 95);
            this.textBox_Pit.Name = "textBox_Pit";
            this.textBox_Pit.Size = new System.Drawing.Size(160, 20);
            this.textBox_Pit.TabIndex = 22;
            this.textBox_Pit.Text = "1,  0,  0";
            // 
            // textBox_PitStopped
            // 
            this.textBox_PitStopped.Location = new System.Drawing.Point(111, 133);
            this.textBox_PitStopped.Name = "textBox_PitStopped";
            this.textBox_PitStopped.Size = new System.Drawing.Size(160, 20);
            this.textBox_PitStopped.TabIndex = 23;
            this.textBox_PitStopped.Text = "0,  1,  0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Stop At Pit Station";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(63, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Map ID";
            // 
            // bt_Confirm
            // 
            this.bt_Confirm.Location = new System.Drawing.Point(111, 260);
            this.bt_Confirm.Name = "bt_Confirm";
            this.bt_Confirm.Size = new System.Drawing.Size(100, 31);
            this.bt_Confirm.TabIndex = 34;
            this.bt_Confirm.Text = "Confirm";
            this.bt_Confirm.UseVisualStyleBackColor = true;
            this.bt_Confirm.Click += new System.EventHandler(this.bt_Confirm_Click);
            // 
            // cB_MapID
            // 
            this.cB_MapID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_MapID.FormattingEnabled = true;
            this.cB_MapID.Items.AddRange(new object[] {
            "FirstStep",
            "U12",
            "U19"});
            this.cB_MapID.Location = new System.Drawing.Point(111, 64);
            this.cB_MapID.Name = "cB_MapID";
            this.cB_MapID.Size = new System.Drawing.Size(160, 21);
            this.cB_MapID.TabIndex = 1;
            // 
            // FeildinfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 314);
            this.Controls.Add(this.bt_Confirm);
            this.Controls.Add(this.nUD_Year);
            this.Controls.Add(this.nUD_Month);
            this.Controls.Add(this.nUD_Day);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cB_Stop);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_Pit);
            this.Controls.Add(this.textBox_PitStopped);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cB_MapID);
            this.Controls.Add(this.cB_Cat);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeildinfoForm";
            this.Text = "Feild Info";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FeildinfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Year)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Day)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
