/*
 * Interactive editor for two rescue playing fields. A picture box shows the selected world's
 * FieldLayout, toolbar buttons create a pending FieldObject in Cur_FOBJ, and a click on the field
 * either selects the topmost object under the cursor or drops the pending or selected object at
 * that point after a bounds and clearance test. Positions pass through static scale fields that
 * are set whenever the world changes: pixels convert to field units centred on the field, and
 * objects store the negated result in CX/CY. Painting walks the object list in fixed layer passes.
 * Load and Save move the whole VirtualEnv, which holds both worlds, between the Design folder
 * under the server folder and an archive file; Save checks each world's required counts first but
 * only warns. Arrow keys nudge the selection by one pixel's worth, and moving the mouse afterwards
 * drops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CS.Rescue.Map.Properties;
using CBase;
using CS.Base.Doc;

namespace CS.Rescue.Map
{
    /// <summary>
    /// Form that edits a VirtualEnv's two world layouts. It stays open only when constructed with
    /// the expected key string, which Form1_Load checks, and it keeps one object selected or
    /// pending at a time in Cur_FOBJ.
    /// </summary>
    public class FieldDesignForm : Form
    {
        /// <summary>
        /// Whole design: both worlds plus the 3D object library. It is replaced as a whole on load
        /// and serialized as a whole on save.
        /// </summary>
        private VirtualEnv _VE = new VirtualEnv();
        /// <summary>
        /// Layout of the world currently shown. tSCB_FieldType_SelectedIndexChanged and
        /// bt_Load_Click point it at _VE.World1 or _VE.World2, so edits made through it go straight
        /// into _VE.
        /// </summary>
        private FieldLayout Field = new FieldLayout();
        /// <summary>
        /// Either the selected existing object or a newly created one waiting for its first click.
        /// A new one is not in Field.FieldObjects until placed, so DrawField does not draw it; only
        /// the dashed frame from pB_Field_Paint shows it.
        /// </summary>
        private FieldObject Cur_FOBJ;
        /// <summary>
        /// Field size in field units, set per world when the world combo changes. These fields are
        /// static, so every instance of this form shares one scale.
        /// </summary>
        private static float field_w;
        private static float field_h;
        /// <summary>
        /// Drawable picture-box size in pixels, taken in Form1_Load as the control size minus 4. At
        /// the designer size of 942×655 this is 938×651.
        /// </summary>
        private static float pic_w;
        private static float pic_h;
        /// <summary>
        /// Half the full control size (471×327.5 at the designer size). ConvertToPoint uses it as
        /// the pixel position of the field origin.
        /// </summary>
        private static float pic_wh;
        private static float pic_hh;
        /// <summary>
        /// Half the field size, the offset that centres field coordinates: 1.2×0.9 for World1 and
        /// 1.8×1.35 for World2.
        /// </summary>
        private static float field_wh;
        private static float field_hh;
        /// <summary>
        /// Key the constructor argument must equal, compared in Form1_Load; any other value closes
        /// the form before setup.
        /// </summary>
        private const string MyKey = "fdsclrCLRkgkdslclrCLRfghSDKJFHKS23423DJFHKLDclrCLRSFHLSKDFHlksdfh3535325glksdfhglksdfh";
        private string YourKey;
        private string CoSpaceDesignDirectory;
        /// <summary>
        /// Screen cursor position at the last arrow-key nudge. pB_Field_MouseMove compares against
        /// it to detect that the mouse has moved since.
        /// </summary>
        private Point MousePosBeforePress;
        /// <summary>
        /// Set by ProcessCmdKey while an object is selected; the next click or mouse move then
        /// deselects instead of acting.
        /// </summary>
        private bool bKeyPressed;
        /// <summary>
        /// Cached entity preview images. UpdateTSSB_Object3 rebuilds this list and disposes the old
        /// bitmaps first.
        /// </summary>
        private List<FileImage> ObjDespImages = new List<FileImage>();
        private IContainer components;
        private PictureBox pB_Field;
        private ContextMenuStrip contextMenu_Func;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripComboBox tSCB_FieldType;
        private ToolStripButton tSB_ObjectRed;
        private ToolStripButton tSB_ObjectBlack;
        private ToolStripButton tSB_ResetPoint;
        private ToolStripSplitButton toolSSB_Robot;
        private ToolStripMenuItem BlueA_ToolStripMenuItem;
        private ToolStripMenuItem RedA_ToolStripMenuItem;
        private ToolStripComboBox tSCB_RstPointRobot_Direction;
        private ToolStripTextBox tSTB_Coordinate;
        private ToolStrip toolStrip_AllObjects;
        private Button bt_Load;
        private Button bt_Save;
        private Button bt_Exit;
        private ToolStripButton tSB_GreenObject;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel1;
        private ToolStripMenuItem teleportBlue1ToolStripMenuItem;
        private ToolStripMenuItem teleportBlue2ToolStripMenuItem;
        private ToolStripMenuItem teleportBlue3ToolStripMenuItem;
        private ToolStripMenuItem telportRed1ToolStripMenuItem;
        private ToolStripMenuItem teleportRed2ToolStripMenuItem;
        private ToolStripMenuItem teleportRed3ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tSB_ObjectConfig;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tSB_NewField;
        private ToolStripButton tSB_Field_Config;
        private ToolStripButton tSB_TObjects;
        private ToolTip toolTip1;
        private ToolStripSplitButton toolSSB_Object3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripComboBox tSCB_Obj_Rotation;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tSB_Red6;
        private ToolStripButton tSB_Green6;
        private ToolStripButton tSB_Black6;

        /// <summary>
        /// Stores the launch key before the designer setup. The check waits for the Load event, so
        /// the form is fully built even when the key is rejected.
        /// </summary>
        public FieldDesignForm(string FD)
        {
            YourKey = FD;
            this.InitializeComponent();
        }

        /// <summary>
        /// Folder for the shown world's generated pictures: Design\FieldA\ under the server folder
        /// for World1, Design\FieldB\ for any other field type.
        /// </summary>
        private string GetFieldDir()
        {
            string FieldDir = CSF.Get(CSFolder.Server) + "Design\\";
            if (Field.FieldType == FieldType.World1)
            {
                FieldDir += "FieldA\\";
            }
            else
            {
                FieldDir += "FieldB\\";
            }
            return FieldDir;
        }

        /// <summary>
        /// Same folder rule as the parameterless overload, but for a given world, so Save can
        /// address both worlds whichever one is shown.
        /// </summary>
        private string GetFieldDir(FieldType ft)
        {
            string FieldDir = CSF.Get(CSFolder.Server) + "Design\\";
            if (ft == FieldType.World1)
            {
                FieldDir += "FieldA\\";
            }
            else
            {
                FieldDir += "FieldB\\";
            }
            return FieldDir;
        }

        /// <summary>
        /// Setup order matters here. Selecting index 0 of the world combo fires its
        /// SelectedIndexChanged handler, which sets the World1 scale and points Field at _VE.World1
        /// before the picture size is read.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // With a wrong or null key the form closes without initializing anything else.
            if (!MyKey.Equals(YourKey))
            {
                Close();
                return;
            }
            RscSYS.Init("RSC", 1, false);
            // Wheel events on both combos are marked handled, so scrolling over the toolbar cannot
            // switch the world or the robot direction by accident.
            tSCB_FieldType.ComboBox.MouseWheel += new MouseEventHandler(ComboBox_MouseWheel);
            tSCB_RstPointRobot_Direction.ComboBox.MouseWheel += new MouseEventHandler(FieldDesignForm_MouseWheel);
            tSCB_FieldType.SelectedIndex = 0;
            tSCB_RstPointRobot_Direction.SelectedIndex = 0;
            // By this point Field refers to _VE.World1, so this gives World1 a fresh, empty object
            // list.
            Field.FieldObjects = new List<FieldObject>();
            // The pixel sizes are read after the world switch above. That handler converts no
            // coordinates; conversions first happen on paint or mouse input.
            pic_h = pB_Field.Height - 4;
            pic_w = pB_Field.Width - 4;
            pic_hh = pB_Field.Height / 2f;
            pic_wh = pB_Field.Width / 2f;
            tSCB_Obj_Rotation.SelectedIndex = 0;
        }

        /// <summary>
        /// Marks wheel events handled so scrolling over the direction combo does not change its
        /// selection. Mono raises the wheel event with a plain MouseEventArgs, which has no flag.
        /// </summary>
        private void FieldDesignForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Same handling as FieldDesignForm_MouseWheel, attached to the world combo.
        /// </summary>
        private void ComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Makes the picked entry the split button's default, starts placing it at once through
        /// toolSSB_Robot_ButtonClick, then swaps the icon. Indices 0–7 follow the item order in
        /// InitializeComponent: Blue A, Red A, Blue teleports 1–3, Red teleports 1–3.
        /// </summary>
        private void toolSSB_Robot_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ((ToolStripSplitButton)sender).DefaultItem = e.ClickedItem;
            ((ToolStripSplitButton)sender).Text = e.ClickedItem.Text;
            toolSSB_Robot_ButtonClick(null, null);
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[0])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_Blue;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[1])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_Red;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[2])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_BlueTP1;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[3])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_BlueTP2;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[4])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_BlueTP3;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[5])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_RedTP1;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[6])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_RedTP2;
                return;
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[7])
            {
                toolSSB_Robot.Image = (Image)Resources.Robot_RedTP3;
            }
        }

        /// <summary>
        /// Maps the split button's default item to a robot or teleport type and starts placing one
        /// 0.16×0.16 object at level 5, facing the direction combo's choice. Each of these types
        /// may appear only once per world.
        /// </summary>
        private void toolSSB_Robot_ButtonClick(object sender, EventArgs e)
        {
            FieldObjectType type = FieldObjectType.Robot_BlueA;
            // With no default item yet, before any drop-down pick, the first entry (Blue Robot A)
            // is used.
            if (toolSSB_Robot.DefaultItem == null)
            {
                toolSSB_Robot.DefaultItem = toolSSB_Robot.DropDownItems[0];
            }
            if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[0])
            {
                type = FieldObjectType.Robot_BlueA;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[1])
            {
                type = FieldObjectType.Robot_RedA;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[2])
            {
                type = FieldObjectType.Teleport_Blue1;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[3])
            {
                type = FieldObjectType.Teleport_Blue2;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[4])
            {
                type = FieldObjectType.Teleport_Blue3;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[5])
            {
                type = FieldObjectType.Teleport_Red1;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[6])
            {
                type = FieldObjectType.Teleport_Red2;
            }
            else if (toolSSB_Robot.DefaultItem == toolSSB_Robot.DropDownItems[7])
            {
                type = FieldObjectType.Teleport_Red3;
            }
            // Only the shown world is scanned, so the same robot can still be placed once in each
            // world. A duplicate cancels any pending placement and restores the arrow cursor.
            foreach (FieldObject obj in Field.FieldObjects)
            {
                if (obj.ObjType == type)
                {
                    LanHelp.Show("You already add one " + type.ToString() + "!", "你已经添加了一个" + type.ToString() + "!");
                    Cur_FOBJ = null;
                    Cursor = Cursors.Arrow;
                    return;
                }
            }
            // The direction combo's index (Top, Left, Bottom, Right) is cast straight to
            // FourDirection, so the item order must match that enum's values.
            AddFOBJ(type, (FourDirection)tSCB_RstPointRobot_Direction.SelectedIndex, 5, 0.16f, 0.16f);
        }

        /// <summary>
        /// Converts pixels to field coordinates with the field centre at 0,0. In World1 at the
        /// designer size, pixel x 469 gives 469×2.4/938 − 1.2 = 0, and x 0 gives −1.2. Callers
        /// negate the result before storing it in CX/CY.
        /// </summary>
        private static System.Drawing.PointF ConvertmMyVector2(Point point)
        {
            return new System.Drawing.PointF(point.X * field_w / pic_w - field_wh, point.Y * field_h / pic_h - field_hh);
        }

        /// <summary>
        /// Converts field coordinates to pixels, the inverse of ConvertmMyVector2. It offsets by
        /// pic_wh/pic_hh and rounds by adding 0.5 before truncating. In World1, X = −1.2 gives
        /// −1.2/2.4×938 + 0.5 + 471 = 2.5, so pixel 2.
        /// </summary>
        private static Point ConvertToPoint(float X, float Y)
        {
            return new Point((int)(X / field_w * pic_w + 0.5 + pic_wh), (int)(Y / field_h * pic_h + 0.5 + pic_hh));
        }

        /// <summary>
        /// Scales a width and height without any offset. In World1 a 0.06 object becomes
        /// 0.06/2.4×938 + 0.5 = 23.95, so 23 pixels; anything scaling to under half a pixel becomes
        /// 0.
        /// </summary>
        private static Size ConvertToSize(float X, float Y)
        {
            return new Size((int)(X / field_w * pic_w + 0.5), (int)(Y / field_h * pic_h + 0.5));
        }

        /// <summary>
        /// Draws a 5×5 checkerboard of red and black cells starting at point, red where i + j is
        /// odd. The size argument is replaced by one fifth of the object's size.
        /// </summary>
        private static void DrawMixedObjectBox(Graphics g, FieldObject obj, Point point, Size size)
        {
            size = ConvertToSize(obj.width / 5f, obj.height / 5f);
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    Point p = new Point(point.X + i * size.Width, point.Y + j * size.Height);
                    if ((i + j) % 2 == 1)
                    {
                        g.FillRectangle(Brushes.Red, new Rectangle(p, size));
                    }
                    else
                    {
                        g.FillRectangle(Brushes.Black, new Rectangle(p, size));
                    }
                }
            }
        }

        /// <summary>
        /// Draws a reset point as a yellow half-rectangle plus a dark-orange square half the
        /// object's size; where they sit shows the direction. For a 31×31 box facing Degree0, SizeS
        /// is 16×16 and SizeW is 16×31. The yellow part then covers the left half from point, and
        /// the orange square sits at point + (16, 8), in the right half and centred vertically.
        /// </summary>
        private static void DrawResetPoint(Graphics g, FieldObject obj, Point point, Size size)
        {
            Point DrawPointW = new Point(0, 0);
            Point DrawPointS = new Point(0, 0);
            Size SizeW = new Size(1, 1);
            // (n + 1) / 2 rounds the half sizes up, so two halves still span an odd pixel size.
            Size SizeS = new Size((size.Width + 1) / 2, (size.Height + 1) / 2);
            if (obj.Direction == FourDirection.Degree0 || obj.Direction == FourDirection.Degree180)
            {
                SizeW = new Size((size.Width + 1) / 2, size.Height);
            }
            else
            {
                SizeW = new Size(size.Width, (size.Height + 1) / 2);
            }
            // Each case sets positions relative to point − SizeS, and the shared += SizeS below
            // moves them back. Degree0 and Degree90 put yellow at point (left or top half);
            // Degree180 and Degree270 put it in the right or bottom half, with orange opposite.
            switch (obj.Direction)
            {
                case FourDirection.Degree0:
                    DrawPointW = point - SizeS;
                    DrawPointS = new Point(point.X, point.Y - (SizeS.Height + 1) / 2);
                    break;
                case FourDirection.Degree90:
                    DrawPointW = point - SizeS;
                    DrawPointS = new Point(point.X - (SizeS.Width + 1) / 2, point.Y);
                    break;
                case FourDirection.Degree180:
                    DrawPointW = new Point(point.X, point.Y - SizeS.Height);
                    DrawPointS = new Point(point.X - SizeS.Width, point.Y - (SizeS.Height + 1) / 2);
                    break;
                case FourDirection.Degree270:
                    DrawPointW = new Point(point.X - SizeS.Width, point.Y);
                    DrawPointS = new Point(point.X - (SizeS.Width + 1) / 2, point.Y - SizeS.Height);
                    break;
            }
            DrawPointW += SizeS;
            DrawPointS += SizeS;
            g.FillRectangle(Brushes.Yellow, new Rectangle(DrawPointW, SizeW));
            g.FillRectangle(Brushes.DarkOrange, new Rectangle(DrawPointS, SizeS));
        }

        /// <summary>
        /// Draws a robot or teleport pose as a coloured body with a black bar across it, centred in
        /// the object's box. The bar sits on the side given by Direction, and the layout swaps
        /// width and height for Degree90 and Degree270. Blue robots are Blue, red robots Red, blue
        /// teleports LightBlue and red teleports LightCoral; teleports also show their number 1–3.
        /// </summary>
        private static void DrawRobot(Graphics g, FieldObject obj, Point point, Size size)
        {
            // From here on, point is the centre of the box.
            point += new Size(size.Width / 2, size.Height / 2);
            Brush brush = Brushes.Red;
            if (obj.ObjType == FieldObjectType.Robot_BlueA)
            {
                brush = Brushes.Blue;
            }
            else if (obj.ObjType == FieldObjectType.Teleport_Blue1 || obj.ObjType == FieldObjectType.Teleport_Blue2 || obj.ObjType == FieldObjectType.Teleport_Blue3)
            {
                brush = Brushes.LightBlue;
            }
            else if (obj.ObjType == FieldObjectType.Robot_RedA)
            {
                brush = Brushes.Red;
            }
            else if (obj.ObjType == FieldObjectType.Teleport_Red1 || obj.ObjType == FieldObjectType.Teleport_Red2 || obj.ObjType == FieldObjectType.Teleport_Red3)
            {
                brush = Brushes.LightCoral;
            }
            // Example for a 63×63 box (0.16 in World1): size2 is 25×32, the body size3 is 50×63
            // and the bar p is 63×19, so the body runs 25 pixels either side of the centre. Facing
            // Degree0 the bar starts 6 pixels below the centre; facing Degree180 it starts 25
            // above.
            Size size2 = new Size((int)(size.Width * 0.4 + 0.5), (int)(size.Height * 0.5f + 0.5));
            Size size3 = new Size((int)(size.Width * 0.8 + 0.5), size.Height);
            Size p = new Size(size.Width, (int)(size.Height * 0.3 + 0.5));
            Point SeatLoc;
            Point RobotPoint = point - size2;
            if (obj.Direction == FourDirection.Degree0 || obj.Direction == FourDirection.Degree180)
            {
                if (obj.Direction == FourDirection.Degree180)
                {
                    SeatLoc = point - new Size((int)(size.Width * 0.5f + 0.5), (int)(size.Height * 0.4f + 0.5));
                }
                else
                {
                    SeatLoc = point - new Size((int)(size.Width * 0.5f + 0.5), (int)(-0.5 - size.Height * 0.1f));
                }
                g.FillRectangle(Brushes.Black, new Rectangle(SeatLoc, p));
                g.FillRectangle(brush, new Rectangle(RobotPoint, size3));
            }
            // Same proportions with width and height swapped, for the sideways directions.
            size2 = new Size((int)(size.Height * 0.5f + 0.5), (int)(size.Width * 0.4 + 0.5));
            size3 = new Size(size.Height, (int)(size.Width * 0.8 + 0.5));
            p = new Size((int)(size.Height * 0.3 + 0.5), size.Width);
            if (obj.Direction == FourDirection.Degree90 || obj.Direction == FourDirection.Degree270)
            {
                RobotPoint = point - size2;
                if (obj.Direction == FourDirection.Degree270)
                {
                    SeatLoc = point - new Size((int)(size.Height * 0.4f + 0.5), (int)(size.Width * 0.5f + 0.5));
                }
                else
                {
                    SeatLoc = point - new Size((int)(-0.5 - size.Height * 0.1f), (int)(size.Width * 0.5f + 0.5));
                }
                g.FillRectangle(Brushes.Black, new Rectangle(SeatLoc, p));
                g.FillRectangle(brush, new Rectangle(RobotPoint, size3));
            }
            Font font = new Font("Segoe UI", 8f);
            if (obj.ObjType == FieldObjectType.Teleport_Red1 || obj.ObjType == FieldObjectType.Teleport_Blue1)
            {
                g.DrawString("1", font, Brushes.Black, new System.Drawing.PointF(RobotPoint.X + size3.Width / 2 - 4, RobotPoint.Y + size3.Height / 2 - 4));
            }
            if (obj.ObjType == FieldObjectType.Teleport_Red2 || obj.ObjType == FieldObjectType.Teleport_Blue2)
            {
                g.DrawString("2", font, Brushes.Black, new System.Drawing.PointF(RobotPoint.X + size3.Width / 2 - 4, RobotPoint.Y + size3.Height / 2 - 4));
            }
            if (obj.ObjType == FieldObjectType.Teleport_Red3 || obj.ObjType == FieldObjectType.Teleport_Blue3)
            {
                g.DrawString("3", font, Brushes.Black, new System.Drawing.PointF(RobotPoint.X + size3.Width / 2 - 4, RobotPoint.Y + size3.Height / 2 - 4));
            }
        }

        /// <summary>
        /// Draws one object at the pixel box of its stored centre. CX/CY hold negated field
        /// coordinates, so −CX − width/2 is the box's left edge in field units. Robots, teleports
        /// and reset points go to their own routines; types with no case draw nothing.
        /// </summary>
        private void DrawObjects(Graphics g, FieldObject obj)
        {
            Point point = ConvertToPoint(0f - obj.CX - obj.width / 2f, 0f - obj.CY - obj.height / 2f);
            Size size = ConvertToSize(obj.width, obj.height);
            switch (obj.ObjType)
            {
                case FieldObjectType.Trap:
                    g.FillRectangle(Brushes.White, new Rectangle(point, size));
                    // A trap also gets a 0.1×0.1 orange marker inset 0.1 from its top-left corner.
                    point = ConvertToPoint(0f - obj.CX - obj.width / 2f + 0.1f, 0f - obj.CY - obj.height / 2f + 0.1f);
                    size = ConvertToSize(0.1f, 0.1f);
                    g.FillRectangle(Brushes.Orange, new Rectangle(point, size));
                    break;
                case FieldObjectType.Object_Black:
                    g.FillRectangle(Brushes.Black, new Rectangle(point, size));
                    break;
                case FieldObjectType.Object_Red:
                    g.FillRectangle(Brushes.DarkRed, new Rectangle(point, size));
                    break;
                case FieldObjectType.Object_Green:
                    g.FillRectangle(Brushes.Green, new Rectangle(point, size));
                    break;
                case FieldObjectType.SpecialZone:
                    g.FillRectangle(Brushes.PowderBlue, new Rectangle(point, size));
                    break;
                case FieldObjectType.Robot_BlueA:
                case FieldObjectType.Robot_RedA:
                case FieldObjectType.Teleport_Red1:
                case FieldObjectType.Teleport_Red2:
                case FieldObjectType.Teleport_Red3:
                case FieldObjectType.Teleport_Blue1:
                case FieldObjectType.Teleport_Blue2:
                case FieldObjectType.Teleport_Blue3:
                    DrawRobot(g, obj, point, size);
                    break;
                case FieldObjectType.Obstacle:
                    g.FillRectangle(Brushes.BurlyWood, new Rectangle(point, size));
                    break;
                case FieldObjectType.ObjectBox:
                    g.FillRectangle(Brushes.Orange, new Rectangle(point, size));
                    break;
                case FieldObjectType.Road:
                    g.FillRectangle(Brushes.Pink, new Rectangle(point, size));
                    break;
                case FieldObjectType.Wall:
                    g.FillRectangle(Brushes.LightGreen, new Rectangle(point, size));
                    break;
                case FieldObjectType.SwampLand:
                    g.FillRectangle(Brushes.DarkGray, new Rectangle(point, size));
                    break;
                case FieldObjectType.ResetPoint:
                    DrawResetPoint(g, obj, point, size);
                    break;
                // An entity shows its library preview image from the Entity folder, rotated and
                // stretched into the rotated bounding box of the object's box.
                case FieldObjectType.Env_Entity:
                    {
                        string objdesp = _VE.GetObjDespImage(obj.ObjID);
                        // GDI+ rotates clockwise on screen for positive angles, so 360 − Rot turns
                        // the image Rot degrees counter-clockwise.
                        float angle = 360f - obj.Rot;
                        // RotateImage disposes the bitmap loaded from disk and returns a new one.
                        Bitmap bmp = RotateImage(new Bitmap(Path.GetFullPath(GetEntityDir() + objdesp)), angle);
                        if (bmp != null)
                        {
                            g.DrawImage(bmp, RotateRect(new Rectangle(point, size), angle));
                        }
                        bmp.Dispose();
                        break;
                    }
            }
        }

        /// <summary>
        /// Paints in five passes, so later kinds cover earlier ones: zones and swamp, then object
        /// boxes and traps, roads and walls, the three coloured objects, and last obstacles,
        /// entities, reset points, robots and teleports. Within a pass, list order decides which
        /// object overlaps which.
        /// </summary>
        private void DrawField(Graphics g, FieldLayout MyField)
        {
            foreach (FieldObject obj in MyField.FieldObjects)
            {
                switch (obj.ObjType)
                {
                    case FieldObjectType.SpecialZone:
                    case FieldObjectType.SwampLand:
                        DrawObjects(g, obj);
                        break;
                }
            }
            foreach (FieldObject obj2 in MyField.FieldObjects)
            {
                if (obj2.ObjType == FieldObjectType.ObjectBox || obj2.ObjType == FieldObjectType.Trap)
                {
                    DrawObjects(g, obj2);
                }
            }
            foreach (FieldObject obj3 in MyField.FieldObjects)
            {
                if (obj3.ObjType == FieldObjectType.Road || obj3.ObjType == FieldObjectType.Wall)
                {
                    DrawObjects(g, obj3);
                }
            }
            foreach (FieldObject obj4 in MyField.FieldObjects)
            {
                if (obj4.ObjType == FieldObjectType.Object_Black || obj4.ObjType == FieldObjectType.Object_Red || obj4.ObjType == FieldObjectType.Object_Green)
                {
                    DrawObjects(g, obj4);
                }
            }
            foreach (FieldObject obj5 in MyField.FieldObjects)
            {
                switch (obj5.ObjType)
                {
                    case FieldObjectType.Obstacle:
                    case FieldObjectType.Env_Entity:
                    case FieldObjectType.ResetPoint:
                    case FieldObjectType.Robot_BlueA:
                    case FieldObjectType.Robot_RedA:
                    case FieldObjectType.Teleport_Red1:
                    case FieldObjectType.Teleport_Red2:
                    case FieldObjectType.Teleport_Red3:
                    case FieldObjectType.Teleport_Blue1:
                    case FieldObjectType.Teleport_Blue2:
                    case FieldObjectType.Teleport_Blue3:
                        DrawObjects(g, obj5);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the shown world, then a dashed grey frame around Cur_FOBJ, whether it is an
        /// existing object or one not yet placed.
        /// </summary>
        private void pB_Field_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawField(g, Field);
            if (Cur_FOBJ != null)
            {
                float[] dashValues = new float[4] { 2f, 2f, 2f, 2f }; 
                Pen blackPen = new Pen(Color.DarkGray, 3f);
                blackPen.DashPattern = dashValues;
                Point point = ConvertToPoint(0f - Cur_FOBJ.CX - Cur_FOBJ.width / 2f, 0f - Cur_FOBJ.CY - Cur_FOBJ.height / 2f);
                Size size = ConvertToSize(Cur_FOBJ.width, Cur_FOBJ.height);
                // Moves the frame's top and left edges one pixel outward; the right and bottom
                // edges stay where they were.
                point -= new Size(1, 1);
                size += new Size(1, 1);
                g.DrawRectangle(blackPen, new Rectangle(point, size));
            }
        }

        /// <summary>
        /// Hit test in field coordinates as ConvertmMyVector2 returns them, before negation. Among
        /// objects whose box contains the point it returns the one with the highest level, the
        /// first in list order on ties. Level-0 objects are never picked because l starts at 0, and
        /// no hit gives null.
        /// </summary>
        private FieldObject FindFOBJ(float CX, float CY)
        {
            int l = 0;
            FieldObject res = null;
            foreach (FieldObject fobj in Field.FieldObjects)
            {
                if (fobj.level > l)
                {
                    PointF Dot = new PointF(CX, CY);
                    RectangleF fobjRect = new RectangleF(0f - fobj.CX - fobj.width / 2f, 0f - fobj.CY - fobj.height / 2f, fobj.width, fobj.height);
                    if (fobjRect.Contains(Dot))
                    {
                        res = fobj;
                        l = res.level;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Tells a selected existing object from a newly created one during placement in
        /// pB_Field_MouseClick.
        /// </summary>
        private bool IsInFObjList(FieldObject fobj)
        {
            foreach (FieldObject Fobj in Field.FieldObjects)
            {
                if (Fobj == fobj)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// After an arrow-key nudge a click only deselects. With nothing selected it selects the
        /// top object under the cursor. Otherwise it moves Cur_FOBJ to the click, reverts if
        /// CanPlaced refuses, and adds the object to the list if it is new.
        /// </summary>
        private void pB_Field_MouseClick(object sender, MouseEventArgs e)
        {
            PointF XY = ConvertmMyVector2(new Point(e.X, e.Y));
            if (Cur_FOBJ != null && bKeyPressed)
            {
                UnSelectObj();
                bKeyPressed = false;
                MousePosBeforePress = new Point(0, 0);
                return;
            }
            if (Cur_FOBJ == null)
            {
                Cur_FOBJ = FindFOBJ(XY.X, XY.Y);
                if (Cur_FOBJ != null)
                {
                    Cursor = Cursors.Hand;
                    pB_Field.Invalidate();
                }
            }
            else
            {
                // The old centre is saved so a refused position can be restored; CX/CY take the
                // negated click point.
                float CX = Cur_FOBJ.CX;
                float CY = Cur_FOBJ.CY;
                Cur_FOBJ.CX = 0f - XY.X;
                Cur_FOBJ.CY = 0f - XY.Y;
                if (!CanPlaced(Cur_FOBJ))
                {
                    Cur_FOBJ.CX = CX;
                    Cur_FOBJ.CY = CY;
                    LanHelp.Show("Can't place here!", "不能放这里!");
                }
                else
                {
                    pB_Field.Invalidate();
                    if (!IsInFObjList(Cur_FOBJ))
                    {
                        // The 6 variants place a cluster. The clicked object becomes a plain
                        // Object_Red, Object_Green or Object_Black, and up to four more of the
                        // same colour are created around it.
                        if (Cur_FOBJ.ObjType == FieldObjectType.Object_Black6 || Cur_FOBJ.ObjType == FieldObjectType.Object_Green6 || Cur_FOBJ.ObjType == FieldObjectType.Object_Red6)
                        {
                            FieldObjectType type = FieldObjectType.Object_Red;
                            if (Cur_FOBJ.ObjType == FieldObjectType.Object_Green6)
                            {
                                type = FieldObjectType.Object_Green;
                            }
                            if (Cur_FOBJ.ObjType == FieldObjectType.Object_Black6)
                            {
                                type = FieldObjectType.Object_Black;
                            }
                            Cur_FOBJ.ObjType = type;
                            Field.FieldObjects.Add(Cur_FOBJ);
                            float cx = Cur_FOBJ.CX;
                            float cy = Cur_FOBJ.CY;
                            // The seed comes from the millisecond part of the clock.
                            Random random = new Random(DateTime.Now.Millisecond);
                            // Both loops run for −0.15 and 0.15 only, since 0.45 fails the test.
                            // That gives four candidate centres at the corners of a 0.3 square
                            // around cx, cy.
                            for (float j = -0.15f; j < 0.16f; j += 0.3f)
                            {
                                for (float i = -0.15f; i < 0.16f; i += 0.3f)
                                {
                                    // Jitter is (Next(100) − 50)/100 × 0.12, between −0.06 and
                                    // about +0.059 field units per axis. For example, if Next
                                    // returns 75 on the first pass, x = cx − 0.15 + 0.03.
                                    float x = cx + j + (float)(random.Next(100) - 50) / 100f * 0.12f;
                                    float y = cy + i + (float)(random.Next(100) - 50) / 100f * 0.12f;
                                    switch (type)
                                    {
                                        case FieldObjectType.Object_Black:
                                            AddFOBJ(type, FourDirection.Degree0, 4, 0.04f, 0.04f);
                                            break;
                                        case FieldObjectType.Object_Green:
                                            AddFOBJ(type, FourDirection.Degree0, 4, 0.05f, 0.05f);
                                            break;
                                        case FieldObjectType.Object_Red:
                                            AddFOBJ(type, FourDirection.Degree0, 4, 0.06f, 0.06f);
                                            break;
                                    }
                                    // Each corner object is kept only if CanPlaced accepts it;
                                    // rejected ones are dropped without a message.
                                    Cur_FOBJ.CX = x;
                                    Cur_FOBJ.CY = y;
                                    if (CanPlaced(Cur_FOBJ))
                                    {
                                        Field.FieldObjects.Add(Cur_FOBJ);
                                    }
                                }
                            }
                            // The last corner object created is cleared from the selection rather
                            // than left pending.
                            Cur_FOBJ = null;
                            pB_Field.Invalidate();
                        }
                        else
                        {
                            Field.FieldObjects.Add(Cur_FOBJ);
                        }
                    }
                    // Placing ends the selection; the next click selects again.
                    UnSelectObj();
                }
            }
        }

        /// <summary>
        /// Clears the selection, repaints and restores the arrow cursor. The object itself stays in
        /// the list if it was there.
        /// </summary>
        private void UnSelectObj()
        {
            Cur_FOBJ = null;
            pB_Field.Invalidate();
            Cursor = Cursors.Arrow;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            UnSelectObj();
        }

        /// <summary>
        /// Context-menu Delete removes the selected object from the shown world; a pending object
        /// not yet placed is simply discarded.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (Cur_FOBJ != null)
            {
                Field.FieldObjects.Remove(Cur_FOBJ);
                Cur_FOBJ = null;
                pB_Field.Invalidate();
                Cursor = Cursors.Arrow;
            }
        }

        private void pB_Field_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The hand cursor signals that a click will place Cur_FOBJ.
        /// </summary>
        private void pB_Field_MouseEnter(object sender, EventArgs e)
        {
            if (Cur_FOBJ == null)
            {
                Cursor = Cursors.Arrow;
            }
            else
            {
                Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Starts placing a new object with a type, layer level, size in field units, direction and
        /// optional library ID. It gets no position and no list entry until a click places it.
        /// Levels used here: 1 for zones, 2 for boxes and traps, 4 for coloured objects, 5 for
        /// robots, teleports, reset points and entities.
        /// </summary>
        private void AddFOBJ(FieldObjectType type, FourDirection direction, int level, float width, float height, Guid ID = default(Guid))
        {
            Cursor = Cursors.Hand;
            Cur_FOBJ = new FieldObject();
            Cur_FOBJ.ObjType = type;
            Cur_FOBJ.level = level;
            Cur_FOBJ.width = width;
            Cur_FOBJ.height = height;
            Cur_FOBJ.Direction = direction;
            Cur_FOBJ.ObjID = ID;
        }

        /// <summary>
        /// Asks for the zone size in a dialog, then starts placing a level-1 zone of that size
        /// whatever the dialog returned.
        /// </summary>
        private void tSB_SpecialZone_Click(object sender, EventArgs e)
        {
            SpecialZoneForm zoneForm = new SpecialZoneForm();
            zoneForm.ShowDialog();
            AddFOBJ(FieldObjectType.SpecialZone, FourDirection.Degree0, 1, zoneForm.SZ_Width, zoneForm.SZ_Height);
        }

        /// <summary>
        /// Works like AddFOBJ with a fixed 0.3×0.3 box at level 2, leaving Direction and ObjID at
        /// their defaults.
        /// </summary>
        private void AddObjectBox(FieldObjectType type)
        {
            Cursor = Cursors.Hand;
            Cur_FOBJ = new FieldObject();
            Cur_FOBJ.ObjType = type;
            Cur_FOBJ.level = 2;
            Cur_FOBJ.width = 0.3f;
            Cur_FOBJ.height = 0.3f;
        }

        private void tSB_ObjectBox_Mixed_Click(object sender, EventArgs e)
        {
            AddObjectBox(FieldObjectType.ObjectBox);
        }

        /// <summary>
        /// Traps use the same 0.3×0.3 size and level as object boxes.
        /// </summary>
        private void tSb_Trap_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Trap, FourDirection.Degree0, 2, 0.3f, 0.3f);
        }

        /// <summary>
        /// Single objects are level 4 with per-colour sizes: red 0.06, green 0.05, black 0.04. The
        /// cluster buttons further down use the same sizes.
        /// </summary>
        private void tSB_ObjectRed_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Red, FourDirection.Degree0, 4, 0.06f, 0.06f);
        }

        private void tSB_GreenObject_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Green, FourDirection.Degree0, 4, 0.05f, 0.05f);
        }

        private void tSB_ObjectBlack_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Black, FourDirection.Degree0, 4, 0.04f, 0.04f);
        }

        /// <summary>
        /// Reset points are 0.08 squares at level 5 and take the direction combo's current choice.
        /// </summary>
        private void tSB_ResetPoint_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.ResetPoint, (FourDirection)tSCB_RstPointRobot_Direction.SelectedIndex, 5, 0.08f, 0.08f);
        }

        /// <summary>
        /// Shows the cursor's field coordinates ×100, truncated toward zero: the World1 centre
        /// reads about 0,0 and its left edge −120.
        /// </summary>
        private void pB_Field_MouseMove(object sender, MouseEventArgs e)
        {
            // Any cursor movement after an arrow-key nudge drops the selection, which ends
            // keyboard adjustment.
            if (bKeyPressed && (MousePosBeforePress.X != Cursor.Position.X || MousePosBeforePress.Y != Cursor.Position.Y))
            {
                UnSelectObj();
                bKeyPressed = false;
                MousePosBeforePress = new Point(0, 0);
            }
            PointF XY = ConvertmMyVector2(new Point(e.X, e.Y));
            tSTB_Coordinate.Text = ((int)(XY.X * 100f)).ToString() + "," + ((int)(XY.Y * 100f)).ToString();
        }

        /// <summary>
        /// GDI+ keeps an image file open for the life of a Bitmap loaded from it. Copying into a
        /// new Bitmap and disposing the first one releases the file.
        /// </summary>
        private Bitmap LoadBitmapUnlocked(string file_name)
        {
            using (Bitmap tmpBmp = new Bitmap(Path.GetFullPath(file_name)))
            {
                return new Bitmap(tmpBmp);
            }
        }

        /// <summary>
        /// Switches the shown world. It points Field at the matching layout in _VE, sets the static
        /// field scale, shows robot-button entries 2–7 (the teleports) only for World2, and loads
        /// that world's Background.bmp. Any pending selection is dropped.
        /// </summary>
        private void tSCB_FieldType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tSCB_FieldType.SelectedIndex == 0)
            {
                Field = _VE.World1;
                Cur_FOBJ = null;
                Cursor = Cursors.Hand;
                field_w = 2.4f;
                field_h = 1.8f;
                field_wh = 1.2f;
                field_hh = 0.9f;
                for (int j = 2; j < 8; j++)
                {
                    toolSSB_Robot.DropDownItems[j].Visible = false;
                }
            }
            if (tSCB_FieldType.SelectedIndex == 1)
            {
                Field = _VE.World2;
                Cur_FOBJ = null;
                Cursor = Cursors.Hand;
                field_w = 3.6f;
                field_h = 2.7f;
                field_wh = 1.8f;
                field_hh = 1.35f;
                for (int i = 2; i < 8; i++)
                {
                    toolSSB_Robot.DropDownItems[i].Visible = true;
                }
            }
            // A missing or unreadable background leaves the picture box showing just its back
            // colour.
            try
            {
                pB_Field.BackgroundImage = LoadBitmapUnlocked(GetFieldDir() + "Background.bmp");
            }
            catch
            {
                pB_Field.BackgroundImage = null;
            }
            pB_Field.Invalidate();
        }

        /// <summary>
        /// Placement test in pixels: the object's box must lie fully inside the field box. The two
        /// robots and the single coloured objects must also keep 0.03 field units from every wall,
        /// obstacle and entity; other types may overlap anything.
        /// </summary>
        private bool CanPlaced(FieldObject fobj)
        {
            Point point = ConvertToPoint(0f - fobj.CX - fobj.width / 2f, 0f - fobj.CY - fobj.height / 2f);
            Size size = ConvertToSize(fobj.width, fobj.height);
            Point fieldLocation = ConvertToPoint(-field_wh, -field_hh);
            Size fieldSize = ConvertToSize(field_w, field_h);
            RectangleF fobjRect = new RectangleF(point, size);
            RectangleF fieldRect = new RectangleF(fieldLocation, fieldSize);
            // RectangleF.Contains accepts touching edges, so an object flush with the border
            // passes.
            if (!fieldRect.Contains(fobjRect))
            {
                return false;
            }
            if (fobj.ObjType == FieldObjectType.Robot_BlueA || fobj.ObjType == FieldObjectType.Robot_RedA || fobj.ObjType == FieldObjectType.Object_Black || fobj.ObjType == FieldObjectType.Object_Green || fobj.ObjType == FieldObjectType.Object_Red)
            {
                foreach (FieldObject Fobj in Field.FieldObjects)
                {
                    if (Fobj == fobj || (Fobj.ObjType != FieldObjectType.Wall && Fobj.ObjType != FieldObjectType.Obstacle && Fobj.ObjType != FieldObjectType.Env_Entity))
                    {
                        continue;
                    }
                    // Each blocker is inflated by 0.03 on every side, so a 0.1-wide wall tests as
                    // 0.16 wide. An object is never tested against itself.
                    fieldLocation = ConvertToPoint(0f - Fobj.CX - Fobj.width / 2f - 0.03f, 0f - Fobj.CY - Fobj.height / 2f - 0.03f);
                    fieldSize = ConvertToSize(Fobj.width + 0.06f, Fobj.height + 0.06f);
                    fieldRect = new RectangleF(fieldLocation, fieldSize);
                    if (fobjRect.IntersectsWith(fieldRect))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Counts one world's key objects. It requires exactly one Blue and one Red robot, at least
        /// six reset points, and at least 20 of each coloured object in World1 or 40 in World2,
        /// returning false at the first of these that fails. World2's six teleport poses are also
        /// checked, with a message.
        /// </summary>
        private bool CheckField(FieldLayout field)
        {
            int ObjectBlackCount = 0;
            int ObjectGreenCount = 0;
            int ObjectRedCount = 0;
            int RobotBlueACount = 0;
            int RobotRedACount = 0;
            int ResetPointCount = 0;

            int Teleport_Blue1Count = 0;
            int Teleport_Blue2Count = 0;
            int Teleport_Blue3Count = 0;
            int Teleport_Red1Count = 0;
            int Teleport_Red2Count = 0;
            int Teleport_Red3Count = 0;

            foreach (FieldObject fobj in field.FieldObjects)
            {
                if (fobj.ObjType == FieldObjectType.Robot_BlueA)
                {
                    RobotBlueACount++;
                }
                else if (fobj.ObjType == FieldObjectType.Robot_RedA)
                {
                    RobotRedACount++;
                }
                else if (fobj.ObjType == FieldObjectType.Object_Black)
                {
                    ObjectBlackCount++;
                }
                else if (fobj.ObjType == FieldObjectType.Object_Green)
                {
                    ObjectGreenCount++;
                }
                else if (fobj.ObjType == FieldObjectType.Object_Red)
                {
                    ObjectRedCount++;
                }
                else if (fobj.ObjType == FieldObjectType.ResetPoint)
                {
                    ResetPointCount++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Blue1)
                {
                    Teleport_Blue1Count++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Blue2)
                {
                    Teleport_Blue2Count++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Blue3)
                {
                    Teleport_Blue3Count++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Red1)
                {
                    Teleport_Red1Count++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Red2)
                {
                    Teleport_Red2Count++;
                }
                else if (fobj.ObjType == FieldObjectType.Teleport_Red3)
                {
                    Teleport_Red3Count++;
                }
            }
            // Zero or two robots of a colour both fail.
            if (RobotBlueACount != 1 || RobotRedACount != 1)
            {
                LanHelp.Show(field.FieldType.ToString() + ": You must add Blue and Red Robot.", field.FieldType.ToString() + ": 必须添加一个蓝色和红色机器人.");
                return false;
            }
            if (field.FieldType == FieldType.World2 && (Teleport_Blue1Count != 1 || Teleport_Blue2Count != 1 || Teleport_Blue3Count != 1 || Teleport_Red1Count != 1 || Teleport_Red2Count != 1 || Teleport_Red3Count != 1))
            {
                LanHelp.Show(field.FieldType.ToString() + ": You must add Blue and Red Teleport Pos.", field.FieldType.ToString() + ": 必须添加蓝色和红色的跳转点（Teleport）.");
            }
            if (ResetPointCount < 6)
            {
                LanHelp.Show(field.FieldType.ToString() + ": Must add at least 6 reset points!", field.FieldType.ToString() + ": 至少添加六个重置点!");
                return false;
            }
            // Example: a World2 design with 30 black objects fails here, although 30 would pass in
            // World1.
            int minCount = 20;
            if (field.FieldType == FieldType.World2)
            {
                minCount = 40;
            }
            if (ObjectBlackCount < minCount)
            {
                LanHelp.Show(field.FieldType.ToString() + ": Must add at least " + minCount + " Black objects!", field.FieldType.ToString() + ": 至少添加" + minCount + "个黑色宝石!");
                return false;
            }
            if (ObjectGreenCount < minCount)
            {
                LanHelp.Show(field.FieldType.ToString() + ": Must add at least " + minCount + " Green objects!", field.FieldType.ToString() + ": 至少添加" + minCount + "个青色宝石!");
                return false;
            }
            if (ObjectRedCount < minCount)
            {
                LanHelp.Show(field.FieldType.ToString() + ": Must add at least " + minCount + " Red objects!", field.FieldType.ToString() + ": 至少添加" + minCount + "个红色宝石!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the whole design after checking the worlds; failed checks only warn, and the user
        /// can still pick a file. It writes Field.FD, regenerates both worlds' Obstacle.bmp, prunes
        /// the Design folders, then archives the server folder into the chosen file.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.AddExtension = true;
                // World2 is checked only when World1 passes, so at most one world's messages
                // appear per save.
                if (CheckField(_VE.World1))
                {
                    if (!CheckField(_VE.World2))
                    {
                        LanHelp.Show("Field design is not completed, you can only save as a draft!", "场地设计没完成，保存为草稿？");
                    }
                }
                else
                {
                    LanHelp.Show("Field design is not completed, you can only save as a draft!", "场地设计没完成，保存为草稿？");
                }
                Field.bCompleted = true;
                dlg.Filter = "\"CoSpace Rescue Field(*.CSF)|*.CSF|Map File(*.map)|*.map";
                dlg.DefaultExt = "Design.CSF";
                dlg.RestoreDirectory = true;
                // The server folder is used as a prefix without adding a separator, as in
                // GetFieldDir, so it must end in one.
                string SourceFilePath = CSF.Get(CSFolder.Server);
                if (SourceFilePath != null)
                {
                    dlg.InitialDirectory = SourceFilePath;
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Directory.CreateDirectory(SourceFilePath + "Design");
                    // Design\Field.FD holds the serialized VirtualEnv; bt_Load_Click reads the
                    // same path back.
                    global::BRASAREL.Archive.Save_XMLObj(_VE, typeof(VirtualEnv), SourceFilePath + "Design\\Field.FD");
                    ObjToBMP otpm = new ObjToBMP();
                    // Obstacle pictures for both worlds are regenerated from _VE and the entity
                    // files on every save.
                    otpm.SaveObstacleBMP(GetEntityDir(), _VE, GetFieldDir(FieldType.World1) + "Obstacle.bmp", GetFieldDir(FieldType.World2) + "Obstacle.bmp");
                    FolderCleaner.KeepOnlyBmp(Path.Combine(SourceFilePath, "Design\\FieldA\\"));
                    FolderCleaner.KeepOnlyBmp(Path.Combine(SourceFilePath, "Design\\FieldB\\"));
                    // Lists the files each library entry refers to (ObjFile and DespFile), which
                    // are passed to FolderCleaner.CleanFolder for the Entity folder.
                    List<string> FileNeedtoKeep = new List<string>();
                    List<string> FileNeedtoKeep2 = new List<string>();
                    foreach (EnvObjDesp desp in _VE.EnvObjLib)
                    {
                        FileNeedtoKeep.Add(Path.Combine(GetEntityDir(), desp.ObjFile));
                        FileNeedtoKeep2.Add(Path.Combine(GetEntityDir(), desp.DespFile));
                    }
                    FolderCleaner.CleanFolder(GetEntityDir(), FileNeedtoKeep, FileNeedtoKeep2);
                    global::CS.Archive.Archive.SaveFolder(SourceFilePath, dlg.FileName);
                }
            }
            catch
            {
                // Any exception ends the save with one generic message, possibly after some files
                // were already written.
                LanHelp.Show("Failed to save!", "保存 失败!");
            }
        }

        /// <summary>
        /// Collects orphaned placements from both worlds first and removes them afterwards, because
        /// a List cannot be changed while it is being enumerated.
        /// </summary>
        private void CheckConsistence()
        {
            List<FieldObject> removedObjs = new List<FieldObject>();
            foreach (FieldObject fobj in _VE.World1.FieldObjects)
            {
                if (fobj.ObjType == FieldObjectType.Env_Entity && _VE.GetObj(fobj.ObjID) == null)
                {
                    removedObjs.Add(fobj);
                }
            }
            foreach (FieldObject fobj2 in _VE.World2.FieldObjects)
            {
                if (fobj2.ObjType == FieldObjectType.Env_Entity && _VE.GetObj(fobj2.ObjID) == null)
                {
                    removedObjs.Add(fobj2);
                }
            }
            _VE.World1.FieldObjects.RemoveAll(removedObjs.Contains);
            _VE.World2.FieldObjects.RemoveAll(removedObjs.Contains);
        }

        /// <summary>
        /// Loads a design archive. It unpacks into the server folder, deserializes Field.FD into a
        /// new _VE, drops orphaned entity placements, then shows World1 and rebuilds the entity
        /// button.
        /// </summary>
        private void bt_Load_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                string SourceFilePath = CSF.Get(CSFolder.Server);
                if (SourceFilePath != null)
                {
                    openFileDialog.InitialDirectory = SourceFilePath;
                }
                openFileDialog.Filter = "CoSpace Rescue Field(*.CSF)|*.CSF|Map File(*.map)|*.map";
                openFileDialog.DefaultExt = "Design.CSF";
                openFileDialog.RestoreDirectory = true;
                openFileDialog.FilterIndex = 1;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                    // The extension test ignores case, so .map in any casing takes the map path;
                    // any other chosen file is treated as a CSF archive.
                    if (fileInfo.Extension.Equals(".Map", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string CSMap = global::BRASAREL.Archive.GetMap();
                        global::BRASAREL.Archive.UnZipFolder(openFileDialog.FileName, SourceFilePath + "Design\\", CSMap);
                    }
                    else
                    {
                        global::CS.Archive.Archive.LoadFolder(SourceFilePath, openFileDialog.FileName);
                    }
                    // Both archive kinds hold the design folder (Field.FD at their root, as the
                    // Rescue program reads a map) and unpack into the server folder's Design
                    // folder. The design is then read back from Design\Field.FD there, replacing
                    // both worlds at once.
                    _VE = (VirtualEnv)global::BRASAREL.Archive.Load_XMLObj(SourceFilePath + "Design\\Field.FD", typeof(VirtualEnv));
                    // Removes Env_Entity placements whose ObjID no longer resolves in the loaded
                    // library.
                    CheckConsistence();
                    // Set explicitly because SelectedIndexChanged fires only when the index
                    // changes. If World1 was already shown, the handler would not run and Field
                    // would still point into the old _VE.
                    Field = _VE.World1;
                    tSCB_FieldType.SelectedIndex = 0;
                    pB_Field.Invalidate();
                    UpdateTSSB_Object3();
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown in both languages.
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// After confirmation, clears only the shown world's objects and the background image.
        /// </summary>
        private void bt_NewField_Click(object sender, EventArgs e)
        {
            if (LanHelp.Show("New Field?", "新场地", RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Field.FieldObjects.Clear();
                pB_Field.Invalidate();
                Cur_FOBJ = null;
                pB_Field.BackgroundImage = null;
            }
        }

        private void bt_Help_Click(object sender, EventArgs e)
        {
            new Process
            {
                StartInfo = 
                {
                    FileName = CoSpaceDesignDirectory + "FieldDesign.chm"
                }
            }.Start();
        }

        /// <summary>
        /// Closing goes through FieldDesignForm_FormClosing, which asks for confirmation.
        /// </summary>
        private void bt_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Arrow keys nudge Cur_FOBJ by one pixel's worth of field units, and a move CanPlaced
        /// refuses is undone. Returning true marks every command key as handled, with or without a
        /// selection, so those keys are not passed on to the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Cur_FOBJ == null)
            {
                return true;
            }
            // Records the nudge so the next mouse move or click ends the selection.
            bKeyPressed = true;
            MousePosBeforePress = Cursor.Position;
            // One pixel in field units: World1 at the designer size moves 2.4/938 ≈ 0.00256
            // horizontally and 1.8/651 ≈ 0.00276 vertically. Left adds to CX because CX is stored
            // negated.
            float XXX = field_w / pic_w;
            float YYY = field_h / pic_h;
            if (keyData == Keys.Left)
            {
                Cur_FOBJ.CX += XXX;
            }
            if (keyData == Keys.Right)
            {
                Cur_FOBJ.CX -= XXX;
            }
            if (keyData == Keys.Up)
            {
                Cur_FOBJ.CY += YYY;
            }
            if (keyData == Keys.Down)
            {
                Cur_FOBJ.CY -= YYY;
            }
            if (!CanPlaced(Cur_FOBJ))
            {
                if (keyData == Keys.Left)
                {
                    Cur_FOBJ.CX -= XXX;
                }
                if (keyData == Keys.Right)
                {
                    Cur_FOBJ.CX += XXX;
                }
                if (keyData == Keys.Up)
                {
                    Cur_FOBJ.CY -= YYY;
                }
                if (keyData == Keys.Down)
                {
                    Cur_FOBJ.CY += YYY;
                }
                return true;
            }
            // Shows the stored CX/CY ×100, truncated toward zero.
            tSTB_Coordinate.Text = ((int)(Cur_FOBJ.CX * 100f)).ToString() + "," + ((int)(Cur_FOBJ.CY * 100f)).ToString();
            pB_Field.Invalidate();
            return true;
        }

        /// <summary>
        /// Releasing the left button outside the picture box deletes the selection from the shown
        /// world, or discards it if it was still pending.
        /// </summary>
        private void pB_Field_MouseUp(object sender, MouseEventArgs e)
        {
            Point Location = new Point(e.X, e.Y);
            Rectangle plenRect = new Rectangle(0, 0, pB_Field.Width, pB_Field.Height);
            if (!plenRect.Contains(Location) && Cur_FOBJ != null && e.Button == MouseButtons.Left)
            {
                Field.FieldObjects.Remove(Cur_FOBJ);
                Cur_FOBJ = null;
                pB_Field.Invalidate();
                Cursor = Cursors.Arrow;
            }
        }

        private void tSB_ObjSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts any chosen image behind the field for this session only; nothing is copied into the
        /// Design folder.
        /// </summary>
        private void bt_BG_Pic_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open Background Picture";
            openFileDialog.Filter = "PNG File(*.png)|*.png|All File(*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap BG = new Bitmap(openFileDialog.FileName);
                pB_Field.BackgroundImage = BG;
            }
        }

        private void tSB_ObjectConfig_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the shown world's objects like bt_NewField_Click, but keeps the background image.
        /// </summary>
        private void tSB_NewField_Click(object sender, EventArgs e)
        {
            if (LanHelp.Show("Clear Objects?", "删除所有物体？", RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Field.FieldObjects.Clear();
                pB_Field.Invalidate();
                Cur_FOBJ = null;
            }
        }

        /// <summary>
        /// The dialog receives Field by reference; after OK the world's Background.bmp is reloaded.
        /// </summary>
        private void tSB_Field_Config_Click(object sender, EventArgs e)
        {
            FieldConfigurationForm fcf = new FieldConfigurationForm(ref Field);
            if (fcf.ShowDialog() == DialogResult.OK)
            {
                pB_Field_Update();
            }
        }

        /// <summary>
        /// Reloads the shown world's background only if the file exists; otherwise the current
        /// image stays.
        /// </summary>
        private void pB_Field_Update()
        {
            string FieldDir = GetFieldDir();
            if (File.Exists(FieldDir + "Background.bmp"))
            {
                pB_Field.BackgroundImage = LoadBitmapUnlocked(FieldDir + "Background.bmp");
            }
            pB_Field.Invalidate();
        }

        private void tSCB_FieldType_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The library dialog edits _VE by reference; the entity button is rebuilt afterwards to
        /// match.
        /// </summary>
        private void tSB_TObjects_Click(object sender, EventArgs e)
        {
            ObjectLib objectLib = new ObjectLib(ref _VE);
            objectLib.ShowDialog();
            UpdateTSSB_Object3();
        }

        private string GetEntityDir()
        {
            return CSF.Get(CSFolder.Server) + "Design\\Entity\\";
        }

        /// <summary>
        /// Rebuilds the entity split button with one item per library entry, tagged with its
        /// EnvObjDesp, and a fresh preview cache after disposing the old bitmaps. Picking the first
        /// item through the drop-down handler also sets the button's icon; an empty library leaves
        /// the button without items.
        /// </summary>
        private void UpdateTSSB_Object3()
        {
            toolSSB_Object3.DropDownItems.Clear();
            foreach (FileImage Image in ObjDespImages)
            {
                if (Image.bmp != null)
                {
                    Image.bmp.Dispose();
                }
            }
            ObjDespImages.Clear();
            foreach (EnvObjDesp desp in _VE.EnvObjLib)
            {
                toolSSB_Object3.DropDownItems.Add(desp.ObjFile).Tag = desp;
                ObjDespImages.Add(new FileImage(GetEntityDir() + desp.DespFile));
            }
            if (toolSSB_Object3.DropDownItems.Count > 0)
            {
                toolSSB_Object3_DropDownItemClicked(toolSSB_Object3, new ToolStripItemClickedEventArgs(toolSSB_Object3.DropDownItems[0]));
            }
        }

        /// <summary>
        /// Starts placing the default library entity at level 5 with the library's size, ID and
        /// background flag, rotated 15 degrees per step of the rotation combo (index 3 gives 45).
        /// Does nothing while the library is empty.
        /// </summary>
        private void toolSSB_Object3_ButtonClick(object sender, EventArgs e)
        {
            if (toolSSB_Object3.DropDownItems == null || toolSSB_Object3.DropDownItems.Count == 0)
            {
                return;
            }
            if (toolSSB_Object3.DefaultItem == null)
            {
                toolSSB_Object3.DefaultItem = toolSSB_Robot.DropDownItems[0];
            }
            EnvObjDesp desp = (EnvObjDesp)toolSSB_Object3.DefaultItem.Tag;
            AddFOBJ(FieldObjectType.Env_Entity, FourDirection.Degree0, 5, desp.width, desp.height, desp.MyID);
            if (tSCB_Obj_Rotation.SelectedIndex > 0)
            {
                Cur_FOBJ.Rot = tSCB_Obj_Rotation.SelectedIndex * 15;
            }
            else
            {
                Cur_FOBJ.Rot = 0f;
            }
            Cur_FOBJ.bBackgroundObj = desp.bBackgroundObj;
            pB_Field.Invalidate();
        }

        /// <summary>
        /// Sets the default item and label as the robot button does, and uses the entry's preview
        /// from the Entity folder as the icon. That Bitmap is loaded directly, so its file stays
        /// open while the icon is in use.
        /// </summary>
        private void toolSSB_Object3_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ((ToolStripSplitButton)sender).DefaultItem = e.ClickedItem;
            ((ToolStripSplitButton)sender).Text = e.ClickedItem.Text;
            toolSSB_Object3.Image = new Bitmap(Path.GetFullPath(GetEntityDir() + ((EnvObjDesp)e.ClickedItem.Tag).DespFile));
        }

        /// <summary>
        /// Turns a selected or pending robot or teleport to the new direction at once. Other
        /// objects keep theirs; reset points take the direction only when created.
        /// </summary>
        private void tSCB_RstPointRobot_Direction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Cur_FOBJ != null && (Cur_FOBJ.ObjType == FieldObjectType.Robot_RedA || Cur_FOBJ.ObjType == FieldObjectType.Robot_BlueA || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Blue1 || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Blue2 || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Blue3 || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Red1 || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Red2 || Cur_FOBJ.ObjType == FieldObjectType.Teleport_Red3))
            {
                Cur_FOBJ.Direction = (FourDirection)tSCB_RstPointRobot_Direction.SelectedIndex;
            }
            pB_Field.Invalidate();
        }

        /// <summary>
        /// Bounding box of rect rotated by angle about its centre, keeping the same centre. ZoomX
        /// is the diagonal, and the two corner angles give the widest horizontal and vertical
        /// extents. For 100×50 at 90 degrees, the diagonal is 111.8 and atan(0.5) ≈ 26.6 degrees,
        /// giving 50×100. A 100×100 square at 45 degrees becomes 141×141.
        /// </summary>
        private Rectangle RotateRect(Rectangle rect, float angle)
        {
            double ZoomX = Math.Sqrt((double)rect.Width * (double)rect.Width + (double)rect.Height * (double)rect.Height);
            double CosAngle1 = Math.Atan((double)rect.Height / (double)rect.Width) + (double)angle * Math.PI / 180.0;
            double CosAngle2 = Math.Atan((double)rect.Height / (double)rect.Width) - (double)angle * Math.PI / 180.0;
            double CosX1 = Math.Abs(ZoomX * Math.Cos(CosAngle1));
            double CosX2 = Math.Abs(ZoomX * Math.Cos(CosAngle2));
            double SinY1 = Math.Abs(ZoomX * Math.Sin(CosAngle1));
            double SinY2 = Math.Abs(ZoomX * Math.Sin(CosAngle2));
            int NewWidth = (int)(((CosX1 > CosX2) ? CosX1 : CosX2) + 0.5);
            int NewHeight = (int)(((SinY1 > SinY2) ? SinY1 : SinY2) + 0.5);
            // The halves use integer division, so an odd difference shifts the box by up to one
            // pixel.
            return new Rectangle(rect.Left + rect.Width / 2 - NewWidth / 2, rect.Top + rect.Height / 2 - NewHeight / 2, NewWidth, NewHeight);
        }

        /// <summary>
        /// Returns a new 24-bit bitmap, sized to the rotated bounds as in RotateRect, holding image
        /// rotated by angle about its centre. The source image is disposed, and null in gives null
        /// out.
        /// </summary>
        private Bitmap RotateImage(Image image, float angle)
        {
            if (image == null)
            {
                return null;
            }
            double ZoomX = Math.Sqrt((double)image.Width * (double)image.Width + (double)image.Height * (double)image.Height);
            double CosAngle1 = Math.Atan((double)image.Height / (double)image.Width) + (double)angle * Math.PI / 180.0;
            double CosAngle2 = Math.Atan((double)image.Height / (double)image.Width) - (double)angle * Math.PI / 180.0;
            double CosX1 = Math.Abs(ZoomX * Math.Cos(CosAngle1));
            double CosX2 = Math.Abs(ZoomX * Math.Cos(CosAngle2));
            double SinY1 = Math.Abs(ZoomX * Math.Sin(CosAngle1));
            double SinY2 = Math.Abs(ZoomX * Math.Sin(CosAngle2));
            int NewWidth = (int)(((CosX1 > CosX2) ? CosX1 : CosX2) + 0.5);
            int NewHeight = (int)(((SinY1 > SinY2) ? SinY1 : SinY2) + 0.5);
            PointF originP = new PointF((float)NewWidth / 2f, (float)NewHeight / 2f);
            Bitmap dest = new Bitmap(NewWidth, NewHeight, PixelFormat.Format24bppRgb);
            dest.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            Graphics g = Graphics.FromImage(dest);
            // Translate, rotate, translate back: the rotation pivots on the new bitmap's centre,
            // and the source is drawn centred in it.
            g.TranslateTransform(originP.X, originP.Y);
            g.RotateTransform(angle);
            g.TranslateTransform(0f - originP.X, 0f - originP.Y);
            g.DrawImage(image, new PointF((float)((NewWidth - image.Width) / 2), (float)((NewHeight - image.Height) / 2)));
            // The caller's image is unusable after this call.
            image.Dispose();
            g.Dispose();
            return dest;
        }

        /// <summary>
        /// Applies the new rotation at once to a pending or selected entity, in the same 15-degree
        /// steps as toolSSB_Object3_ButtonClick.
        /// </summary>
        private void tSCB_Obj_Rotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Cur_FOBJ != null && Cur_FOBJ.ObjType == FieldObjectType.Env_Entity)
            {
                if (tSCB_Obj_Rotation.SelectedIndex > 0)
                {
                    Cur_FOBJ.Rot = tSCB_Obj_Rotation.SelectedIndex * 15;
                }
                else
                {
                    Cur_FOBJ.Rot = 0f;
                }
            }
            pB_Field.Invalidate();
        }

        /// <summary>
        /// Starts a red cluster. Object_Red6 only marks the placement and becomes Object_Red when
        /// pB_Field_MouseClick adds it.
        /// </summary>
        private void tSB_Red6_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Red6, FourDirection.Degree0, 4, 0.06f, 0.06f);
        }

        private void tSB_Green6_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Green6, FourDirection.Degree0, 4, 0.05f, 0.05f);
        }

        private void tSB_Black6_Click(object sender, EventArgs e)
        {
            AddFOBJ(FieldObjectType.Object_Black6, FourDirection.Degree0, 4, 0.04f, 0.04f);
        }

        /// <summary>
        /// Every close, whether from the Exit button or the window frame, asks first; answering No
        /// cancels it.
        /// </summary>
        private void FieldDesignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Quit without Saving Map?", "QUIT", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer-created components, which include the context menu and tooltip.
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
        /// Designer layout. The order of toolSSB_Robot's items fixes the indices the robot handlers
        /// test, and the direction combo's order fixes the FourDirection cast. The rotation combo's
        /// index times 15 is the entity rotation, and the picture box carries the UnSelect/Delete
        /// context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CS.Rescue.Map.FieldDesignForm));
            this.contextMenu_Func = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tSCB_FieldType = new System.Windows.Forms.ToolStripComboBox();
            this.tSCB_RstPointRobot_Direction = new System.Windows.Forms.ToolStripComboBox();
            this.tSTB_Coordinate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip_AllObjects = new System.Windows.Forms.ToolStrip();
            this.tSB_NewField = new System.Windows.Forms.ToolStripButton();
            this.tSB_Field_Config = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSB_Red6 = new System.Windows.Forms.ToolStripButton();
            this.tSB_Green6 = new System.Windows.Forms.ToolStripButton();
            this.tSB_Black6 = new System.Windows.Forms.ToolStripButton();
            this.tSB_ObjectRed = new System.Windows.Forms.ToolStripButton();
            this.tSB_GreenObject = new System.Windows.Forms.ToolStripButton();
            this.tSB_ObjectBlack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.tSB_ResetPoint = new System.Windows.Forms.ToolStripButton();
            this.toolSSB_Robot = new System.Windows.Forms.ToolStripSplitButton();
            this.BlueA_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedA_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teleportBlue1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teleportBlue2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teleportBlue3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.telportRed1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teleportRed2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teleportRed3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSSB_Object3 = new System.Windows.Forms.ToolStripSplitButton();
            this.tSCB_Obj_Rotation = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tSB_TObjects = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tSB_ObjectConfig = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Load = new System.Windows.Forms.Button();
            this.pB_Field = new System.Windows.Forms.PictureBox();
            this.contextMenu_Func.SuspendLayout();
            this.toolStrip_AllObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Field)).BeginInit();
            this.SuspendLayout();
            // contextMenu_Func
            this.contextMenu_Func.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenu_Func.Name = "contextMenu_Func";
            this.contextMenu_Func.Size = new System.Drawing.Size(121, 48);
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem1.Text = "UnSelect";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem2.Text = "Delete";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // tSCB_FieldType
            this.tSCB_FieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCB_FieldType.Items.AddRange(new object[] {
            "World1",
            "World2"});
            this.tSCB_FieldType.Name = "tSCB_FieldType";
            this.tSCB_FieldType.Size = new System.Drawing.Size(75, 39);
            this.tSCB_FieldType.ToolTipText = "Select World";
            this.tSCB_FieldType.SelectedIndexChanged += new System.EventHandler(this.tSCB_FieldType_SelectedIndexChanged);
            this.tSCB_FieldType.Click += new System.EventHandler(this.tSCB_FieldType_Click);
            // tSCB_RstPointRobot_Direction
            this.tSCB_RstPointRobot_Direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCB_RstPointRobot_Direction.Items.AddRange(new object[] {
            "Top",
            "Left",
            "Bottom",
            "Right"});
            this.tSCB_RstPointRobot_Direction.Name = "tSCB_RstPointRobot_Direction";
            this.tSCB_RstPointRobot_Direction.Size = new System.Drawing.Size(75, 39);
            this.tSCB_RstPointRobot_Direction.SelectedIndexChanged += new System.EventHandler(this.tSCB_RstPointRobot_Direction_SelectedIndexChanged);
            // tSTB_Coordinate
            this.tSTB_Coordinate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tSTB_Coordinate.Name = "tSTB_Coordinate";
            this.tSTB_Coordinate.ReadOnly = true;
            this.tSTB_Coordinate.Size = new System.Drawing.Size(60, 39);
            this.tSTB_Coordinate.Text = "900,900";
            this.tSTB_Coordinate.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // toolStrip_AllObjects
            this.toolStrip_AllObjects.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_AllObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSCB_FieldType,
            this.tSB_NewField,
            this.tSB_Field_Config,
            this.toolStripSeparator19,
            this.toolStripSeparator1,
            this.toolStripSeparator3,
            this.tSB_Red6,
            this.tSB_Green6,
            this.tSB_Black6,
            this.tSB_ObjectRed,
            this.tSB_GreenObject,
            this.tSB_ObjectBlack,
            this.toolStripSeparator31,
            this.toolStripSeparator2,
            this.toolStripSeparator30,
            this.tSB_ResetPoint,
            this.toolSSB_Robot,
            this.tSCB_RstPointRobot_Direction,
            this.toolStripSeparator8,
            this.toolStripSeparator10,
            this.toolStripSeparator4,
            this.toolSSB_Object3,
            this.tSCB_Obj_Rotation,
            this.toolStripSeparator6,
            this.tSB_TObjects,
            this.toolStripSeparator9,
            this.toolStripSeparator7,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.tSTB_Coordinate,
            this.tSB_ObjectConfig});
            this.toolStrip_AllObjects.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_AllObjects.Name = "toolStrip_AllObjects";
            this.toolStrip_AllObjects.Size = new System.Drawing.Size(1014, 39);
            this.toolStrip_AllObjects.TabIndex = 2;
            this.toolStrip_AllObjects.Text = "toolStrip1";
            // tSB_NewField
            this.tSB_NewField.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_NewField.Image = global::CS.Rescue.Map.Properties.Resources.NewWorld;
            this.tSB_NewField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_NewField.Name = "tSB_NewField";
            this.tSB_NewField.Size = new System.Drawing.Size(36, 36);
            this.tSB_NewField.Text = "toolStripButton2";
            this.tSB_NewField.ToolTipText = "New World";
            this.tSB_NewField.Click += new System.EventHandler(this.tSB_NewField_Click);
            // tSB_Field_Config
            this.tSB_Field_Config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_Field_Config.Image = global::CS.Rescue.Map.Properties.Resources.Setting;
            this.tSB_Field_Config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_Field_Config.Name = "tSB_Field_Config";
            this.tSB_Field_Config.Size = new System.Drawing.Size(36, 36);
            this.tSB_Field_Config.Text = "toolStripButton1";
            this.tSB_Field_Config.ToolTipText = "Config Pictures";
            this.tSB_Field_Config.Click += new System.EventHandler(this.tSB_Field_Config_Click);
            // toolStripSeparator19
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator3
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // tSB_Red6
            this.tSB_Red6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_Red6.Image = global::CS.Rescue.Map.Properties.Resources.Object_Red6;
            this.tSB_Red6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_Red6.Name = "tSB_Red6";
            this.tSB_Red6.Size = new System.Drawing.Size(36, 36);
            this.tSB_Red6.Text = "toolStripButton2";
            this.tSB_Red6.Click += new System.EventHandler(this.tSB_Red6_Click);
            // tSB_Green6
            this.tSB_Green6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_Green6.Image = global::CS.Rescue.Map.Properties.Resources.Object_Green6;
            this.tSB_Green6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_Green6.Name = "tSB_Green6";
            this.tSB_Green6.Size = new System.Drawing.Size(36, 36);
            this.tSB_Green6.Text = "toolStripButton3";
            this.tSB_Green6.Click += new System.EventHandler(this.tSB_Green6_Click);
            // tSB_Black6
            this.tSB_Black6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_Black6.Image = global::CS.Rescue.Map.Properties.Resources.Object_Black6;
            this.tSB_Black6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_Black6.Name = "tSB_Black6";
            this.tSB_Black6.Size = new System.Drawing.Size(36, 36);
            this.tSB_Black6.Text = "toolStripButton1";
            this.tSB_Black6.Click += new System.EventHandler(this.tSB_Black6_Click);
            // tSB_ObjectRed
            this.tSB_ObjectRed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_ObjectRed.Image = global::CS.Rescue.Map.Properties.Resources.Object_Red;
            this.tSB_ObjectRed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_ObjectRed.Name = "tSB_ObjectRed";
            this.tSB_ObjectRed.Size = new System.Drawing.Size(36, 36);
            this.tSB_ObjectRed.Text = "Red Object";
            this.tSB_ObjectRed.Click += new System.EventHandler(this.tSB_ObjectRed_Click);
            // tSB_GreenObject
            this.tSB_GreenObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_GreenObject.Image = ((System.Drawing.Image)(resources.GetObject("tSB_GreenObject.Image")));
            this.tSB_GreenObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_GreenObject.Name = "tSB_GreenObject";
            this.tSB_GreenObject.Size = new System.Drawing.Size(36, 36);
            this.tSB_GreenObject.Text = "Green Object";
            this.tSB_GreenObject.Click += new System.EventHandler(this.tSB_GreenObject_Click);
            // tSB_ObjectBlack
            this.tSB_ObjectBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_ObjectBlack.Image = ((System.Drawing.Image)(resources.GetObject("tSB_ObjectBlack.Image")));
            this.tSB_ObjectBlack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_ObjectBlack.Name = "tSB_ObjectBlack";
            this.tSB_ObjectBlack.Size = new System.Drawing.Size(36, 36);
            this.tSB_ObjectBlack.Text = "Black Object";
            this.tSB_ObjectBlack.Click += new System.EventHandler(this.tSB_ObjectBlack_Click);
            // toolStripSeparator31
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator30
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 39);
            // tSB_ResetPoint
            this.tSB_ResetPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_ResetPoint.Image = ((System.Drawing.Image)(resources.GetObject("tSB_ResetPoint.Image")));
            this.tSB_ResetPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_ResetPoint.Name = "tSB_ResetPoint";
            this.tSB_ResetPoint.Size = new System.Drawing.Size(36, 36);
            this.tSB_ResetPoint.Text = "Reset Point";
            this.tSB_ResetPoint.Click += new System.EventHandler(this.tSB_ResetPoint_Click);
            // toolSSB_Robot
            this.toolSSB_Robot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSSB_Robot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BlueA_ToolStripMenuItem,
            this.RedA_ToolStripMenuItem,
            this.teleportBlue1ToolStripMenuItem,
            this.teleportBlue2ToolStripMenuItem,
            this.teleportBlue3ToolStripMenuItem,
            this.telportRed1ToolStripMenuItem,
            this.teleportRed2ToolStripMenuItem,
            this.teleportRed3ToolStripMenuItem});
            this.toolSSB_Robot.Image = global::CS.Rescue.Map.Properties.Resources.Robot_Blue;
            this.toolSSB_Robot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSSB_Robot.Name = "toolSSB_Robot";
            this.toolSSB_Robot.Size = new System.Drawing.Size(48, 36);
            this.toolSSB_Robot.Text = "Virtual Blue";
            this.toolSSB_Robot.ToolTipText = "Select Robot or Teleport Poses";
            this.toolSSB_Robot.ButtonClick += new System.EventHandler(this.toolSSB_Robot_ButtonClick);
            this.toolSSB_Robot.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolSSB_Robot_DropDownItemClicked);
            // BlueA_ToolStripMenuItem
            this.BlueA_ToolStripMenuItem.Name = "BlueA_ToolStripMenuItem";
            this.BlueA_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.BlueA_ToolStripMenuItem.Text = "Blue Robot A";
            // RedA_ToolStripMenuItem
            this.RedA_ToolStripMenuItem.Name = "RedA_ToolStripMenuItem";
            this.RedA_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.RedA_ToolStripMenuItem.Text = "Red Robot A";
            // teleportBlue1ToolStripMenuItem
            this.teleportBlue1ToolStripMenuItem.Name = "teleportBlue1ToolStripMenuItem";
            this.teleportBlue1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.teleportBlue1ToolStripMenuItem.Text = "Teleport Blue 1";
            // teleportBlue2ToolStripMenuItem
            this.teleportBlue2ToolStripMenuItem.Name = "teleportBlue2ToolStripMenuItem";
            this.teleportBlue2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.teleportBlue2ToolStripMenuItem.Text = "Teleport Blue 2";
            // teleportBlue3ToolStripMenuItem
            this.teleportBlue3ToolStripMenuItem.Name = "teleportBlue3ToolStripMenuItem";
            this.teleportBlue3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.teleportBlue3ToolStripMenuItem.Text = "Teleport Blue 3";
            // telportRed1ToolStripMenuItem
            this.telportRed1ToolStripMenuItem.Name = "telportRed1ToolStripMenuItem";
            this.telportRed1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.telportRed1ToolStripMenuItem.Text = "Teleport Red 1";
            // teleportRed2ToolStripMenuItem
            this.teleportRed2ToolStripMenuItem.Name = "teleportRed2ToolStripMenuItem";
            this.teleportRed2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.teleportRed2ToolStripMenuItem.Text = "Teleport Red 2";
            // teleportRed3ToolStripMenuItem
            this.teleportRed3ToolStripMenuItem.Name = "teleportRed3ToolStripMenuItem";
            this.teleportRed3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.teleportRed3ToolStripMenuItem.Text = "Teleport Red 3";
            // toolStripSeparator8
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator10
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator4
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // toolSSB_Object3
            this.toolSSB_Object3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSSB_Object3.Image = ((System.Drawing.Image)(resources.GetObject("toolSSB_Object3.Image")));
            this.toolSSB_Object3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSSB_Object3.Name = "toolSSB_Object3";
            this.toolSSB_Object3.Size = new System.Drawing.Size(48, 36);
            this.toolSSB_Object3.Text = "toolStripSplitButton1";
            this.toolSSB_Object3.ToolTipText = "Select 3D Object";
            this.toolSSB_Object3.ButtonClick += new System.EventHandler(this.toolSSB_Object3_ButtonClick);
            this.toolSSB_Object3.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolSSB_Object3_DropDownItemClicked);
            // tSCB_Obj_Rotation
            this.tSCB_Obj_Rotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCB_Obj_Rotation.Items.AddRange(new object[] {
            "    0 degree",
            "  15 degree",
            "  30 degree",
            "  45 degree",
            "  60 degree",
            "  75 degree",
            "  90 degree",
            "105 degree",
            "120 degree",
            "135 degree",
            "150 degree",
            "175 degree",
            "180 degree",
            "195 degree",
            "210 degree",
            "225 degree",
            "240 degree",
            "255 degree",
            "270 degree",
            "285 degree",
            "300 degree",
            "315 degree",
            "330 degree",
            "345 degree"});
            this.tSCB_Obj_Rotation.Name = "tSCB_Obj_Rotation";
            this.tSCB_Obj_Rotation.Size = new System.Drawing.Size(80, 39);
            this.tSCB_Obj_Rotation.ToolTipText = "Rotation of 3D Object";
            this.tSCB_Obj_Rotation.SelectedIndexChanged += new System.EventHandler(this.tSCB_Obj_Rotation_SelectedIndexChanged);
            // toolStripSeparator6
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // tSB_TObjects
            this.tSB_TObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_TObjects.Image = global::CS.Rescue.Map.Properties.Resources._3D_objects_icon;
            this.tSB_TObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_TObjects.Name = "tSB_TObjects";
            this.tSB_TObjects.Size = new System.Drawing.Size(36, 36);
            this.tSB_TObjects.Text = "toolStripButton3";
            this.tSB_TObjects.ToolTipText = "Manage 3D Objects";
            this.tSB_TObjects.Click += new System.EventHandler(this.tSB_TObjects_Click);
            // toolStripSeparator9
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator7
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // toolStripSeparator5
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // toolStripLabel1
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(50, 36);
            this.toolStripLabel1.Text = "Position";
            // tSB_ObjectConfig
            this.tSB_ObjectConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB_ObjectConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSB_ObjectConfig.Name = "tSB_ObjectConfig";
            this.tSB_ObjectConfig.Size = new System.Drawing.Size(23, 36);
            this.tSB_ObjectConfig.Text = "toolStripButton1";
            this.tSB_ObjectConfig.Click += new System.EventHandler(this.tSB_ObjectConfig_Click);
            // bt_Exit
            this.bt_Exit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Exit.BackgroundImage")));
            this.bt_Exit.Location = new System.Drawing.Point(952, 487);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(55, 51);
            this.bt_Exit.TabIndex = 6;
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.bt_Exit_Click);
            // bt_Save
            this.bt_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Save.BackgroundImage")));
            this.bt_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Save.Location = new System.Drawing.Point(952, 215);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(55, 51);
            this.bt_Save.TabIndex = 5;
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // bt_Load
            this.bt_Load.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Load.BackgroundImage")));
            this.bt_Load.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Load.Location = new System.Drawing.Point(952, 144);
            this.bt_Load.Name = "bt_Load";
            this.bt_Load.Size = new System.Drawing.Size(55, 51);
            this.bt_Load.TabIndex = 4;
            this.bt_Load.UseVisualStyleBackColor = true;
            this.bt_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // pB_Field
            this.pB_Field.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.pB_Field.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pB_Field.ContextMenuStrip = this.contextMenu_Func;
            this.pB_Field.Location = new System.Drawing.Point(-1, 35);
            this.pB_Field.Name = "pB_Field";
            this.pB_Field.Size = new System.Drawing.Size(942, 655);
            this.pB_Field.TabIndex = 3;
            this.pB_Field.TabStop = false;
            this.pB_Field.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_Field_Paint);
            this.pB_Field.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_Field_MouseClick);
            this.pB_Field.MouseEnter += new System.EventHandler(this.pB_Field_MouseEnter);
            this.pB_Field.MouseLeave += new System.EventHandler(this.pB_Field_MouseLeave);
            this.pB_Field.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_Field_MouseMove);
            this.pB_Field.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_Field_MouseUp);
            // FieldDesignForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 689);
            this.Controls.Add(this.bt_Exit);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Load);
            this.Controls.Add(this.pB_Field);
            this.Controls.Add(this.toolStrip_AllObjects);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "FieldDesignForm";
            this.Text = "Field Design";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldDesignForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenu_Func.ResumeLayout(false);
            this.toolStrip_AllObjects.ResumeLayout(false);
            this.toolStrip_AllObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Field)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
