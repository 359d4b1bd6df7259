/*
 * Declares nested helper types for the form: a parameterless callback delegate, a record pairing a
 * TreeNode with a Copy or Cut choice, and hardware configuration choices. It also declares list
 * items that render key actions and durations as English and Chinese labels through RscSYS.Get,
 * per-state button bitmaps cut out of larger images, and structs pairing controls with indexes.
 * None of the types share state; each class holds only what is set on it or passed to its
 * constructor.
 */
using CS.Base.Doc;
using System.Drawing;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RED_StateMachine
{
    public partial class RED_StateMachineForm : Form
    {

        public delegate void ControlFormAction_AfterAIFormClose();

        private enum CopyMethod
        {
            Copy,
            Cut
        }

        /// <summary>
        /// Groups a TreeNode with a CopyMethod, its tree level, a GameID, a flag for taking sub
        /// items along and a second SelectedNode. The constructor sets nothing, so every field
        /// starts at its default until the caller fills it.
        /// </summary>
        private class CopyItemClass
        {
            public RED_StateMachineForm.CopyMethod Method;

            public TreeNode Node;

            public int TreeLevel;

            public int GameID;

            public bool bCopySubItems;

            public TreeNode SelectedNode;

            public CopyItemClass()
            {
            }
        }

        /// <summary>
        /// Members take the values 0 to 7 in declaration order, so reordering or inserting one
        /// changes what any int cast to or from this enum means.
        /// </summary>
        private enum HardwareConfigType
        {
            CoSpaceRescue_ARICC,
            Two_JM_Four_SM_ARICC,
            Four_VEX_Four_SM_ARICC,
            Four_JM_ARICC,
            CoSpaceRescue_LEGO,
            Two_JM_LEGO,
            Four_Servo_LEGO,
            Four_VEX_LEGO
        }

        private class KeyActionItem
        {

            public DRANEBEX.AI.TribotKeyAction keyAct;

            /// <summary>
            /// Compares keyAct against each listed action in turn and returns the pair of English
            /// and Chinese texts passed to RscSYS.Get. An action that isn't listed falls back to
            /// its enum member name, so a new TribotKeyAction still displays as text.
            /// </summary>
            public override string ToString()
            {
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.Deposit_1)
                {
                    return RscSYS.Get("Deposit-1", "卸载-1");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.Deposit_2)
                {
                    return RscSYS.Get("Deposit-2", "卸载-2");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.FindObject)
                {
                    return RscSYS.Get("FindObject", "发现宝石");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.Teleport_1)
                {
                    return RscSYS.Get("Teleport-1", "穿越-1");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.Teleport_2)
                {
                    return RscSYS.Get("Teleport-2", "穿越-2");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.Teleport_3)
                {
                    return RscSYS.Get("Teleport-3", "穿越-3");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo0deg)
                {
                    return RscSYS.Get("Turn to 0deg", "转到 0度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo180deg)
                {
                    return RscSYS.Get("Turn to 180deg", "转到 180度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo270deg)
                {
                    return RscSYS.Get("Turn to 270deg", "转到 270度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo90deg)
                {
                    return RscSYS.Get("Turn to 90deg", "转到 90度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo45deg)
                {
                    return RscSYS.Get("Turn to 45deg", "转到 45度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo135deg)
                {
                    return RscSYS.Get("Turn to 135deg", "转到 135度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo225deg)
                {
                    return RscSYS.Get("Turn to 225deg", "转到 225度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.TurnTo315deg)
                {
                    return RscSYS.Get("Turn to 315deg", "转到 315度");
                }
                if (this.keyAct == DRANEBEX.AI.TribotKeyAction.None)
                {
                    return RscSYS.Get("None", "默认");
                }
                return this.keyAct.ToString();
            }

            /// <summary>
            /// Stores the action only; the label is computed on every ToString call, so it reflects
            /// whatever RscSYS.Get returns at that moment.
            /// </summary>
            public KeyActionItem(DRANEBEX.AI.TribotKeyAction tba)
            {
                this.keyAct = tba;
            }
        }

        private class DurationItem
        {
            /// <summary>
            /// Get-only and set once in the constructor; it holds the raw duration count, while
            /// ToString shows the formatted label.
            /// </summary>
            public int i
            {
                get;
            }

            /// <summary>
            /// Built once in the constructor, so the shown text doesn't change after creation.
            /// </summary>
            private string name;

            public DurationItem(int dur)
            {
                i = dur;
                // Scales the count by 50/1000 to get the seconds shown, then pads the text to two
                // decimals where its length allows. Dur 20 gives "1", padded to "1.00"; dur 30
                // gives "1.5", padded to "1.50"; dur 3 gives "0.15", left unchanged; dur 200 gives
                // "10", which neither rule matches. The label reads like "20 (1.00 s)".
                float num = i * 50f / 1000f;
                // float.ToString uses the current culture, so the decimal separator can differ
                // between machines.
                string text = num.ToString();

                if (text.Length == 1)
                {
                    text += ".00";
                }
                if (text.Length == 3)
                {
                    text += "0";
                }
                name = i.ToString() + " (" + RscSYS.Get(text + " s", text + "秒") + ")";
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// Holds one button's look in up to five states, each a bitmap of the button's size, plus
        /// the button's rectangle and the bSelected and bSelectable flags that callers set.
        /// </summary>
        private class PB_BMP_U
        {
            public Bitmap Normal;

            public Bitmap Hover;

            public Bitmap Selected;

            public Bitmap Disable;

            public Bitmap Disable_Selected;

            public Rectangle pbRect;

            public bool bSelected;

            public bool bSelectable;

            /// <summary>
            /// Records only the rectangle. With a parent panel, the panel's location is added,
            /// giving the button's place in the panel's own container: a button at (10,5) in a
            /// panel at (100,40) gets pbRect at (110,45). A null button leaves every field at its
            /// default.
            /// </summary>
            public PB_BMP_U(Button PB, Panel ParentPanel = null)
            {
                if (PB == null)
                {
                    return;
                }
                if (ParentPanel == null)
                {
                    pbRect = new Rectangle(PB.Location, PB.Size);
                }
                else
                {
                    pbRect = new Rectangle(PB.Location + new Size(ParentPanel.Location), PB.Size);
                }
            }

            /// <summary>
            /// Each non-null source image is read at pbRect and copied 1:1 into a new bitmap of the
            /// button's size, so every source must cover the same area that pbRect is measured in.
            /// A null source leaves that state null; sl and ds_sl may be omitted.
            /// </summary>
            public PB_BMP_U(Button PB, Panel ParentPanel, Bitmap nm, Bitmap hv, Bitmap ds, Bitmap sl = null, Bitmap ds_sl = null)
            {
                if (PB == null)
                {
                    return;
                }
                if (ParentPanel == null)
                {
                    pbRect = new Rectangle(PB.Location, PB.Size);
                }
                else
                {
                    pbRect = new Rectangle(PB.Location + new Size(ParentPanel.Location), PB.Size);
                }
                if (nm != null)
                {
                    if (Normal == null)
                    {
                        Normal = new Bitmap(pbRect.Width, pbRect.Height);
                    }
                    // The Graphics wrapper is disposed right after drawing, while the bitmap it
                    // drew into stays in the field.
                    Graphics graphics = Graphics.FromImage(Normal);
                    graphics.DrawImage(nm, new Rectangle(0, 0, pbRect.Width, pbRect.Height), pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    graphics.Dispose();
                }
                if (hv != null)
                {
                    if (Hover == null)
                    {
                        Hover = new Bitmap(pbRect.Width, pbRect.Height);
                    }
                    Graphics graphics2 = Graphics.FromImage(Hover);
                    graphics2.DrawImage(hv, new Rectangle(0, 0, pbRect.Width, pbRect.Height), pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    graphics2.Dispose();
                }
                if (sl != null)
                {
                    if (Selected == null)
                    {
                        Selected = new Bitmap(pbRect.Width, pbRect.Height);
                    }
                    Graphics graphics3 = Graphics.FromImage(Selected);
                    graphics3.DrawImage(sl, new Rectangle(0, 0, pbRect.Width, pbRect.Height), pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    graphics3.Dispose();
                }
                if (ds != null)
                {
                    if (Disable == null)
                    {
                        Disable = new Bitmap(pbRect.Width, pbRect.Height);
                    }
                    Graphics graphics4 = Graphics.FromImage(Disable);
                    graphics4.DrawImage(ds, new Rectangle(0, 0, pbRect.Width, pbRect.Height), pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    graphics4.Dispose();
                }
                if (ds_sl != null)
                {
                    if (Disable_Selected == null)
                    {
                        Disable_Selected = new Bitmap(pbRect.Width, pbRect.Height);
                    }
                    Graphics graphics5 = Graphics.FromImage(Disable_Selected);
                    graphics5.DrawImage(ds_sl, new Rectangle(0, 0, pbRect.Width, pbRect.Height), pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    graphics5.Dispose();
                }
            }

            /// <summary>
            /// Cuts three states laid side by side in one strip: Normal at (px,py), Hover sw pixels
            /// to the right and Disable 2*sw to the right, each the button's width and height. With
            /// px 0 and sw 80, it reads x 0, 80 and 160. Selected, Disable_Selected and pbRect stay
            /// at their defaults.
            /// </summary>
            public PB_BMP_U(Button bt, int sw, int px, int py, Bitmap bmp)
            {
                if (bt == null || bmp == null)
                {
                    return;
                }
                int width = bt.Width;
                int height = bt.Height;
                if (Normal == null)
                {
                    Normal = new Bitmap(width, height);
                }
                Graphics graphics = Graphics.FromImage(Normal);
                graphics.DrawImage(bmp, new Rectangle(0, 0, width, height), px, py, width, height, GraphicsUnit.Pixel);
                graphics.Dispose();
                if (Hover == null)
                {
                    Hover = new Bitmap(width, height);
                }
                Graphics graphics2 = Graphics.FromImage(Hover);
                graphics2.DrawImage(bmp, new Rectangle(0, 0, width, height), px + sw, py, width, height, GraphicsUnit.Pixel);
                graphics2.Dispose();
                if (Disable == null)
                {
                    Disable = new Bitmap(width, height);
                }
                Graphics graphics3 = Graphics.FromImage(Disable);
                graphics3.DrawImage(bmp, new Rectangle(0, 0, width, height), px + 2 * sw, py, width, height, GraphicsUnit.Pixel);
                graphics3.Dispose();
            }
        }

        /// <summary>
        /// Pairs a form control with an index.
        /// </summary>
        private struct ActuatorControlComponet
        {
            public Control component;

            public int index;
        }

        /// <summary>
        /// Groups three controls with an index and a name for one sensor entry.
        /// </summary>
        private struct SensorControlComponent
        {
            public Control Min_Teldeno;

            public Control Max_Teldeno;

            public Control Disp_Teldeno;

            public int index;

            public string Name;
        }
    }
}
