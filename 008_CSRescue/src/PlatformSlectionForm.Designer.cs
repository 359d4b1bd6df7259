using System.Windows.Forms;
using System.Drawing;

namespace CS.Rescue
{
    partial class PlatformSlectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rB_SuperTeam = new System.Windows.Forms.RadioButton();
            this.rB_Open = new System.Windows.Forms.RadioButton();
            this.rB_Primary = new System.Windows.Forms.RadioButton();
            this.bt_OK = new System.Windows.Forms.Button();
            this.rb_Vision = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(165, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 40);
            this.label1.TabIndex = 1;
            this.label1.Text = "Category";
            // 
            // rB_SuperTeam
            // 
            this.rB_SuperTeam.AutoSize = true;
            this.rB_SuperTeam.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_SuperTeam.ForeColor = System.Drawing.Color.White;
            this.rB_SuperTeam.Location = new System.Drawing.Point(320, 81);
            this.rB_SuperTeam.Name = "rB_SuperTeam";
            this.rB_SuperTeam.Size = new System.Drawing.Size(123, 29);
            this.rB_SuperTeam.TabIndex = 1;
            this.rB_SuperTeam.Text = "SuperTeam";
            this.rB_SuperTeam.UseVisualStyleBackColor = true;
            this.rB_SuperTeam.CheckedChanged += new System.EventHandler(this.rB_Open_CheckedChanged);
            // 
            // rB_Open
            // 
            this.rB_Open.AutoSize = true;
            this.rB_Open.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_Open.ForeColor = System.Drawing.Color.White;
            this.rB_Open.Location = new System.Drawing.Point(186, 81);
            this.rB_Open.Name = "rB_Open";
            this.rB_Open.Size = new System.Drawing.Size(113, 29);
            this.rB_Open.TabIndex = 0;
            this.rB_Open.Text = "Advanced";
            this.rB_Open.UseVisualStyleBackColor = true;
            this.rB_Open.CheckedChanged += new System.EventHandler(this.rB_Open_CheckedChanged);
            // 
            // rB_Primary
            // 
            this.rB_Primary.AutoSize = true;
            this.rB_Primary.Checked = true;
            this.rB_Primary.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_Primary.ForeColor = System.Drawing.Color.White;
            this.rB_Primary.Location = new System.Drawing.Point(39, 81);
            this.rB_Primary.Name = "rB_Primary";
            this.rB_Primary.Size = new System.Drawing.Size(126, 29);
            this.rB_Primary.TabIndex = 0;
            this.rB_Primary.TabStop = true;
            this.rB_Primary.Text = "Preliminary";
            this.rB_Primary.UseVisualStyleBackColor = true;
            this.rB_Primary.CheckedChanged += new System.EventHandler(this.rB_Primary_CheckedChanged);
            // 
            // bt_OK
            // 
            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_OK.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_OK.ForeColor = System.Drawing.Color.White;
            this.bt_OK.Location = new System.Drawing.Point(172, 176);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(127, 38);
            this.bt_OK.TabIndex = 4;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = false;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // rb_Vision
            // 
            this.rb_Vision.AutoSize = true;
            this.rb_Vision.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Vision.ForeColor = System.Drawing.Color.White;
            this.rb_Vision.Location = new System.Drawing.Point(39, 129);
            this.rb_Vision.Name = "rb_Vision";
            this.rb_Vision.Size = new System.Drawing.Size(82, 29);
            this.rb_Vision.TabIndex = 5;
            this.rb_Vision.Text = "Vision";
            this.rb_Vision.UseVisualStyleBackColor = true;
            this.rb_Vision.Visible = false;
            this.rb_Vision.CheckedChanged += new System.EventHandler(this.rb_Vision_CheckedChanged);
            // 
            // PlatformSlectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(492, 249);
            this.ControlBox = false;
            this.Controls.Add(this.rb_Vision);
            this.Controls.Add(this.rB_SuperTeam);
            this.Controls.Add(this.rB_Open);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.rB_Primary);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Cooper Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "PlatformSlectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(PlatformSlectionForm_FormClosing);
            this.Load += new System.EventHandler(this.PlatformSlectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label label1;
        private RadioButton rB_Open;
        private RadioButton rB_Primary;
        private Button bt_OK;
        private RadioButton rB_SuperTeam;
        private RadioButton rb_Vision;
    }
}
