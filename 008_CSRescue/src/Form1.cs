using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// The edit dialog of the (hidden) Edit menu: shows the chosen platform and map.
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            Label lb = new Label();
            lb.Dock = DockStyle.Fill;
            lb.Text = PlatformSlectionForm.curMapInfo;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(lb);
            this.Name = "Form1";
            this.Text = RscSYS.Get("Edit", "编辑");
        }
    }
}
