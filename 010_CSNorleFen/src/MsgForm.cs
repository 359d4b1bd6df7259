using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRASAREL;
using CBase;
using CS.Base.Doc;

namespace CS.NorleFen
{
    /// <summary>
    /// The news list of the map dialog. Opening a message marks it read and shows its web page;
    /// bShowMSG then tells the map dialog that a page was opened.
    /// </summary>
    public class MsgForm : Form
    {
        /// <summary>
        /// Set once a page is opened and never cleared here; the map dialog reads it after the form
        /// closes.
        /// </summary>
        public bool bShowMSG = false;

        List<MapSelectForm.MSG_Item> MSGs;
        ListBox listBox_MSG;
        Button bt_Open;
        Button bt_Close;

        public MsgForm(List<MapSelectForm.MSG_Item> msgs)
        {
            MSGs = msgs;
            InitializeComponent();
            foreach (MapSelectForm.MSG_Item mi in MSGs)
            {
                // Messages without an ID are never listed.
                if (mi == null || mi.ID == null) continue;
                // Messages for the other language are left out, as the map dialog counts them.
                if (mi.ID.Contains("EN") && LanHelp.iLanHelp != LanguageID.English) continue;
                // An ID with neither tag shows in every language; one carrying both shows in none.
                if (mi.ID.Contains("CN") && LanHelp.iLanHelp != LanguageID.Chinese) continue;
                listBox_MSG.Items.Add(mi);
            }
        }

        void InitializeComponent()
        {
            this.listBox_MSG = new ListBox();
            this.bt_Open = new Button();
            this.bt_Close = new Button();
            this.SuspendLayout();
            // 
            // listBox_MSG
            // 
            this.listBox_MSG.DrawMode = DrawMode.OwnerDrawFixed;
            this.listBox_MSG.ItemHeight = 18;
            this.listBox_MSG.Location = new Point(12, 12);
            this.listBox_MSG.Size = new Size(400, 220);
            this.listBox_MSG.TabIndex = 0;
            this.listBox_MSG.DrawItem += new DrawItemEventHandler(this.listBox_MSG_DrawItem);
            this.listBox_MSG.DoubleClick += new EventHandler(this.bt_Open_Click);
            // 
            // bt_Open
            // 
            this.bt_Open.Location = new Point(256, 240);
            this.bt_Open.Size = new Size(75, 25);
            this.bt_Open.TabIndex = 1;
            this.bt_Open.Text = GP_SYS.Get("Open", "打开");
            this.bt_Open.Click += new EventHandler(this.bt_Open_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.DialogResult = DialogResult.Cancel;
            this.bt_Close.Location = new Point(337, 240);
            this.bt_Close.Size = new Size(75, 25);
            this.bt_Close.TabIndex = 2;
            this.bt_Close.Text = GP_SYS.Get("Close", "关闭");
            // 
            // MsgForm
            // 
            this.CancelButton = this.bt_Close;
            this.ClientSize = new Size(424, 275);
            this.Controls.Add(this.listBox_MSG);
            this.Controls.Add(this.bt_Open);
            this.Controls.Add(this.bt_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GP_SYS.Get("Messages", "消息");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Unread messages are drawn in bold.
        /// </summary>
        void listBox_MSG_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when an empty list is drawn.
            if (e.Index < 0) return;
            e.DrawBackground();
            MapSelectForm.MSG_Item mi = (MapSelectForm.MSG_Item)listBox_MSG.Items[e.Index];
            // A font is made and disposed for each item drawn.
            using (Font f = new Font(e.Font, mi.bViewed ? FontStyle.Regular : FontStyle.Bold))
                e.Graphics.DrawString(mi.Time + "  " + mi.Title, f, Brushes.Black, e.Bounds);
            e.DrawFocusRectangle();
        }

        void bt_Open_Click(object sender, EventArgs e)
        {
            MapSelectForm.MSG_Item mi = listBox_MSG.SelectedItem as MapSelectForm.MSG_Item;
            if (mi == null) return;
            mi.bViewed = true;
            listBox_MSG.Invalidate();
            // The read flags are kept in the same file the map dialog loads them from.
            Archive.Save_XMLObj(MSGs, MSGs.GetType(), CSF.Get(CSFolder.User) + "MSG.DAT");
            // A message without a page is still marked read and saved, but does not set bShowMSG.
            if (mi.Web == "") return;
            // Set before the page is started, so it stays true even when starting fails.
            bShowMSG = true;
            try
            {
                System.Diagnostics.Process.Start(mi.Web);
            }
            catch (Exception ex)
            {
                // A page that cannot be opened is only logged; the user sees nothing.
                Archive.Log(ex.Message);
            }
        }
    }
}
