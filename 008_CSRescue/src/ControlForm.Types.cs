/*
 * Declares the small nested types that ControlForm keeps its UI and game-state data in. Most of
 * the work is in PB_BMP_U, which cuts a control-sized tile out of each full-size state image so
 * that a PictureBox can be given a ready-made bitmap for each of its states. The other types are
 * plain records and enums with no behaviour beyond constructors and one ToString override.
 */
using System.Drawing;
using System.Windows.Forms;

using CM3D = CS.Math3D;
using CMB = CS.Base;

using CS.Math3D;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    public partial class ControlForm : Form
    {
        /// <summary>
        /// Holds one PictureBox's state images, each cropped to the box's size; any state whose
        /// source image was null stays null.
        /// </summary>
        private class PB_BMP_U
        {
            public Bitmap Normal;
            public Bitmap Hover;
            public Bitmap Selected;
            public Bitmap Disable_Selected;
            public Bitmap Disable;

            /// <summary>
            /// Neither constructor sets these flags; they start false and are left for the form to
            /// manage.
            /// </summary>
            public bool bSelected = false;
            public bool bSelectable = false;

            /// <summary>
            /// Source images are expected to cover the whole panel or form area, so the crop
            /// rectangle is the PictureBox's own bounds expressed in that image's coordinates. Note
            /// the parameter order: ds fills Disable, nmsl fills Selected and ds_sl fills
            /// Disable_Selected.
            /// </summary>
            public PB_BMP_U(PictureBox PB, Panel ParentPanel, Bitmap nm, Bitmap hv, Bitmap ds, Bitmap nmsl = null, Bitmap ds_sl = null)
            {
                // With no PictureBox there is no size or position to crop by, so every bitmap is
                // left null.
                if (PB == null)
                {
                    return;
                }

                Rectangle rt;
                // PB.Location is relative to its parent panel, so the panel's location is added.
                // For example, a box at (10,20) inside a panel at (100,50) is cut from (110,70) in
                // the source image.
                if (ParentPanel != null)
                {
                    rt = new Rectangle(PB.Location + new Size(ParentPanel.Location), PB.Size);
                }
                else
                {
                    rt = new Rectangle(PB.Location, PB.Size);
                }

                if (nm != null)
                {
                    // Each state bitmap is allocated at the PictureBox's size before the crop is
                    // drawn into it.
                    if (Normal == null)
                    {
                        Normal = new Bitmap(rt.Width, rt.Height);
                    }

                    Graphics g = Graphics.FromImage(Normal);
                    // Copies the rt region of the source 1:1 in pixels into the whole of the new
                    // bitmap.
                    g.DrawImage(nm, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    // Disposing the Graphics releases its GDI resources; the bitmap itself is
                    // kept.
                    g.Dispose();
                }
                if (hv != null)
                {
                    if (Hover == null)
                    {
                        Hover = new Bitmap(rt.Width, rt.Height);
                    }
                    Graphics g = Graphics.FromImage(Hover);
                    g.DrawImage(hv, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                // The two selected-state images are optional, so a caller that passes neither gets
                // null Selected and Disable_Selected.
                if (nmsl != null)
                {
                    if (Selected == null)
                    {
                        Selected = new Bitmap(rt.Width, rt.Height);
                    }

                    Graphics g = Graphics.FromImage(Selected);
                    g.DrawImage(nmsl, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                if (ds_sl != null)
                {
                    if (Disable_Selected == null)
                    {
                        Disable_Selected = new Bitmap(rt.Width, rt.Height);
                    }

                    Graphics g = Graphics.FromImage(Disable_Selected);
                    g.DrawImage(ds_sl, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }

                if (ds != null)
                {
                    if (Disable == null)
                    {
                        Disable = new Bitmap(rt.Width, rt.Height);
                    }
                    Graphics g = Graphics.FromImage(Disable);
                    g.DrawImage(ds, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
            }

            /// <summary>
            /// Crops from a sprite sheet laid out as a grid: idx and idy pick the cell and size is
            /// the cell pitch. For idx=2, idy=1 and a 64x32 cell the crop starts at (128,32); its
            /// size still comes from PB.Size. This overload never fills Selected or
            /// Disable_Selected.
            /// </summary>
            public PB_BMP_U(PictureBox PB, int idx, int idy, Size size, Bitmap nm, Bitmap hv, Bitmap ds)
            {
                if (PB == null)
                {
                    return;
                }

                Rectangle rt = new Rectangle(new Point(idx * size.Width, idy * size.Height), PB.Size);
                if (nm != null)
                {
                    if (Normal == null)
                    {
                        Normal = new Bitmap(rt.Width, rt.Height);
                    }

                    Graphics g = Graphics.FromImage(Normal);
                    g.DrawImage(nm, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                if (hv != null)
                {
                    if (Hover == null)
                    {
                        Hover = new Bitmap(rt.Width, rt.Height);
                    }
                    Graphics g = Graphics.FromImage(Hover);
                    g.DrawImage(hv, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }

                if (ds != null)
                {
                    if (Disable == null)
                    {
                        Disable = new Bitmap(rt.Width, rt.Height);
                    }
                    Graphics g = Graphics.FromImage(Disable);
                    g.DrawImage(ds, new Rectangle(0, 0, rt.Width, rt.Height), rt.X, rt.Y, rt.Width, rt.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
            }
        }

        public class AIGemInfo
        {
            // 方便大家管理现有的GEM
            public RE_GEM gem;

            /// <summary>
            /// OriginScore and score are separate fields; nothing here keeps them in step.
            /// </summary>
            public Vector3 OriginPos = new Vector3(1000, 1, 1000);  // 1000 1 1000为不显示
            public int OriginScore;

            public int score;
            public GemType type;
            public FieldID FID;

            public AIGemInfo() { }
        }

        /// <summary>
        /// Explicit values 0 to 2, so code that casts to or from int depends on this numbering.
        /// </summary>
        public enum FieldID
        {
            Backup = 0,
            Real = 1,
            Virtual = 2,
        }

        private enum SensorDrawingType
        {
            ProgressBar = 0,
            ColorBar = 1,
        }

        /// <summary>
        /// Layout and value data for drawing one sensor either as a progress bar or as a colour
        /// bar. Value is meant to lie between Min and Max; nothing here clamps it.
        /// </summary>
        private class SensorDrawingInfo
        {
            public Image Img;
            public Point ImgPos;

            public Point labelPos;

            public Point BarPos;
            public Size BarSize;
            public string SensorName;

            public int Min;
            public int Max;
            public int Value;

            public SensorDrawingType DrawType;
            public Color FillColor;
            public bool bSteadyColor;

            public bool Enable = true;

            /// <summary>
            /// Defaults to the shared system white brush, which must not be disposed through this
            /// field.
            /// </summary>
            public System.Drawing.Brush TextBrush = System.Drawing.Brushes.White;
        }

        private class ObjREC
        {
            public float MinDis;
            public float Time;
            public override string ToString()
            {
                // For Time 1.5 and MinDis 0.3 this gives "T:1.5 Dis:0.3", formatted in the current
                // culture.
                return "T:" + Time.ToString() + " Dis:" + MinDis.ToString();
            }
            public ObjREC(float MinDis, float Time)
            {
                this.MinDis = MinDis;
                this.Time = Time;
            }
        }

        private enum TeamID
        {
            BlueTeam = 0,
            RedTeam = 1,
        }
        /// <summary>
        /// Value type, so assigning or passing an item copies both fields.
        /// </summary>
        public struct SBInfoItem
        {
            public RobotID robID;
            public string ShowInfo;
            public SBInfoItem(RobotID rID, string sw_info)
            {
                this.robID = rID;
                this.ShowInfo = sw_info;
            }
        }
    }
}
