namespace CS.NorleFen
{
    partial class MapSelectForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pB_Compete = new System.Windows.Forms.PictureBox();
            this.pB_Learn = new System.Windows.Forms.PictureBox();
            this.pB_U12 = new System.Windows.Forms.PictureBox();
            this.pB_U19 = new System.Windows.Forms.PictureBox();
            this.pB_FS = new System.Windows.Forms.PictureBox();
            this.bt_Back_OnAgePage = new System.Windows.Forms.Button();
            this.bt_Back_OnMapLibPage = new System.Windows.Forms.Button();
            this.bt_Back_OnContentPage = new System.Windows.Forms.Button();
            this.listBox_Map = new System.Windows.Forms.ListBox();
            this.pB_Pack4 = new System.Windows.Forms.PictureBox();
            this.pB_Pack1 = new System.Windows.Forms.PictureBox();
            this.pB_Pack2 = new System.Windows.Forms.PictureBox();
            this.pB_Pack3 = new System.Windows.Forms.PictureBox();
            this.bt_Map_OK = new System.Windows.Forms.Button();
            this.pB_ICooL = new System.Windows.Forms.PictureBox();
            this.bt_Message = new System.Windows.Forms.Button();
            this.pB_Pack6 = new System.Windows.Forms.PictureBox();
            this.pB_Pack5 = new System.Windows.Forms.PictureBox();
            this.bt_MapLib_Next = new System.Windows.Forms.Button();
            this.bt_MapLib_Pre = new System.Windows.Forms.Button();
            this.bt_MyTitle = new System.Windows.Forms.Button();
            this.pB_Pack8 = new System.Windows.Forms.PictureBox();
            this.pB_Pack9 = new System.Windows.Forms.PictureBox();
            this.pB_Pack7 = new System.Windows.Forms.PictureBox();
            this.pB_Pack11 = new System.Windows.Forms.PictureBox();
            this.pB_Pack12 = new System.Windows.Forms.PictureBox();
            this.pB_Pack10 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bt_Quit = new System.Windows.Forms.Button();
            this.pB_Pack13 = new System.Windows.Forms.PictureBox();
            this.pictureBox_C = new System.Windows.Forms.PictureBox();
            this.pictureBox_Python = new System.Windows.Forms.PictureBox();
            this.pB_Assessment = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Compete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Learn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_U12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_U19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_FS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ICooL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Python)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Assessment)).BeginInit();
            this.SuspendLayout();
            // 
            // pB_Compete
            // 
            this.pB_Compete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Compete.Location = new System.Drawing.Point(24, 175);
            this.pB_Compete.Name = "pB_Compete";
            this.pB_Compete.Size = new System.Drawing.Size(61, 29);
            this.pB_Compete.TabIndex = 7;
            this.pB_Compete.TabStop = false;
            this.pB_Compete.Visible = false;
            this.pB_Compete.Click += new System.EventHandler(this.pB_Compete_Click);
            // 
            // pB_Learn
            // 
            this.pB_Learn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Learn.Location = new System.Drawing.Point(24, 147);
            this.pB_Learn.Name = "pB_Learn";
            this.pB_Learn.Size = new System.Drawing.Size(61, 22);
            this.pB_Learn.TabIndex = 7;
            this.pB_Learn.TabStop = false;
            this.pB_Learn.Visible = false;
            this.pB_Learn.Click += new System.EventHandler(this.pB_Learn_Click);
            // 
            // pB_U12
            // 
            this.pB_U12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.pB_U12.Location = new System.Drawing.Point(97, 187);
            this.pB_U12.Name = "pB_U12";
            this.pB_U12.Size = new System.Drawing.Size(61, 32);
            this.pB_U12.TabIndex = 8;
            this.pB_U12.TabStop = false;
            this.pB_U12.Visible = false;
            this.pB_U12.Click += new System.EventHandler(this.pB_U12_Click);
            // 
            // pB_U19
            // 
            this.pB_U19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.pB_U19.Location = new System.Drawing.Point(97, 225);
            this.pB_U19.Name = "pB_U19";
            this.pB_U19.Size = new System.Drawing.Size(61, 26);
            this.pB_U19.TabIndex = 10;
            this.pB_U19.TabStop = false;
            this.pB_U19.Visible = false;
            this.pB_U19.Click += new System.EventHandler(this.pB_U19_Click);
            // 
            // pB_FS
            // 
            this.pB_FS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.pB_FS.Location = new System.Drawing.Point(97, 147);
            this.pB_FS.Name = "pB_FS";
            this.pB_FS.Size = new System.Drawing.Size(61, 34);
            this.pB_FS.TabIndex = 13;
            this.pB_FS.TabStop = false;
            this.pB_FS.Visible = false;
            this.pB_FS.Click += new System.EventHandler(this.pB_FS_Click);
            // 
            // bt_Back_OnAgePage
            // 
            this.bt_Back_OnAgePage.BackgroundImage = global::CS.NorleFen.Properties.Resources.Undo_O;
            this.bt_Back_OnAgePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Back_OnAgePage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back_OnAgePage.Location = new System.Drawing.Point(466, 351);
            this.bt_Back_OnAgePage.Name = "bt_Back_OnAgePage";
            this.bt_Back_OnAgePage.Size = new System.Drawing.Size(44, 26);
            this.bt_Back_OnAgePage.TabIndex = 14;
            this.bt_Back_OnAgePage.UseVisualStyleBackColor = true;
            this.bt_Back_OnAgePage.Click += new System.EventHandler(this.bt_Back_AgePage_Click);
            this.bt_Back_OnAgePage.MouseLeave += new System.EventHandler(this.bt_Back_ContentPage_MouseLeave);
            this.bt_Back_OnAgePage.MouseHover += new System.EventHandler(this.bt_Back_ContentPage_MouseHover);
            // 
            // bt_Back_OnMapLibPage
            // 
            this.bt_Back_OnMapLibPage.BackgroundImage = global::CS.NorleFen.Properties.Resources.Undo_O;
            this.bt_Back_OnMapLibPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Back_OnMapLibPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back_OnMapLibPage.Location = new System.Drawing.Point(466, 351);
            this.bt_Back_OnMapLibPage.Name = "bt_Back_OnMapLibPage";
            this.bt_Back_OnMapLibPage.Size = new System.Drawing.Size(44, 26);
            this.bt_Back_OnMapLibPage.TabIndex = 14;
            this.bt_Back_OnMapLibPage.UseVisualStyleBackColor = true;
            this.bt_Back_OnMapLibPage.Click += new System.EventHandler(this.bt_Back_MapLibPage_Click);
            this.bt_Back_OnMapLibPage.MouseLeave += new System.EventHandler(this.bt_Back_ContentPage_MouseLeave);
            this.bt_Back_OnMapLibPage.MouseHover += new System.EventHandler(this.bt_Back_ContentPage_MouseHover);
            // 
            // bt_Back_OnContentPage
            // 
            this.bt_Back_OnContentPage.BackgroundImage = global::CS.NorleFen.Properties.Resources.Undo_O;
            this.bt_Back_OnContentPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Back_OnContentPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back_OnContentPage.Location = new System.Drawing.Point(466, 351);
            this.bt_Back_OnContentPage.Name = "bt_Back_OnContentPage";
            this.bt_Back_OnContentPage.Size = new System.Drawing.Size(44, 26);
            this.bt_Back_OnContentPage.TabIndex = 14;
            this.bt_Back_OnContentPage.UseVisualStyleBackColor = true;
            this.bt_Back_OnContentPage.Click += new System.EventHandler(this.bt_Back_ContentPage_Click);
            this.bt_Back_OnContentPage.MouseLeave += new System.EventHandler(this.bt_Back_ContentPage_MouseLeave);
            this.bt_Back_OnContentPage.MouseHover += new System.EventHandler(this.bt_Back_ContentPage_MouseHover);
            // 
            // listBox_Map
            // 
            this.listBox_Map.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(16)))));
            this.listBox_Map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox_Map.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox_Map.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(198)))), ((int)(((byte)(4)))));
            this.listBox_Map.FormattingEnabled = true;
            this.listBox_Map.ItemHeight = 19;
            this.listBox_Map.Location = new System.Drawing.Point(164, 141);
            this.listBox_Map.Name = "listBox_Map";
            this.listBox_Map.Size = new System.Drawing.Size(278, 192);
            this.listBox_Map.TabIndex = 15;
            this.listBox_Map.Visible = false;
            this.listBox_Map.SelectedIndexChanged += new System.EventHandler(this.listBox_Map_SelectedIndexChanged);
            this.listBox_Map.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_Map_MouseDoubleClick);
            // 
            // pB_Pack4
            // 
            this.pB_Pack4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack4.Location = new System.Drawing.Point(518, 95);
            this.pB_Pack4.Name = "pB_Pack4";
            this.pB_Pack4.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack4.TabIndex = 9;
            this.pB_Pack4.TabStop = false;
            this.pB_Pack4.Visible = false;
            // 
            // pB_Pack1
            // 
            this.pB_Pack1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack1.Location = new System.Drawing.Point(515, 16);
            this.pB_Pack1.Name = "pB_Pack1";
            this.pB_Pack1.Size = new System.Drawing.Size(47, 19);
            this.pB_Pack1.TabIndex = 12;
            this.pB_Pack1.TabStop = false;
            this.pB_Pack1.Visible = false;
            // 
            // pB_Pack2
            // 
            this.pB_Pack2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack2.Location = new System.Drawing.Point(515, 41);
            this.pB_Pack2.Name = "pB_Pack2";
            this.pB_Pack2.Size = new System.Drawing.Size(47, 21);
            this.pB_Pack2.TabIndex = 11;
            this.pB_Pack2.TabStop = false;
            this.pB_Pack2.Visible = false;
            // 
            // pB_Pack3
            // 
            this.pB_Pack3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack3.Location = new System.Drawing.Point(518, 64);
            this.pB_Pack3.Name = "pB_Pack3";
            this.pB_Pack3.Size = new System.Drawing.Size(47, 24);
            this.pB_Pack3.TabIndex = 9;
            this.pB_Pack3.TabStop = false;
            this.pB_Pack3.Visible = false;
            // 
            // bt_Map_OK
            // 
            this.bt_Map_OK.BackgroundImage = global::CS.NorleFen.Properties.Resources.OK_O;
            this.bt_Map_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Map_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Map_OK.Location = new System.Drawing.Point(288, 345);
            this.bt_Map_OK.Name = "bt_Map_OK";
            this.bt_Map_OK.Size = new System.Drawing.Size(44, 26);
            this.bt_Map_OK.TabIndex = 16;
            this.bt_Map_OK.UseVisualStyleBackColor = true;
            this.bt_Map_OK.Click += new System.EventHandler(this.bt_Map_OK_Click);
            this.bt_Map_OK.MouseLeave += new System.EventHandler(this.bt_Map_OK_MouseLeave);
            this.bt_Map_OK.MouseHover += new System.EventHandler(this.bt_Map_OK_MouseHover);
            // 
            // pB_ICooL
            // 
            this.pB_ICooL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_ICooL.Location = new System.Drawing.Point(24, 210);
            this.pB_ICooL.Name = "pB_ICooL";
            this.pB_ICooL.Size = new System.Drawing.Size(61, 23);
            this.pB_ICooL.TabIndex = 18;
            this.pB_ICooL.TabStop = false;
            this.pB_ICooL.Visible = false;
            this.pB_ICooL.Click += new System.EventHandler(this.pB_ICooL_Click);
            // 
            // bt_Message
            // 
            this.bt_Message.BackgroundImage = global::CS.NorleFen.Properties.Resources.Message_NoSMS_Disable;
            this.bt_Message.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Message.Enabled = false;
            this.bt_Message.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Message.Location = new System.Drawing.Point(37, 351);
            this.bt_Message.Name = "bt_Message";
            this.bt_Message.Size = new System.Drawing.Size(44, 26);
            this.bt_Message.TabIndex = 19;
            this.bt_Message.UseVisualStyleBackColor = true;
            this.bt_Message.Click += new System.EventHandler(this.bt_Message_Click);
            this.bt_Message.MouseLeave += new System.EventHandler(this.bt_Message_MouseLeave);
            this.bt_Message.MouseHover += new System.EventHandler(this.bt_Message_MouseHover);
            // 
            // pB_Pack6
            // 
            this.pB_Pack6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack6.Location = new System.Drawing.Point(518, 147);
            this.pB_Pack6.Name = "pB_Pack6";
            this.pB_Pack6.Size = new System.Drawing.Size(47, 21);
            this.pB_Pack6.TabIndex = 9;
            this.pB_Pack6.TabStop = false;
            this.pB_Pack6.Visible = false;
            // 
            // pB_Pack5
            // 
            this.pB_Pack5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack5.Location = new System.Drawing.Point(518, 121);
            this.pB_Pack5.Name = "pB_Pack5";
            this.pB_Pack5.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack5.TabIndex = 11;
            this.pB_Pack5.TabStop = false;
            this.pB_Pack5.Visible = false;
            // 
            // bt_MapLib_Next
            // 
            this.bt_MapLib_Next.BackgroundImage = global::CS.NorleFen.Properties.Resources.Arrow_Next_Normal;
            this.bt_MapLib_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_MapLib_Next.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_MapLib_Next.Location = new System.Drawing.Point(323, 345);
            this.bt_MapLib_Next.Name = "bt_MapLib_Next";
            this.bt_MapLib_Next.Size = new System.Drawing.Size(44, 26);
            this.bt_MapLib_Next.TabIndex = 16;
            this.bt_MapLib_Next.UseVisualStyleBackColor = true;
            this.bt_MapLib_Next.Click += new System.EventHandler(this.bt_MapLib_Next_Click);
            // 
            // bt_MapLib_Pre
            // 
            this.bt_MapLib_Pre.BackgroundImage = global::CS.NorleFen.Properties.Resources.Arrow_Pre_Normal;
            this.bt_MapLib_Pre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_MapLib_Pre.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_MapLib_Pre.Location = new System.Drawing.Point(253, 345);
            this.bt_MapLib_Pre.Name = "bt_MapLib_Pre";
            this.bt_MapLib_Pre.Size = new System.Drawing.Size(44, 26);
            this.bt_MapLib_Pre.TabIndex = 16;
            this.bt_MapLib_Pre.UseVisualStyleBackColor = true;
            this.bt_MapLib_Pre.Click += new System.EventHandler(this.bt_MapLib_Pri_Click);
            // 
            // bt_MyTitle
            // 
            this.bt_MyTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_MyTitle.Enabled = false;
            this.bt_MyTitle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_MyTitle.Location = new System.Drawing.Point(162, 95);
            this.bt_MyTitle.Name = "bt_MyTitle";
            this.bt_MyTitle.Size = new System.Drawing.Size(278, 38);
            this.bt_MyTitle.TabIndex = 16;
            this.bt_MyTitle.UseVisualStyleBackColor = true;
            // 
            // pB_Pack8
            // 
            this.pB_Pack8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack8.Location = new System.Drawing.Point(518, 200);
            this.pB_Pack8.Name = "pB_Pack8";
            this.pB_Pack8.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack8.TabIndex = 22;
            this.pB_Pack8.TabStop = false;
            this.pB_Pack8.Visible = false;
            // 
            // pB_Pack9
            // 
            this.pB_Pack9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack9.Location = new System.Drawing.Point(518, 226);
            this.pB_Pack9.Name = "pB_Pack9";
            this.pB_Pack9.Size = new System.Drawing.Size(47, 21);
            this.pB_Pack9.TabIndex = 20;
            this.pB_Pack9.TabStop = false;
            this.pB_Pack9.Visible = false;
            // 
            // pB_Pack7
            // 
            this.pB_Pack7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack7.Location = new System.Drawing.Point(518, 174);
            this.pB_Pack7.Name = "pB_Pack7";
            this.pB_Pack7.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack7.TabIndex = 21;
            this.pB_Pack7.TabStop = false;
            this.pB_Pack7.Visible = false;
            // 
            // pB_Pack11
            // 
            this.pB_Pack11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack11.Location = new System.Drawing.Point(518, 279);
            this.pB_Pack11.Name = "pB_Pack11";
            this.pB_Pack11.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack11.TabIndex = 25;
            this.pB_Pack11.TabStop = false;
            this.pB_Pack11.Visible = false;
            // 
            // pB_Pack12
            // 
            this.pB_Pack12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack12.Location = new System.Drawing.Point(518, 305);
            this.pB_Pack12.Name = "pB_Pack12";
            this.pB_Pack12.Size = new System.Drawing.Size(47, 21);
            this.pB_Pack12.TabIndex = 23;
            this.pB_Pack12.TabStop = false;
            this.pB_Pack12.Visible = false;
            // 
            // pB_Pack10
            // 
            this.pB_Pack10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack10.Location = new System.Drawing.Point(518, 253);
            this.pB_Pack10.Name = "pB_Pack10";
            this.pB_Pack10.Size = new System.Drawing.Size(47, 20);
            this.pB_Pack10.TabIndex = 24;
            this.pB_Pack10.TabStop = false;
            this.pB_Pack10.Visible = false;
            // 
            // bt_Quit
            // 
            this.bt_Quit.BackgroundImage = global::CS.NorleFen.Properties.Resources.Quit_O;
            this.bt_Quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_Quit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Quit.Location = new System.Drawing.Point(518, 351);
            this.bt_Quit.Name = "bt_Quit";
            this.bt_Quit.Size = new System.Drawing.Size(44, 26);
            this.bt_Quit.TabIndex = 16;
            this.bt_Quit.UseVisualStyleBackColor = true;
            this.bt_Quit.Click += new System.EventHandler(this.bt_Quit_OK_Click);
            this.bt_Quit.MouseLeave += new System.EventHandler(this.bt_Quit_MouseLeave);
            this.bt_Quit.MouseHover += new System.EventHandler(this.bt_Quit_MouseHover);
            // 
            // pB_Pack13
            // 
            this.pB_Pack13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Pack13.Location = new System.Drawing.Point(518, 332);
            this.pB_Pack13.Name = "pB_Pack13";
            this.pB_Pack13.Size = new System.Drawing.Size(47, 21);
            this.pB_Pack13.TabIndex = 26;
            this.pB_Pack13.TabStop = false;
            this.pB_Pack13.Visible = false;
            // 
            // pictureBox_C
            // 
            this.pictureBox_C.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.pictureBox_C.Location = new System.Drawing.Point(24, 279);
            this.pictureBox_C.Name = "pictureBox_C";
            this.pictureBox_C.Size = new System.Drawing.Size(72, 23);
            this.pictureBox_C.TabIndex = 27;
            this.pictureBox_C.TabStop = false;
            this.pictureBox_C.Click += new System.EventHandler(this.pictureBox_C_Click);
            // 
            // pictureBox_Python
            // 
            this.pictureBox_Python.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.pictureBox_Python.Location = new System.Drawing.Point(24, 308);
            this.pictureBox_Python.Name = "pictureBox_Python";
            this.pictureBox_Python.Size = new System.Drawing.Size(72, 29);
            this.pictureBox_Python.TabIndex = 28;
            this.pictureBox_Python.TabStop = false;
            this.pictureBox_Python.Click += new System.EventHandler(this.pictureBox_Python_Click);
            // 
            // pB_Assessment
            // 
            this.pB_Assessment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_Assessment.Location = new System.Drawing.Point(24, 239);
            this.pB_Assessment.Name = "pB_Assessment";
            this.pB_Assessment.Size = new System.Drawing.Size(61, 23);
            this.pB_Assessment.TabIndex = 29;
            this.pB_Assessment.TabStop = false;
            this.pB_Assessment.Click += new System.EventHandler(this.pB_Assessment_Click);
            // 
            // MapSelectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(70)))));
            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Entrance_0_Buttons;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(598, 398);
            this.ControlBox = false;
            this.Controls.Add(this.pB_Assessment);
            this.Controls.Add(this.pictureBox_Python);
            this.Controls.Add(this.pictureBox_C);
            this.Controls.Add(this.pB_Pack13);
            this.Controls.Add(this.pB_Pack11);
            this.Controls.Add(this.pB_Pack12);
            this.Controls.Add(this.pB_Pack10);
            this.Controls.Add(this.pB_Pack8);
            this.Controls.Add(this.pB_Pack9);
            this.Controls.Add(this.pB_Pack7);
            this.Controls.Add(this.bt_Quit);
            this.Controls.Add(this.bt_Map_OK);
            this.Controls.Add(this.pB_Pack5);
            this.Controls.Add(this.pB_Pack2);
            this.Controls.Add(this.pB_Pack6);
            this.Controls.Add(this.pB_Pack3);
            this.Controls.Add(this.pB_Pack4);
            this.Controls.Add(this.pB_U19);
            this.Controls.Add(this.pB_U12);
            this.Controls.Add(this.pB_FS);
            this.Controls.Add(this.pB_Pack1);
            this.Controls.Add(this.listBox_Map);
            this.Controls.Add(this.pB_Learn);
            this.Controls.Add(this.pB_Compete);
            this.Controls.Add(this.pB_ICooL);
            this.Controls.Add(this.bt_MapLib_Next);
            this.Controls.Add(this.bt_MapLib_Pre);
            this.Controls.Add(this.bt_Message);
            this.Controls.Add(this.bt_MyTitle);
            this.Controls.Add(this.bt_Back_OnContentPage);
            this.Controls.Add(this.bt_Back_OnMapLibPage);
            this.Controls.Add(this.bt_Back_OnAgePage);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MapSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MapSelectForm_FormClosing);
            this.Load += new System.EventHandler(this.MapSelectForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MapSelectForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pB_Compete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Learn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_U12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_U19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_FS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ICooL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Pack13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Python)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Assessment)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pB_Compete;
        private System.Windows.Forms.PictureBox pB_Learn;
        private System.Windows.Forms.PictureBox pB_U12;
        private System.Windows.Forms.PictureBox pB_U19;
        private System.Windows.Forms.PictureBox pB_FS;
        private System.Windows.Forms.Button bt_Back_OnAgePage;
        private System.Windows.Forms.Button bt_Back_OnMapLibPage;
        private System.Windows.Forms.Button bt_Back_OnContentPage;
        private System.Windows.Forms.ListBox listBox_Map;
        private System.Windows.Forms.PictureBox pB_Pack1;
        private System.Windows.Forms.PictureBox pB_Pack4;
        private System.Windows.Forms.PictureBox pB_Pack2;
        private System.Windows.Forms.PictureBox pB_Pack3;
        private System.Windows.Forms.Button bt_Map_OK;
        private System.Windows.Forms.PictureBox pB_ICooL;
        private System.Windows.Forms.Button bt_Message;
        private System.Windows.Forms.PictureBox pB_Pack6;
        private System.Windows.Forms.PictureBox pB_Pack5;
        private System.Windows.Forms.Button bt_MapLib_Next;
        private System.Windows.Forms.Button bt_MapLib_Pre;
        private System.Windows.Forms.Button bt_MyTitle;
        private System.Windows.Forms.PictureBox pB_Pack8;
        private System.Windows.Forms.PictureBox pB_Pack9;
        private System.Windows.Forms.PictureBox pB_Pack7;
        private System.Windows.Forms.PictureBox pB_Pack11;
        private System.Windows.Forms.PictureBox pB_Pack12;
        private System.Windows.Forms.PictureBox pB_Pack10;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bt_Quit;
        private System.Windows.Forms.PictureBox pB_Pack13;
        private System.Windows.Forms.PictureBox pictureBox_C;
        private System.Windows.Forms.PictureBox pictureBox_Python;
        private System.Windows.Forms.PictureBox pB_Assessment;
    }
}
