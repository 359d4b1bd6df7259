namespace CS.Rescue
{
    partial class ColorDefinationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.list_Colors = new System.Windows.Forms.ListBox();
            this.radio_RGB = new System.Windows.Forms.RadioButton();
            this.radio_HSL = new System.Windows.Forms.RadioButton();
            this.bt_Add_Color = new System.Windows.Forms.Button();
            this.bt_Del_Color = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.radio_Origin = new System.Windows.Forms.RadioButton();
            this.radio_ColorCoded = new System.Windows.Forms.RadioButton();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_R = new System.Windows.Forms.Label();
            this.label_G = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.nUD_Min1 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Max1 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Min2 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Max2 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Min3 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Max3 = new System.Windows.Forms.NumericUpDown();
            this.Image_Update = new System.Windows.Forms.Timer(this.components);
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_RGB = new System.Windows.Forms.Label();
            this.label_HSL = new System.Windows.Forms.Label();
            this.bt_C_Code = new System.Windows.Forms.Button();
            this.label_XY = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nUD_Min_A = new System.Windows.Forms.NumericUpDown();
            this.nUD_Max_A = new System.Windows.Forms.NumericUpDown();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pB_SimuImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max3)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SimuImage)).BeginInit();
            this.SuspendLayout();
            // 
            // list_Colors
            // 
            this.list_Colors.FormattingEnabled = true;
            this.list_Colors.Location = new System.Drawing.Point(16, 465);
            this.list_Colors.Margin = new System.Windows.Forms.Padding(4);
            this.list_Colors.Name = "list_Colors";
            this.list_Colors.Size = new System.Drawing.Size(169, 173);
            this.list_Colors.TabIndex = 1;
            this.list_Colors.Visible = false;
            this.list_Colors.SelectedIndexChanged += new System.EventHandler(this.list_Colors_SelectedIndexChanged);
            // 
            // radio_RGB
            // 
            this.radio_RGB.AutoSize = true;
            this.radio_RGB.Checked = true;
            this.radio_RGB.Location = new System.Drawing.Point(77, 22);
            this.radio_RGB.Margin = new System.Windows.Forms.Padding(4);
            this.radio_RGB.Name = "radio_RGB";
            this.radio_RGB.Size = new System.Drawing.Size(51, 17);
            this.radio_RGB.TabIndex = 2;
            this.radio_RGB.TabStop = true;
            this.radio_RGB.Text = "RGB ";
            this.radio_RGB.UseVisualStyleBackColor = true;
            this.radio_RGB.CheckedChanged += new System.EventHandler(this.radio_RGB_CheckedChanged);
            // 
            // radio_HSL
            // 
            this.radio_HSL.AutoSize = true;
            this.radio_HSL.Location = new System.Drawing.Point(8, 23);
            this.radio_HSL.Margin = new System.Windows.Forms.Padding(4);
            this.radio_HSL.Name = "radio_HSL";
            this.radio_HSL.Size = new System.Drawing.Size(46, 17);
            this.radio_HSL.TabIndex = 2;
            this.radio_HSL.TabStop = true;
            this.radio_HSL.Text = "HSL";
            this.radio_HSL.UseVisualStyleBackColor = true;
            this.radio_HSL.CheckedChanged += new System.EventHandler(this.radio_HSL_CheckedChanged);
            // 
            // bt_Add_Color
            // 
            this.bt_Add_Color.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Add_Color.Location = new System.Drawing.Point(112, 434);
            this.bt_Add_Color.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Add_Color.Name = "bt_Add_Color";
            this.bt_Add_Color.Size = new System.Drawing.Size(75, 28);
            this.bt_Add_Color.TabIndex = 3;
            this.bt_Add_Color.Text = "Add";
            this.bt_Add_Color.UseVisualStyleBackColor = true;
            this.bt_Add_Color.Visible = false;
            this.bt_Add_Color.Click += new System.EventHandler(this.bt_Add_Color_Click);
            // 
            // bt_Del_Color
            // 
            this.bt_Del_Color.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Del_Color.Location = new System.Drawing.Point(13, 434);
            this.bt_Del_Color.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Del_Color.Name = "bt_Del_Color";
            this.bt_Del_Color.Size = new System.Drawing.Size(75, 28);
            this.bt_Del_Color.TabIndex = 3;
            this.bt_Del_Color.Text = "Delete";
            this.bt_Del_Color.UseVisualStyleBackColor = true;
            this.bt_Del_Color.Visible = false;
            this.bt_Del_Color.Click += new System.EventHandler(this.bt_Del_Color_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save.Location = new System.Drawing.Point(340, 606);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(91, 39);
            this.bt_Save.TabIndex = 3;
            this.bt_Save.Text = "Save";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Visible = false;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // radio_Origin
            // 
            this.radio_Origin.AutoSize = true;
            this.radio_Origin.Checked = true;
            this.radio_Origin.Location = new System.Drawing.Point(135, 20);
            this.radio_Origin.Margin = new System.Windows.Forms.Padding(4);
            this.radio_Origin.Name = "radio_Origin";
            this.radio_Origin.Size = new System.Drawing.Size(52, 17);
            this.radio_Origin.TabIndex = 2;
            this.radio_Origin.TabStop = true;
            this.radio_Origin.Text = "Origin";
            this.radio_Origin.UseVisualStyleBackColor = true;
            // 
            // radio_ColorCoded
            // 
            this.radio_ColorCoded.AutoSize = true;
            this.radio_ColorCoded.Location = new System.Drawing.Point(20, 20);
            this.radio_ColorCoded.Margin = new System.Windows.Forms.Padding(4);
            this.radio_ColorCoded.Name = "radio_ColorCoded";
            this.radio_ColorCoded.Size = new System.Drawing.Size(83, 17);
            this.radio_ColorCoded.TabIndex = 2;
            this.radio_ColorCoded.Text = "Color Coded";
            this.radio_ColorCoded.UseVisualStyleBackColor = true;
            this.radio_ColorCoded.CheckedChanged += new System.EventHandler(this.radio_ColorCoded_CheckedChanged);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cancel.Location = new System.Drawing.Point(210, 606);
            this.bt_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(91, 39);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Visible = false;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(264, 462);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Min ";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(372, 462);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Max";
            this.label2.Visible = false;
            // 
            // label_R
            // 
            this.label_R.AutoSize = true;
            this.label_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_R.Location = new System.Drawing.Point(229, 483);
            this.label_R.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(19, 16);
            this.label_R.TabIndex = 4;
            this.label_R.Text = "R";
            this.label_R.Visible = false;
            // 
            // label_G
            // 
            this.label_G.AutoSize = true;
            this.label_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_G.Location = new System.Drawing.Point(228, 514);
            this.label_G.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(19, 16);
            this.label_G.TabIndex = 4;
            this.label_G.Text = "G";
            this.label_G.Visible = false;
            // 
            // label_B
            // 
            this.label_B.AutoSize = true;
            this.label_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_B.Location = new System.Drawing.Point(229, 545);
            this.label_B.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(18, 16);
            this.label_B.TabIndex = 4;
            this.label_B.Text = "B";
            this.label_B.Visible = false;
            // 
            // nUD_Min1
            // 
            this.nUD_Min1.Location = new System.Drawing.Point(252, 481);
            this.nUD_Min1.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Min1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Min1.Name = "nUD_Min1";
            this.nUD_Min1.Size = new System.Drawing.Size(67, 20);
            this.nUD_Min1.TabIndex = 5;
            this.nUD_Min1.Visible = false;
            this.nUD_Min1.ValueChanged += new System.EventHandler(this.nUD_Min1_ValueChanged);
            // 
            // nUD_Max1
            // 
            this.nUD_Max1.Location = new System.Drawing.Point(353, 481);
            this.nUD_Max1.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Max1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Max1.Name = "nUD_Max1";
            this.nUD_Max1.Size = new System.Drawing.Size(67, 20);
            this.nUD_Max1.TabIndex = 5;
            this.nUD_Max1.Visible = false;
            this.nUD_Max1.ValueChanged += new System.EventHandler(this.nUD_Max1_ValueChanged);
            // 
            // nUD_Min2
            // 
            this.nUD_Min2.Location = new System.Drawing.Point(252, 511);
            this.nUD_Min2.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Min2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Min2.Name = "nUD_Min2";
            this.nUD_Min2.Size = new System.Drawing.Size(67, 20);
            this.nUD_Min2.TabIndex = 5;
            this.nUD_Min2.Visible = false;
            this.nUD_Min2.ValueChanged += new System.EventHandler(this.nUD_Min2_ValueChanged);
            // 
            // nUD_Max2
            // 
            this.nUD_Max2.Location = new System.Drawing.Point(353, 511);
            this.nUD_Max2.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Max2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Max2.Name = "nUD_Max2";
            this.nUD_Max2.Size = new System.Drawing.Size(67, 20);
            this.nUD_Max2.TabIndex = 5;
            this.nUD_Max2.Visible = false;
            this.nUD_Max2.ValueChanged += new System.EventHandler(this.nUD_Max2_ValueChanged);
            // 
            // nUD_Min3
            // 
            this.nUD_Min3.Location = new System.Drawing.Point(252, 542);
            this.nUD_Min3.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Min3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Min3.Name = "nUD_Min3";
            this.nUD_Min3.Size = new System.Drawing.Size(67, 20);
            this.nUD_Min3.TabIndex = 5;
            this.nUD_Min3.Visible = false;
            this.nUD_Min3.ValueChanged += new System.EventHandler(this.nUD_Min3_ValueChanged);
            // 
            // nUD_Max3
            // 
            this.nUD_Max3.Location = new System.Drawing.Point(353, 542);
            this.nUD_Max3.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Max3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Max3.Name = "nUD_Max3";
            this.nUD_Max3.Size = new System.Drawing.Size(67, 20);
            this.nUD_Max3.TabIndex = 5;
            this.nUD_Max3.Visible = false;
            this.nUD_Max3.ValueChanged += new System.EventHandler(this.nUD_Max3_ValueChanged);
            // 
            // Image_Update
            // 
            this.Image_Update.Enabled = true;
            this.Image_Update.Tick += new System.EventHandler(this.Image_Update_Tick);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(285, 430);
            this.textBox_Name.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(132, 20);
            this.textBox_Name.TabIndex = 7;
            this.textBox_Name.Visible = false;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(225, 434);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Name";
            this.label6.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radio_ColorCoded);
            this.groupBox1.Controls.Add(this.radio_Origin);
            this.groupBox1.Location = new System.Drawing.Point(18, 533);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(211, 50);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Type";
            this.groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_HSL);
            this.groupBox2.Controls.Add(this.radio_RGB);
            this.groupBox2.Location = new System.Drawing.Point(21, 483);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(153, 50);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Color Space";
            this.groupBox2.Visible = false;
            // 
            // label_RGB
            // 
            this.label_RGB.AutoSize = true;
            this.label_RGB.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_RGB.ForeColor = System.Drawing.Color.Navy;
            this.label_RGB.Location = new System.Drawing.Point(24, 40);
            this.label_RGB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_RGB.Name = "label_RGB";
            this.label_RGB.Size = new System.Drawing.Size(165, 15);
            this.label_RGB.TabIndex = 4;
            this.label_RGB.Text = "RGB -- R:100, G:100, B:100 ";
            // 
            // label_HSL
            // 
            this.label_HSL.AutoSize = true;
            this.label_HSL.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_HSL.ForeColor = System.Drawing.Color.Navy;
            this.label_HSL.Location = new System.Drawing.Point(24, 65);
            this.label_HSL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_HSL.Name = "label_HSL";
            this.label_HSL.Size = new System.Drawing.Size(157, 15);
            this.label_HSL.TabIndex = 4;
            this.label_HSL.Text = "HSL -- H:100, S:100, L:100";
            // 
            // bt_C_Code
            // 
            this.bt_C_Code.Location = new System.Drawing.Point(87, 514);
            this.bt_C_Code.Margin = new System.Windows.Forms.Padding(4);
            this.bt_C_Code.Name = "bt_C_Code";
            this.bt_C_Code.Size = new System.Drawing.Size(53, 44);
            this.bt_C_Code.TabIndex = 11;
            this.bt_C_Code.Text = "C";
            this.bt_C_Code.UseVisualStyleBackColor = true;
            this.bt_C_Code.Visible = false;
            this.bt_C_Code.Click += new System.EventHandler(this.bt_C_Code_Click);
            // 
            // label_XY
            // 
            this.label_XY.AutoSize = true;
            this.label_XY.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_XY.ForeColor = System.Drawing.Color.Navy;
            this.label_XY.Location = new System.Drawing.Point(24, 95);
            this.label_XY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_XY.Name = "label_XY";
            this.label_XY.Size = new System.Drawing.Size(84, 15);
            this.label_XY.TabIndex = 4;
            this.label_XY.Text = "(X:100,Y:100)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(197, 575);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Area";
            this.label3.Visible = false;
            // 
            // nUD_Min_A
            // 
            this.nUD_Min_A.Location = new System.Drawing.Point(252, 573);
            this.nUD_Min_A.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Min_A.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nUD_Min_A.Name = "nUD_Min_A";
            this.nUD_Min_A.Size = new System.Drawing.Size(67, 20);
            this.nUD_Min_A.TabIndex = 5;
            this.nUD_Min_A.Visible = false;
            this.nUD_Min_A.ValueChanged += new System.EventHandler(this.nUD_Min3_ValueChanged);
            // 
            // nUD_Max_A
            // 
            this.nUD_Max_A.Location = new System.Drawing.Point(353, 573);
            this.nUD_Max_A.Margin = new System.Windows.Forms.Padding(4);
            this.nUD_Max_A.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Max_A.Name = "nUD_Max_A";
            this.nUD_Max_A.Size = new System.Drawing.Size(67, 20);
            this.nUD_Max_A.TabIndex = 5;
            this.nUD_Max_A.Visible = false;
            this.nUD_Max_A.ValueChanged += new System.EventHandler(this.nUD_Max3_ValueChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(197, 13);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(136, 130);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            // 
            // pB_SimuImage
            // 
            this.pB_SimuImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SimuImage.Location = new System.Drawing.Point(13, 151);
            this.pB_SimuImage.Margin = new System.Windows.Forms.Padding(4);
            this.pB_SimuImage.Name = "pB_SimuImage";
            this.pB_SimuImage.Size = new System.Drawing.Size(320, 240);
            this.pB_SimuImage.TabIndex = 0;
            this.pB_SimuImage.TabStop = false;
            this.pB_SimuImage.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pB_SimuImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pB_SimuImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // ColorDefinationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(349, 416);
            this.Controls.Add(this.bt_C_Code);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.nUD_Max2);
            this.Controls.Add(this.nUD_Max_A);
            this.Controls.Add(this.nUD_Max3);
            this.Controls.Add(this.nUD_Min_A);
            this.Controls.Add(this.nUD_Min3);
            this.Controls.Add(this.nUD_Min2);
            this.Controls.Add(this.nUD_Max1);
            this.Controls.Add(this.nUD_Min1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_B);
            this.Controls.Add(this.label_G);
            this.Controls.Add(this.label_R);
            this.Controls.Add(this.label_XY);
            this.Controls.Add(this.label_HSL);
            this.Controls.Add(this.label_RGB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_Del_Color);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Add_Color);
            this.Controls.Add(this.list_Colors);
            this.Controls.Add(this.pB_SimuImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorDefinationForm";
            this.Text = "Image Color";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ColorDefinationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max3)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Min_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Max_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SimuImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pB_SimuImage;
        private System.Windows.Forms.ListBox list_Colors;
        private System.Windows.Forms.RadioButton radio_RGB;
        private System.Windows.Forms.RadioButton radio_HSL;
        private System.Windows.Forms.Button bt_Add_Color;
        private System.Windows.Forms.Button bt_Del_Color;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.RadioButton radio_Origin;
        private System.Windows.Forms.RadioButton radio_ColorCoded;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.NumericUpDown nUD_Min1;
        private System.Windows.Forms.NumericUpDown nUD_Max1;
        private System.Windows.Forms.NumericUpDown nUD_Min2;
        private System.Windows.Forms.NumericUpDown nUD_Max2;
        private System.Windows.Forms.NumericUpDown nUD_Min3;
        private System.Windows.Forms.NumericUpDown nUD_Max3;
        private System.Windows.Forms.Timer Image_Update;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_RGB;
        private System.Windows.Forms.Label label_HSL;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button bt_C_Code;
        private System.Windows.Forms.Label label_XY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nUD_Min_A;
        private System.Windows.Forms.NumericUpDown nUD_Max_A;
    }
}
