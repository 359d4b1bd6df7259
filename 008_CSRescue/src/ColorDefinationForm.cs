/*
 * Lets the user edit the robot image processor's colour ranges while watching the front camera
 * frame. The list box holds the live ColorRange objects from rob.ImageProc.colors, so the spin
 * boxes and name box write straight into the robot's settings through curColor, and the lookup
 * table is rebuilt after each change. A cloned snapshot in colors lets Cancel put the old ranges
 * back; Save and the C button persist or export what is live. Mouse handlers read pixels from the
 * camera frame and from a zoomed 16×16 patch and show their RGB and converted values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CS.Rescue.Lib;
using static CS.Rescue.Lib.ImageProcess;
using CBase;
using CS.Rescue;

namespace CS.Rescue
{
    public partial class ColorDefinationForm : Form
    {
        /// <summary>
        /// Robot whose ImageProc owns the live colour list, colour-space flag and lookup table that
        /// this form changes directly.
        /// </summary>
        DIY_WheelWithArm_RobotEntity rob;
        /// <summary>
        /// Cloned snapshot of the ranges as they were on opening; only Cancel reads it.
        /// </summary>
        List<ColorRange> colors = new List<ColorRange>();
        /// <summary>
        /// Live range the spin boxes write into; when null, UpdateColorRange only applies the
        /// colour space.
        /// </summary>
        ColorRange curColor;
        /// <summary>
        /// Position of curColor in list_Colors, used to refresh its entry when the name changes; -1
        /// after a delete.
        /// </summary>
        int selected_idx = 0;

        public ColorDefinationForm(DIY_WheelWithArm_RobotEntity csbot)
        {
            rob = csbot;
            InitializeComponent();
            if (rob.ImageProc.colors != null)
            {
                foreach (ColorRange c in rob.ImageProc.colors)
                {
                    colors.Add(c.Clone());
                    // The original object is listed, not the clone, so edits made in the form
                    // reach rob.ImageProc.colors at once.
                    list_Colors.Items.Add(c);
                }
            }
            // Setting Checked raises CheckedChanged and so UpdateColorRange. curColor is still
            // null here, so no colour values are written back.
            radio_RGB.Checked = rob.ImageProc.bRGBColorSpace;
            radio_HSL.Checked = !rob.ImageProc.bRGBColorSpace;
            radio_ColorCoded.Checked = rob.ImageProc.bColorCodedImage;
            radio_Origin.Checked = !rob.ImageProc.bColorCodedImage;
            // Turns the front camera on so Image_Update_Tick has frames to show.
            rob.bShowFrontCam = true;
        }

        /// <summary>
        /// Relabels the three channel rows for RGB or HSL, copies the name and all eight spin
        /// values into curColor, then stores the colour-space choice and rebuilds the lookup table.
        /// </summary>
        private void UpdateColorRange()
        {
            if (radio_RGB.Checked)
            {
                label_R.Text = "R";
                label_G.Text = "G";
                label_B.Text = "B";
                nUD_Min1.Maximum = 255;
                nUD_Max1.Maximum = 255;

            }
            else
            {
                label_R.Text = "H";
                label_G.Text = "S";
                label_B.Text = "L";
            }

            // With nothing selected, only the colour space changes, but the table is still rebuilt
            // so a switch between RGB and HSL takes effect.
            if (curColor == null)
            {
                rob.ImageProc.bRGBColorSpace = radio_RGB.Checked;
                rob.ImageProc.InitLookupTable();
                return;
            }

            curColor.Name = textBox_Name.Text;
            curColor.Min1 = (int)nUD_Min1.Value;
            curColor.Min2 = (int)nUD_Min2.Value;
            curColor.Min3 = (int)nUD_Min3.Value;
            curColor.AMin = (int)nUD_Min_A.Value;

            curColor.Max1 = (int)nUD_Max1.Value;
            curColor.Max2 = (int)nUD_Max2.Value;
            curColor.Max3 = (int)nUD_Max3.Value;
            curColor.AMax = (int)nUD_Max_A.Value;

            rob.ImageProc.bRGBColorSpace = radio_RGB.Checked;
            rob.ImageProc.InitLookupTable();
        }

        /// <summary>
        /// True while a list selection loads a range into the spin boxes. It stops the handlers
        /// from clamping against the previous colour's values and from writing half-loaded values
        /// into curColor. For example, loading Min1=200 while Max1 still shows 100 would otherwise
        /// push Max1 to 200.
        /// </summary>
        private bool bColors_Selected_Update = false;
        /// <summary>
        /// Also wired to nUD_Max_A. Lowering a max below its min pulls the min down: Min3=120 with
        /// Max3 set to 100 makes Min3 100. That assignment fires nUD_Min3_ValueChanged, which finds
        /// no conflict and updates again.
        /// </summary>
        private void nUD_Max3_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Max3.Value < nUD_Min3.Value)
                nUD_Min3.Value = nUD_Max3.Value;
            if (nUD_Max_A.Value < nUD_Min_A.Value)
                nUD_Min_A.Value = nUD_Max_A.Value;
            UpdateColorRange();
        }

        private void nUD_Max2_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Max2.Value < nUD_Min2.Value)
                nUD_Min2.Value = nUD_Max2.Value;
            UpdateColorRange();
        }

        private void nUD_Max1_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Max1.Value < nUD_Min1.Value)
                nUD_Min1.Value = nUD_Max1.Value;
            UpdateColorRange();
        }

        /// <summary>
        /// The Min handlers mirror the Max ones: raising a min above its max pushes the max up to
        /// match.
        /// </summary>
        private void nUD_Min1_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Min1.Value > nUD_Max1.Value)
                nUD_Max1.Value = nUD_Min1.Value;
            UpdateColorRange();
        }

        private void nUD_Min2_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Min2.Value > nUD_Max2.Value)
                nUD_Max2.Value = nUD_Min2.Value;
            UpdateColorRange();
        }

        /// <summary>
        /// Also wired to nUD_Min_A, so it keeps both the third channel pair and the area pair
        /// ordered.
        /// </summary>
        private void nUD_Min3_ValueChanged(object sender, EventArgs e)
        {
            if (bColors_Selected_Update) return;
            if (nUD_Min3.Value > nUD_Max3.Value)
                nUD_Max3.Value = nUD_Min3.Value;
            if (nUD_Min_A.Value > nUD_Max_A.Value)
                nUD_Max_A.Value = nUD_Min_A.Value;
            UpdateColorRange();
        }

        /// <summary>
        /// Re-takes the snapshot and fixes the frame box at 320×240, the size the mouse clamps rely
        /// on.
        /// </summary>
        private void ColorDefinationForm_Load(object sender, EventArgs e)
        {
            colors.Clear();
            foreach (ColorRange c in rob.ImageProc.colors)
            {
                colors.Add(c.Clone());
            }
            pB_SimuImage.Size = new Size(320, 240);
        }

        /// <summary>
        /// The new zeroed range becomes current without being selected in the list, so the spin
        /// boxes keep their old values until the next edit copies them all into it.
        /// </summary>
        private void bt_Add_Color_Click(object sender, EventArgs e)
        {
            ColorRange nc = new ColorRange("",0,0,0,0,0,0);
            rob.ImageProc.colors.Add(nc);
            list_Colors.Items.Add(nc);
            curColor = nc;
            selected_idx = list_Colors.Items.Count - 1;
        }

        /// <summary>
        /// Removes the selected object by reference from both the robot list and the list box.
        /// </summary>
        private void bt_Del_Color_Click(object sender, EventArgs e)
        {
            if (list_Colors.SelectedItem == null)
            {
                LanHelp.Show("Please select a Color", "请选择一个颜色r");
                return;
            }
            rob.ImageProc.colors.Remove((ColorRange)list_Colors.SelectedItem);
            list_Colors.Items.Remove(list_Colors.SelectedItem);
            curColor = null;
            selected_idx = -1;
        }

        /// <summary>
        /// Reassigning the item at selected_idx makes the list box show the new name.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (curColor != null)
            {
                curColor.Name = textBox_Name.Text;
                list_Colors.Items[selected_idx] = curColor;
            }
            list_Colors.Invalidate();
        }

        /// <summary>
        /// Loads the selected range into the controls with the guard set, so no clamping or
        /// write-back runs until every value is in place.
        /// </summary>
        private void list_Colors_SelectedIndexChanged(object sender, EventArgs e)
        {
            curColor = (ColorRange)list_Colors.SelectedItem;
            if (curColor == null)
                return;

            bColors_Selected_Update = true;
            selected_idx = list_Colors.SelectedIndex;
            textBox_Name.Text = curColor.Name;
            nUD_Min1.Value = curColor.Min1;
            nUD_Min2.Value = curColor.Min2;
            nUD_Min3.Value = curColor.Min3;
            nUD_Min_A.Value = curColor.AMin;

            nUD_Max1.Value = curColor.Max1;
            nUD_Max2.Value = curColor.Max2;
            nUD_Max3.Value = curColor.Max3;
            nUD_Max_A.Value = curColor.AMax;
            bColors_Selected_Update = false;
        }

        private void radio_RGB_CheckedChanged(object sender, EventArgs e)
        {
            UpdateColorRange();
        }

        private void radio_HSL_CheckedChanged(object sender, EventArgs e)
        {
            UpdateColorRange();
        }

        private void radio_ColorCoded_CheckedChanged(object sender, EventArgs e)
        {
            rob.ImageProc.bColorCodedImage = radio_ColorCoded.Checked;
        }

        /// <summary>
        /// Runs on the designer-enabled timer and shows the robot's latest front camera bitmap.
        /// </summary>
        private void Image_Update_Tick(object sender, EventArgs e)
        {
            pB_SimuImage.BackgroundImage = rob.FrontCamBMP;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            rob.ImageProc.SaveColorRanges();
        }

        /// <summary>
        /// Clamps the pointer to 0..319 and 0..239 and uses these as bitmap pixel coordinates. Y is
        /// shown flipped, so the top row y=0 reads as Y:239.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (pB_SimuImage.BackgroundImage == null) return;
            int x = e.X > 319 ? 319 : (e.X < 0 ? 0 : e.X);
            int y = e.Y > 239 ? 239 : (e.Y < 0 ? 0 : e.Y);
            Color color = ((Bitmap)pB_SimuImage.BackgroundImage).GetPixel(x, y);

            int h = 0, s = 0, l = 0;
            // Converted with RGB2HSI; the results are shown under the HSL label.
            rob.ImageProc.RGB2HSI((int)color.R, (int)color.G, (int)color.B, ref h, ref s, ref l);

            label_RGB.Text = "RGB -- R:" + color.R.ToString() + ", G:" + color.G.ToString() + ", B:" + color.B.ToString();
            label_HSL.Text = "HSL -- H:" + h.ToString() + ", S:" + s.ToString() + ", L:" + l.ToString();
            label_XY.Text = "(X:" + x.ToString() + ", Y:" + (239-y).ToString() + ");";
        }

        /// <summary>
        /// Returns a new bitmap the size of section holding that region of the source; the caller
        /// owns it.
        /// </summary>
        private Bitmap BMPCopy(Bitmap srcBitmap, Rectangle section)
        {
            // Create the new bitmap and associated graphics object
            Bitmap bmp = new Bitmap(section.Width, section.Height);
            Graphics g = Graphics.FromImage(bmp);

            // Draw the specified section of the source bitmap to the new one
            g.DrawImage(srcBitmap, 0, 0, section, GraphicsUnit.Pixel);

            // Clean up
            g.Dispose();
            return bmp;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Copies a 16×16 patch centred on the click into pictureBox2. The top-left is clamped to
        /// 0..303 and 0..223 so the patch stays inside 320×240. A click at (5,230) gives x=-3→0 and
        /// y=222, so the patch covers rows 222..237.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (pB_SimuImage.BackgroundImage == null) return;
            int x = e.X - 8;
            int y = e.Y - 8;
            x = x > 303 ? 303 : (x < 0 ? 0 : x);
            y = y > 223 ? 223 : (y < 0 ? 0 : y);
            pictureBox2.BackgroundImage = BMPCopy((Bitmap)pB_SimuImage.BackgroundImage, new Rectangle(x, y, 16, 16));
        }

        /// <summary>
        /// Maps the zoomed view back to the 16×16 patch: coordinates are clamped to 127 and divided
        /// by 8, so e.X=100 reads patch column 12.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBox2.BackgroundImage == null) return;
            int x = e.X > 127 ? 127 : (e.X < 0 ? 0 : e.X);
            int y = e.Y > 127 ? 127 : (e.Y < 0 ? 0 : e.Y);
            x /= 8;
            y /= 8;
            Color color = ((Bitmap)pictureBox2.BackgroundImage).GetPixel(x, y);

            int h = 0, s = 0, l = 0;
            rob.ImageProc.RGB2HSI((int)color.R, (int)color.G, (int)color.B, ref h, ref s, ref l);

            label_RGB.Text = "RGB -- R:" + color.R.ToString() + ", G:" + color.G.ToString() + ", B:" + color.B.ToString();
            label_HSL.Text = "HSL -- H:" + h.ToString() + ", S:" + s.ToString() + ", L:" + l.ToString();
            
        }

        /// <summary>
        /// If the user confirms, rebuilds the live list and the list box from fresh clones of the
        /// snapshot, so the snapshot itself stays untouched. It then rebuilds the lookup table and
        /// closes the form.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            if (LanHelp.Show("Quit without save changes?", "不保存退出？", CS.Base.Doc.RscSYS.Get("Confirm","确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                rob.ImageProc.colors.Clear();
                list_Colors.Items.Clear();
                foreach (ColorRange c in colors)
                {
                    ColorRange r = c.Clone();
                    rob.ImageProc.colors.Add(r);
                    list_Colors.Items.Add(r);
                }
                rob.ImageProc.InitLookupTable();
                this.Close();
            }
        }

        /// <summary>
        /// Builds a C header holding the colour-space define and one row of eight values per range,
        /// interleaving each min with its max in channel order and ending with the area pair. The
        /// user then picks the file to write.
        /// </summary>
        private void bt_C_Code_Click(object sender, EventArgs e)
        {
            string strCode = "";

            strCode += "//////////////////////////\r\n";
            strCode += "//Color Defination\r\n";
            strCode += "\r\n";
            if (rob.ImageProc.bRGBColorSpace)
                strCode += "#define RGB_COLOR\r\n\r\n";
            else
                strCode += "//#define RGB_COLOR\r\n\r\n";
            strCode += "//if RGB_COLOR is defined,  Color Range is { R-Min, R-Max, G-Min, G-Max, B-Min, B-Max, Area-Min, Area-Max};\r\n";
            strCode += "//if RGB_COLOR isn't defined,  Color Range is { H-Min, H-Max, S-Min, S-Max, L-Min, L-Max,Area-Min, Area-Max};\r\n";
            strCode += "//The unit of area is cm2, the red color patch should be no less than 9 cm2 and no larger than 76 cm2\r\n\r\n";
            // With no ranges, a single row spanning every channel from 0 to 255 with zero area is
            // emitted.
            if (rob.ImageProc.colors.Count == 0)
            {
                strCode += "unsigned char Color_Range[1][8] = {{0,255,0,255,0,255,0,0}};\r\n";
            }
            else
            {
                // Declared with Count + 1 rows but only Count initialisers are written; C
                // zero-fills the remaining row.
                strCode += "unsigned char Color_Range[" + ( rob.ImageProc.colors.Count + 1).ToString() +"][8] = {\r\n";
                foreach (ColorRange c in rob.ImageProc.colors)
                {
                    strCode += "    {" + c.Min1.ToString() + ","
                                            + c.Max1.ToString() + ","
                                            + c.Min2.ToString() + ","
                                            + c.Max2.ToString() + ","
                                            + c.Min3.ToString() + ","
                                            + c.Max3.ToString() + ","
                                            + c.AMin.ToString() + ","
                                            + c.AMax.ToString() + "},\r\n";
                }
                strCode += "};\r\n";
            }

            // Tells the C side how many rows hold defined colours.
            strCode += "int max_color = " + rob.ImageProc.colors.Count.ToString() + ";\r\n";
            strCode += "\r\n";
            strCode += "//End   Color Defination\r\n";
            strCode += "//////////////////////////\r\n";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = true;
            sfd.FileName = "Color.h";
            sfd.AddExtension = true;
            sfd.Filter = "Head File|*.h|ALL File|*.*";
            sfd.Title = "Save";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Written only when the dialog returns OK, replacing any existing file.
                System.IO.File.WriteAllText(sfd.FileName, strCode);
            }
        }
    }
}
