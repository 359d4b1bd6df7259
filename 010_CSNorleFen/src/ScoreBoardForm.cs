/*
 * Shows a borderless, always-on-top score bar. Each update loads a background bitmap, chosen by
 * application type, language and a flag, from a folder and caches it. UpdateInfo then draws on a
 * copy of it: the clock, the section name, the team name and up to three ranked results. The
 * finished bitmap goes into a stretched picture box. UpdateInfo is the entry point and does
 * nothing while the form is hidden. MoveResize sizes the form and picture box together and places
 * them just below a menu of the given height. The cache fields BKBmp and curBKBMP_Name persist
 * across calls, and each replaced bitmap is disposed once its successor is in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using static CS.Base.Doc.GP_SYS;
using CS.Base;
using CS.NorleFen.Lib.CFG2018;
using static CS.NorleFen.Lib.AllEntities;

namespace CS.NorleFen
{
	public class ScoreBoardForm : Form
	{
		/// <summary>
		/// Win32 values: the HTCAPTION hit-test code and the WM_NCLBUTTONDOWN message number
		/// (0xA1).
		/// </summary>
		public const int HT_CAPTION = 2;
		public const int WM_NCLBUTTONDOWN = 161;
		/// <summary>
		/// Cached background read from disk. Only clones of it are handed out, so it can be
		/// disposed on reload without touching an image already shown.
		/// </summary>
		private Bitmap BKBmp = null;
        /// <summary>
        /// Path of the last background file requested. It starts empty, so the first
        /// GetBackGroundBMP call always tries to load.
        /// </summary>
        private string curBKBMP_Name="";

        public int StableCount = 0;

    	private IContainer components = null;
		private PictureBox pictureBox1;

        public ScoreBoardForm()
		{
            InitializeComponent_Inner();
		}

        private void InitializeComponent_Inner()
        {
            // Both layout builders create the same controls with the same settings, so the
            // language check changes nothing visible here.
            if (LanHelp.iLanShow == LanguageID.CN) InitializeComponent_CN(); else InitializeComponent_EN();
        }

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        /// <summary>
        /// Static window handle found by title and shared by all instances. While it stays zero,
        /// each GetRSRect call repeats the FindWindow lookup.
        /// </summary>
        private static IntPtr MSRDS_HWND = IntPtr.Zero;

        /// <summary>
        /// Field order and types match the Win32 RECT layout (left, top, right, bottom as 32-bit
        /// ints), which the marshalled GetWindowRect call relies on.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public Rectangle ToRectangle()
            {
                // Converts edges to a size. For example, Left 10, Top 20, Right 110, Bottom 70
                // gives a 100 x 50 rectangle at (10, 20).
                return new Rectangle(Left, Top, Right - Left, Bottom - Top);
            }
        }

        /// <summary>
        /// Never throws: if the native call fails or its result has zero width, it returns the
        /// whole virtual screen starting at (0, 0).
        /// </summary>
        public static Rectangle GetWindowRect(IntPtr hWnd)
        {
            try
            {
                RECT rect = new RECT();
                if (!GetWindowRect(hWnd, ref rect))
                    throw new Exception("GetWindowRect failed");
                // A rectangle with zero width is treated as having no usable size.
                if (rect.Left == rect.Right)
                {
                    return new Rectangle(0, 0, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
                }
                return rect.ToRectangle();
            }
            catch
            {
                return new Rectangle(0, 0, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
            }
        }


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        private void ScoreBoardForm_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns the bounds of the window whose title matches the string below, or the virtual
        /// screen if no such window exists.
        /// </summary>
        private Rectangle GetRSRect()
        {
            if (MSRDS_HWND == IntPtr.Zero)
            {
                MSRDS_HWND = FindWindow(null, "CoSpaceRobot Studio");
            }
            if (MSRDS_HWND == IntPtr.Zero)
                return new Rectangle(0, 0, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
            else
                return GetWindowRect(MSRDS_HWND);
        }

		/// <summary>
		/// Builds the path as folder + "ScoreBar\\" + prefix + file name. The prefix is ICL_ when
		/// CSF.bICooL is set, CHL_ for Type_3 to Type_5, and otherwise CN_ or EN_. For example,
		/// Type_1 with Chinese display gives "...ScoreBar\\CN_KSP.bmp". For an app type outside
		/// Type_0 to Type_5, no file name is appended.
		/// </summary>
		private Bitmap GetBackGroundBMP()
		{
			try
			{
                string s0 = CSF.Get(CSFolder.APD) + "ScoreBar\\";
                GP_AppID MP = GP_SYS.GetDeafault_AppID();
                if (CSF.bICooL)
                {
                    s0 += "ICL_";
                }
                else
                {
                    if (MP == GP_AppID.Type_3 || MP == GP_AppID.Type_4 || MP == GP_AppID.Type_5)
                    {
                        s0 += "CHL_";
                    }
                    else
                    {
                        if (LanHelp.iLanShow == LanguageID.CN) s0 += "CN_"; else s0 += "EN_";
                    }
                }
                if (MP == GP_AppID.Type_0 || MP == GP_AppID.Type_3) s0 += "KS2.bmp";
                else if (MP == GP_AppID.Type_1 || MP == GP_AppID.Type_4) s0 += "KSP.bmp";
                else if (MP == GP_AppID.Type_2 || MP == GP_AppID.Type_5) s0 += "KSS.bmp";

                // The file is read only when the path changes. The new bitmap is assigned before
                // the old one is disposed.
                if (!s0.Equals(curBKBMP_Name))
                {
                    Bitmap Ftmp = BKBmp;
                    if (File.Exists(s0))
                        BKBmp = new Bitmap(System.IO.Path.GetFullPath(s0));
                    if (Ftmp != null) Ftmp.Dispose();
                    curBKBMP_Name = s0;
                }
                // Hands out a clone, so the caller can draw on it and own it. With nothing loaded,
                // or on any exception, it returns the embedded default image.
                if (BKBmp == null)
                    return NorleFen.Properties.Resources.Logistic_ScoreBar_5C;
                else
                    return (Bitmap)BKBmp.Clone();
			}
			catch
			{
                return NorleFen.Properties.Resources.Logistic_ScoreBar_5C;
			}
		}

	    private void ScoreBoardForm_Load(object sender, EventArgs e)
	    {
	        // The form and picture box are first set to 1366 x 96 and then halved, ending at 683 x
	        // 48 with the picture box filling the form.
	        Size = new Size(683 * 2, 48 * 2);
	        pictureBox1.Size = new Size(683 * 2, 48 * 2);

	        Size = new Size((int) (Size.Width*0.5), (int) (Size.Height*0.5));
	        pictureBox1.Size = Size;
	        pictureBox1.Location = new Point(0, 0);
	    }
        /// <summary>
        /// Builds a closed four-sided outline 46 px wide at the top and 10 px tall. The blue
        /// version leans right (bottom edge x+3 to x+49); the other leans left (bottom edge x-3 to
        /// x+43).
        /// </summary>
        private GraphicsPath GetPath(bool bBlue, int x, int y)
        {
            GraphicsPath gp;
            if (bBlue)
            {
                gp = new GraphicsPath();
                Point[]
                aPoint = new Point[5]
                             {
                                 new Point(x, y),
                                 new Point(x + 23 * 2, y), new Point(x + 49, y + 5 * 2), new Point(x + 3, y + 5 * 2),
                                 new Point(x, y)
                             };
                gp.AddLines(aPoint);
            }
            else
            {
                gp = new GraphicsPath();
                Point[]
                aPoint = new Point[5]
                             {
                                 new Point(x, y),
                                 new Point(x + 23 * 2, y), new Point(x + 43, y + 5 * 2), new Point(x - 3, y + 5 * 2),
                                 new Point(x, y)
                             };
                gp.AddLines(aPoint);
            }
            return gp;
        }

        /// <summary>
        /// Maps slots 0 to 2 to fixed origins. Blue slots step 7 px left per 18 px up (383, 376,
        /// 369); the other side mirrors this (935, 942, 949). Any other ID returns null.
        /// </summary>
        private GraphicsPath GetPath(bool bBlue, int ID)
        {
            if (bBlue)
            {
                if (ID == 0)
                    return GetPath(true, 383, 76);
                else if (ID == 1)
                    return GetPath(true, 376, 58);
                else if (ID == 2)
                    return GetPath(true, 369, 40);
            }
            else
            {
                if (ID == 0)
                    return GetPath(false, 935, 76);
                else if (ID == 1)
                    return GetPath(false, 942, 58);
                else if (ID == 2)
                    return GetPath(false, 949, 40);
            }
            return null;
        }
        /// <summary>
        /// The form is placed at the left edge, directly below a menu of height MenuHeight, and the
        /// picture box is resized to cover it.
        /// </summary>
        public void MoveResize(Size size, int MenuHeight)
        {
            Size=size;
            pictureBox1.Size = size;
            Location = new Point(0, MenuHeight);
            pictureBox1.Location = new Point(0, 0);
        }
        private void OnMoveResize()
        {
            
        }

        /// <summary>
        /// Sine and cosine of 18 degrees. TurnTextDisplay uses only the sign of its degree argument
        /// with these fixed values.
        /// </summary>
        const float sin18 = 0.30902f;
        const float cos18 = 0.95105f;
        /// <summary>
        /// Rotates the canvas by degree, then maps each digit's target point (x0, cY) through the
        /// inverse of an 18-degree turn. Each glyph origin therefore lands back on (x0, cY) on
        /// screen while the glyph is drawn tilted. This inverse matches the canvas only when degree
        /// is +18 or -18.
        /// </summary>
        private void TurnTextDisplay(int score, int cX, int cY, Graphics g, float degree)
        {
            Font font = new Font("Arial", 20, FontStyle.Bold);
            SizeF fs = g.VisibleClipBounds.Size;//当前画布大小  
            g.TranslateTransform(0, 0);
            g.RotateTransform(degree);
            float sinx = sin18;
            float cosx = cos18;
            if (degree < 0) sinx = -sinx;
            string s0 = score.ToString();
            for (int i = 0; i < s0.Length; i++)
            {
                // Spaces digits 14 px apart, centred on cX. For "123" with cX = 100: x0 = 107 - 21
                // + 14i, giving 86, 100, 114.
                float x0 = cX + 7 - ((int)(s0.Length*7)) + i*14;
                float fx = x0*cosx + cY*sinx;
                float fy = -x0*sinx + cY*cosx;
                g.DrawString(s0[i].ToString(), font, Brushes.Black, fx, fy);
            }
            // Clears the rotation so later drawing on the same Graphics is not tilted.
            g.ResetTransform();//画布复位  
        }

        /// <summary>
        /// Colour IDs 1 to 6 map to fixed brushes; any other value gives white.
        /// </summary>
        private Brush GetGemDrawColor(int ColorID)
        {
            switch (ColorID)
            {
                case 1:
                    return Brushes.Red;
                case 2:
                    return Brushes.LightPink;
                case 3:
                    return Brushes.Lime;
                case 4:
                    return Brushes.LightGreen;
                case 5:
                    return Brushes.DodgerBlue;
                case 6:
                    return Brushes.DeepSkyBlue;
            }
            return Brushes.White;
        }

        /// <summary>
        /// Formats seconds as m:ss:fff and truncates to whole milliseconds. For example, 75.5 gives
        /// 1:15:500. Float error can drop a millisecond: 3.05f gives 3:049. This is why some
        /// callers add 0.0005 s first.
        /// </summary>
        private string GetTimeString(float t)
        {
            int n = (int)t;
            float f = t - ((float)n);
            string sFrame = ((int)(f*1000.0f)).ToString();
            // Left-pads milliseconds to three digits, so 7 becomes "007".
            if (sFrame.Length == 1) sFrame = "00" + sFrame;
            if (sFrame.Length == 2) sFrame = "0" + sFrame;

            // Minutes are not padded or capped, so 600 s shows as 10:00:000.
            int m = (int)(n/60);
            n = n - m*60;
            String sShowTime = m.ToString() + ":";
            if (n >= 10)
                sShowTime = sShowTime + n.ToString()+":"+sFrame;
            else
                sShowTime = sShowTime + "0" + n.ToString() + ":" + sFrame;
            return sShowTime;
        }

        /// <summary>
        /// Takes each character's low byte as one raw byte, then decodes the byte sequence as
        /// UTF-8. Characters above 255 lose their high byte.
        /// </summary>
        private string DecodeFromUtf8(string utf8String)
        {
            // copy to a byte array
            byte[] bytes = new byte[utf8String.Length];
            for (int i = 0; i < utf8String.Length; ++i)
            {
                bytes[i] = (byte)utf8String[i];
            }

            // decode from UTF-8            
            byte[] convertedBytes = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, bytes);
            return System.Text.Encoding.Unicode.GetString(convertedBytes);
        }

        public void UpdateInfo(string TimeString, List<NorleFenTeamResult> SBInfo, string ICOOL_BMPFile = null, float SimuTime = -1.0f)
        {
            OnMoveResize();
            // While the form is hidden, nothing is drawn and the picture box keeps its last image.
            if (!Visible) return;
            // All coordinates below are pixels in the background bitmap; the picture box stretches
            // the result to the form.
            Bitmap myBitmap = GetBackGroundBMP();

            Graphics g = Graphics.FromImage(myBitmap);
            StringFormat stringFormatCenter = new StringFormat();
            stringFormatCenter.Alignment = StringAlignment.Center;
            stringFormatCenter.LineAlignment = StringAlignment.Center;

            StringFormat stringFormatUpperLeft = new StringFormat();
            stringFormatUpperLeft.Alignment = StringAlignment.Near;
            stringFormatUpperLeft.LineAlignment = StringAlignment.Near;

            StringFormat stringFormatLowerRight = new StringFormat();
            stringFormatLowerRight.Alignment = StringAlignment.Far;
            stringFormatLowerRight.LineAlignment = StringAlignment.Far;

            Font font = new Font("Arial Black", 16);
            
            // A negative SimuTime (default -1) means the clock is read from Virtual_Blue. It shows
            // competition time once the game has ended and simulation time before that. A
            // non-negative value is shown as given.
            if(SimuTime<0)
            {
                if (GameInfo.game_state == GameState.GameEnd)
                {
                    g.DrawString(GetTimeString((float)Virtual_Blue.Get_CompetitionTime()), font, Brushes.OrangeRed, new Rectangle(800, 54, 128, 22), stringFormatCenter);
                }
                else
                    g.DrawString(GetTimeString((float)Virtual_Blue.Get_SimuTime()), font, Brushes.OrangeRed, new Rectangle(800, 54, 128, 22), stringFormatCenter);
            }
            else
                g.DrawString(GetTimeString(SimuTime), font, Brushes.OrangeRed, new Rectangle(800, 54, 128, 22), stringFormatCenter);

            String sectionName = GameControl.GetSectionStr(GameInfo.BlueBot);
            // The section label is drawn in a 60 px box just left of the clock box.
            g.DrawString(sectionName, font, Brushes.Yellow, new Rectangle(746, 54, 60, 22), stringFormatCenter);

            font = new Font("Microsoft YaHei", 16);
            string s0;
            // A null team name is drawn as an empty string.
            if (GameInfo.BlueBot.TeamName != null) s0=GameInfo.BlueBot.TeamName;
            else s0="";
            g.DrawString(s0, font, Brushes.White, new Rectangle(495, 52, 170, 28), stringFormatCenter);

            // Up to three results are drawn in fixed slots; further entries are ignored. Time is
            // in milliseconds, so 12345 becomes 12.345 s.
            if (SBInfo != null)
            {
                if (SBInfo.Count >= 1)
                {
                    font = new Font("Arial Black", 10);
                    g.DrawString(GetTimeString(SBInfo[0].Time*0.001f), font, Brushes.OrangeRed,
                                 new Rectangle(1122, 22, 88, 18), stringFormatCenter);
                    font = new Font("System", 9);
                    g.DrawString(SBInfo[0].TeamName, font, Brushes.White, new Rectangle(1122, 37, 88, 28),
                                 stringFormatCenter);
                }

                // The second entry goes in a slot left of the first and 5 px lower. Adding 0.0005
                // s keeps truncation from showing 12.344 for 12345 ms.
                if (SBInfo.Count >= 2)
                {
                    font = new Font("Arial Black", 10);
                    g.DrawString(GetTimeString(SBInfo[1].Time * 0.001f+0.0005f), font, Brushes.OrangeRed,
                                 new Rectangle(1004, 27, 86, 18), stringFormatCenter);
                    font = new Font("System", 9);
                    g.DrawString(SBInfo[1].TeamName, font, Brushes.White, new Rectangle(1004, 42, 86, 28),
                                 stringFormatCenter);
                }
                // The third entry goes right of the first and 10 px lower, with the same 0.0005 s
                // adjustment.
                if (SBInfo.Count >= 3)
                {
                    font = new Font("Arial Black", 10);
                    g.DrawString(GetTimeString(SBInfo[2].Time*0.001f + 0.0005f), font, Brushes.OrangeRed,
                                 new Rectangle(1240, 32, 86, 18), stringFormatCenter);
                    font = new Font("System", 9);
                    g.DrawString(SBInfo[2].TeamName, font, Brushes.White, new Rectangle(1240, 47, 86, 28),
                                 stringFormatCenter);
                }
            }

            // When a file path is given, the finished image is also written to disk before it is
            // shown.
            if (ICOOL_BMPFile != null)
            {
                myBitmap.Save(System.IO.Path.GetFullPath(ICOOL_BMPFile));
            }

            // The new image is assigned before the previous one is disposed, so the picture box
            // never holds a disposed bitmap. The first update disposes the image set at
            // construction.
            Bitmap bitmap1 = (Bitmap) pictureBox1.BackgroundImage;
            pictureBox1.BackgroundImage = myBitmap;
            if (bitmap1 != null) bitmap1.Dispose();
            pictureBox1.Invalidate();
            font.Dispose();
            g.Dispose();
        }

        private void ScoreBoardForm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

    	/// <summary>
    	/// Disposes the designer container when disposing explicitly, then lets the base form
    	/// release the rest.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a disabled picture box that stretches its background over a borderless, topmost
		/// form without a control box. AutoScaleMode None keeps sizes in raw pixels. The 1356 x 119
		/// client size is replaced when the form loads.
		/// </summary>
		private void InitializeComponent_EN()
		{
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CS.NorleFen.Properties.Resources.Logistic_ScoreBar_5C;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(782, 78);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // ScoreBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1356, 119);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ScoreBoardForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScoreBoardForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScoreBoardForm_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScoreBoardForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Builds the same layout as InitializeComponent_EN, setting for setting.
		/// </summary>
		private void InitializeComponent_CN()
		{
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CS.NorleFen.Properties.Resources.Logistic_ScoreBar_5C;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(782, 78);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // ScoreBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1356, 119);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ScoreBoardForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScoreBoardForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScoreBoardForm_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScoreBoardForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
		}
    }
}
