namespace CS.Rescue
{
    partial class DebugConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Button bt_Cancael;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_SelectAll;
        private System.Windows.Forms.Button bt_DeSelectAll;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent_CN()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugConfig));
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancael = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_SelectAll = new System.Windows.Forms.Button();
            this.bt_DeSelectAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_OK
            // 
            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(481, 381);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(107, 36);
            this.bt_OK.TabIndex = 0;
            this.bt_OK.Text = "确 定";
            this.bt_OK.UseVisualStyleBackColor = false;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancael
            // 
            this.bt_Cancael.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_Cancael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancael.Location = new System.Drawing.Point(359, 381);
            this.bt_Cancael.Name = "bt_Cancael";
            this.bt_Cancael.Size = new System.Drawing.Size(107, 36);
            this.bt_Cancael.TabIndex = 0;
            this.bt_Cancael.Text = "取 消";
            this.bt_Cancael.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label1.Location = new System.Drawing.Point(246, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "选择监测的变量";
            // 
            // bt_SelectAll
            // 
            this.bt_SelectAll.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_SelectAll.Location = new System.Drawing.Point(66, 381);
            this.bt_SelectAll.Name = "bt_SelectAll";
            this.bt_SelectAll.Size = new System.Drawing.Size(107, 36);
            this.bt_SelectAll.TabIndex = 3;
            this.bt_SelectAll.Text = "全 选";
            this.bt_SelectAll.UseVisualStyleBackColor = false;
            this.bt_SelectAll.Click += new System.EventHandler(this.bt_SelectAll_Click);
            // 
            // bt_DeSelectAll
            // 
            this.bt_DeSelectAll.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_DeSelectAll.Location = new System.Drawing.Point(188, 381);
            this.bt_DeSelectAll.Name = "bt_DeSelectAll";
            this.bt_DeSelectAll.Size = new System.Drawing.Size(107, 36);
            this.bt_DeSelectAll.TabIndex = 4;
            this.bt_DeSelectAll.Text = "清 空";
            this.bt_DeSelectAll.UseVisualStyleBackColor = false;
            this.bt_DeSelectAll.Click += new System.EventHandler(this.bt_DeSelectAll_Click);
            // 
            // form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(670, 429);
            this.Controls.Add(this.bt_DeSelectAll);
            this.Controls.Add(this.bt_SelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_Cancael);
            this.Controls.Add(this.bt_OK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugConfig";
            this.Text = "监测变量";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DebugConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void InitializeComponent_EN()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugConfig));
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancael = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_SelectAll = new System.Windows.Forms.Button();
            this.bt_DeSelectAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_OK
            // 
            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(481, 381);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(107, 36);
            this.bt_OK.TabIndex = 0;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = false;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancael
            // 
            this.bt_Cancael.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_Cancael.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancael.Location = new System.Drawing.Point(359, 381);
            this.bt_Cancael.Name = "bt_Cancael";
            this.bt_Cancael.Size = new System.Drawing.Size(107, 36);
            this.bt_Cancael.TabIndex = 0;
            this.bt_Cancael.Text = "Cancel";
            this.bt_Cancael.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label1.Location = new System.Drawing.Point(158, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 31);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Your Watching Variables";
            // 
            // bt_SelectAll
            // 
            this.bt_SelectAll.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_SelectAll.Location = new System.Drawing.Point(66, 381);
            this.bt_SelectAll.Name = "bt_SelectAll";
            this.bt_SelectAll.Size = new System.Drawing.Size(107, 36);
            this.bt_SelectAll.TabIndex = 3;
            this.bt_SelectAll.Text = "Select All";
            this.bt_SelectAll.UseVisualStyleBackColor = false;
            this.bt_SelectAll.Click += new System.EventHandler(this.bt_SelectAll_Click);
            // 
            // bt_DeSelectAll
            // 
            this.bt_DeSelectAll.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.bt_DeSelectAll.Location = new System.Drawing.Point(188, 381);
            this.bt_DeSelectAll.Name = "bt_DeSelectAll";
            this.bt_DeSelectAll.Size = new System.Drawing.Size(107, 36);
            this.bt_DeSelectAll.TabIndex = 4;
            this.bt_DeSelectAll.Text = "Clear All";
            this.bt_DeSelectAll.UseVisualStyleBackColor = false;
            this.bt_DeSelectAll.Click += new System.EventHandler(this.bt_DeSelectAll_Click);
            // 
            // form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(670, 429);
            this.Controls.Add(this.bt_DeSelectAll);
            this.Controls.Add(this.bt_SelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_Cancael);
            this.Controls.Add(this.bt_OK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugConfig";
            this.Text = "Debug Variables";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DebugConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
