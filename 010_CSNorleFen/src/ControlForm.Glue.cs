using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CS.NorleFen
{
    public partial class ControlForm
    {
        /// <summary>
        /// Controls that move between the normal and the AI test layout (AIP_Update).
        /// </summary>
        List<AI_Control> AIP_Ctrls = new List<AI_Control>();
        /// <summary>
        /// Controls hidden in the AI test layout.
        /// </summary>
        List<Control> AIP_Ctrls_InVisble = new List<Control>();
        /// <summary>
        /// Passes of the device thread (CSDevThread).
        /// </summary>
        static int DevThreadCount = 0;
    }

    /// <summary>
    /// A control with its normal position and its position in the AI test layout.
    /// </summary>
    public class AI_Control
    {
        public Control teldeno;
        public Point Orgin;
        public Point AIP;

        public AI_Control(Control teldeno, Point orgin, Point aip)
        {
            this.teldeno = teldeno;
            this.Orgin = orgin;
            this.AIP = aip;
        }
    }

    /// <summary>
    /// The images of one picture-box button (the PictureBox Tag) and the robot it selects.
    /// </summary>
    public class PicBoxCtrl
    {
        public Bitmap Normal;
        public Bitmap Hover;
        public Bitmap Gray;
        public Bitmap Normal_Selected;
        public Bitmap Disable_Selected;
        public object robot;
        public bool bClicked = false;

        public PicBoxCtrl(Bitmap nm, Bitmap hv, Bitmap gy, object rob, Bitmap nm_sl, Bitmap gy_sl)
        {
            Normal = nm;
            Hover = hv;
            Gray = gy;
            robot = rob;
            Normal_Selected = nm_sl;
            Disable_Selected = gy_sl;
        }
    }

    /// <summary>
    /// One frame of a recorded game (a line of the competition log) for the replay.
    /// </summary>
    public class ReplayRecord
    {
        public float PX, PY, PZ, RX, RY, RZ, Time;
        public int[] IR = new int[9];
        public int[] CS = new int[3];
        public int[] US = new int[3];
        public int Compass, TiltX, TiltY, State, WheelL, WheelR, LED1, LED2;
    }

    /// <summary>
    /// The combo boxes of the control panel.
    /// </summary>
    public class MyComboBox : ComboBox
    {
    }

    /// <summary>
    /// A panel that can take focus and be reached with Tab (the simulator's window sits in it).
    /// </summary>
    public class SelectablePanel : Panel
    {
        public SelectablePanel()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
        }
    }
}
