/*
 * Edits the SM_State list in AI_Manager.AI.States through a WinForms dialog. A list box of states
 * sits beside one min/max editor pair per bound sensor slot, an advanced condition text and an
 * And/Or choice. At construction one of two layouts is built by RscSYS.curPltfm.AppID, controls
 * are rescaled against a hidden reference label, and the push buttons get crops of per-platform
 * sheet images. Load scales to the client size, binds editor pairs to interface pins in sensorCC
 * and lists the states. Selection changes write the editors into pre_Node and load the new state;
 * closing rebuilds AI_Manager.AI.States from the list box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using CS.Base.Doc;
using CBase;
using DRANEBEX.AI;

namespace RED_StateMachine
{
    /// <summary>
    /// Needs RscSYS.curPltfm set before construction, since the constructor reads its AppID.
    /// AI_Manager.AI, with its States, Nodes and MB_Interface, must be set before Load. The form
    /// returns no result: it changes AI_Manager.AI.States and AI_Manager.Sensors in place.
    /// </summary>
    public class StateManagerFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Image set for one push button, stored in that button's Tag. Each bitmap is a
        /// button-sized crop of a full-form sheet image taken at pbRect, so every look of the
        /// button is the sheet's pixels under it. The hover, leave and refresh code choose among
        /// the looks by bSelected and Button.Enabled.
        /// </summary>
        class PB_BMP_U
        {
            /// <summary>
            /// Shown when the button is enabled and not selected: at start and on mouse leave. A
            /// look whose sheet was not given stays null, and assigning null as BackgroundImage
            /// leaves the button showing only its BackColor.
            /// </summary>
            public Bitmap Normal;
            /// <summary>
            /// Shown while the mouse rests on an enabled, unselected button; MouseHover fires only
            /// after the pointer has stayed still for a moment, not on entry.
            /// </summary>
            public Bitmap Hover;
            /// <summary>
            /// Replaces both Normal and Hover for a selected, enabled button.
            /// </summary>
            public Bitmap Selected;
            /// <summary>
            /// Shown for a disabled, unselected button whether or not the mouse is over it.
            /// </summary>
            public Bitmap Disable;
            /// <summary>
            /// Shown for a disabled, selected button; stays null for buttons set up through
            /// PB_Init_One, which passes null for its sheet.
            /// </summary>
            public Bitmap Disable_Selected;

            /// <summary>
            /// Button bounds in form client coordinates, used both as the crop size and as the
            /// source rectangle in each sheet. For bt_ADD at (81,115), 32x32, with no panel and a
            /// rescale factor of 1, it is {X=81, Y=115, W=32, H=32}.
            /// </summary>
            public Rectangle pbRect;
            /// <summary>
            /// Picks the Selected/Disable_Selected pair over the Normal/Hover/Disable looks; starts
            /// false.
            /// </summary>
            public bool bSelected;
            /// <summary>
            /// Set by PB_Init_One from its bSelectable argument.
            /// </summary>
            public bool bSelectable;

            /// <summary>
            /// Records pbRect only and leaves every bitmap null; a null button returns at once and
            /// leaves pbRect empty.
            /// </summary>
            public PB_BMP_U(Button PB, Panel ParentPanel = null)
            {
                if (PB == null)
                    return;

                // A button's location is relative to its parent, so the panel's location is added
                // to reach form coordinates: a button at (10,5) in a panel at (300,40) gives
                // (310,45).
                if (ParentPanel == null)
                    pbRect = new Rectangle(PB.Location, PB.Size);
                else
                    pbRect = new Rectangle(PB.Location + new Size(ParentPanel.Location), PB.Size);
            }

            /// <summary>
            /// Crops each non-null sheet at pbRect into a new button-sized bitmap. The sheets must
            /// share the form client's pixel layout, because the crop rectangle comes from the
            /// button's form position; a sheet laid out differently yields the wrong area. sl and
            /// ds_sl may be omitted, which leaves Selected and Disable_Selected null.
            /// </summary>
            public PB_BMP_U(Button PB, Panel ParentPanel, Bitmap nm, Bitmap hv, Bitmap ds, Bitmap sl = null, Bitmap ds_sl = null)
            {
                // With a null button no crop is made, so every look stays null.
                if (PB == null)
                    return;

                if (ParentPanel == null)
                    pbRect = new Rectangle(PB.Location, PB.Size);
                else
                    pbRect = new Rectangle(PB.Location + new Size(ParentPanel.Location), PB.Size);

                // DrawImage copies source pixels pbRect onto destination (0,0,W,H) with
                // GraphicsUnit.Pixel. Both rectangles are the same size, so the copy is 1:1: the
                // 32x32 area at (81,115) of the sheet becomes the whole 32x32 bitmap.
                if (nm != null)
                {
                    if (Normal == null)
                        Normal = new Bitmap(pbRect.Width, pbRect.Height);
                    // Each Graphics is disposed right after its single draw, releasing the drawing
                    // surface before the next crop.
                    Graphics g = Graphics.FromImage(Normal);
                    g.DrawImage(nm, new Rectangle(0, 0, pbRect.Width, pbRect.Height),
                        pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                // Hover crop, built the same way from the hv sheet.
                if (hv != null)
                {
                    if (Hover == null)
                        Hover = new Bitmap(pbRect.Width, pbRect.Height);
                    Graphics g = Graphics.FromImage(Hover);
                    g.DrawImage(hv, new Rectangle(0, 0, pbRect.Width, pbRect.Height),
                        pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                // Selected crop from sl; PB_Init never passes sl to PB_Init_One, so this block is
                // skipped for the four buttons it sets up.
                if (sl != null)
                {
                    if (Selected == null)
                        Selected = new Bitmap(pbRect.Width, pbRect.Height);
                    Graphics g = Graphics.FromImage(Selected);
                    g.DrawImage(sl, new Rectangle(0, 0, pbRect.Width, pbRect.Height),
                        pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                // Disable crop from ds; PB_Init passes its Disable.bmp sheet here.
                if (ds != null)
                {
                    if (Disable == null)
                        Disable = new Bitmap(pbRect.Width, pbRect.Height);
                    Graphics g = Graphics.FromImage(Disable);
                    g.DrawImage(ds, new Rectangle(0, 0, pbRect.Width, pbRect.Height),
                        pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
                // Disable_Selected crop, reached only when a caller passes ds_sl.
                if (ds_sl != null)
                {
                    if (Disable_Selected == null)
                        Disable_Selected = new Bitmap(pbRect.Width, pbRect.Height);
                    Graphics g = Graphics.FromImage(Disable_Selected);
                    g.DrawImage(ds_sl, new Rectangle(0, 0, pbRect.Width, pbRect.Height),
                        pbRect.X, pbRect.Y, pbRect.Width, pbRect.Height, GraphicsUnit.Pixel);
                    g.Dispose();
                }
            }
        };
        /// <summary>
        /// Binds one sensor slot to its pair of editors. index is both the slot number given in
        /// LoadConditionPanel and the index into SM_State.sensors. The runtime type of Min_Teldeno
        /// decides the conversion. NumericUpDown pairs hold the value unchanged; a TextBox pair
        /// holds a decimal number stored in hundredths.
        /// </summary>
        struct SensorControlComponent
        {
            /// <summary>
            /// In every pair LoadConditionPanel builds, both controls have the same type, so only
            /// Min_Teldeno's type is tested and both are cast to it.
            /// </summary>
            public Control Min_Teldeno;
            public Control Max_Teldeno;
            /// <summary>
            /// Set to null for every slot by LoadConditionPanel.
            /// </summary>
            public Control Disp_Teldeno;
            public int index;
            /// <summary>
            /// Pin name copied from ParameterDesp.Name; never null or empty, because
            /// LoadConditionPanel skips unnamed pins.
            /// </summary>
            public string Name;
        }
        /// <summary>
        /// One entry per bound slot, in slot order, rebuilt by LoadConditionPanel. It stays empty
        /// when the pin count check there fails; saving and loading then touch only the advanced
        /// condition and the And/Or choice.
        /// </summary>
        List<SensorControlComponent> sensorCC = new List<SensorControlComponent>();

        /// <summary>
        /// The SM_State whose values the editors currently show, and into which they are written
        /// back on the next selection change. It is null until the first selection and becomes null
        /// again when the selection goes empty; the selection handler treats null as a first
        /// selection.
        /// </summary>
        object pre_Node = null;

        #region 初始化

        /// <summary>
        /// Only layout and looks are set up here; slot binding and the state list wait for Load.
        /// </summary>
        public StateManagerFrm()
        {
            InitializeComponent_Inner();
        }

        /// <summary>
        /// UserInterfaceEditor is System ID=1, and RSC_Editor is System ID=5
        /// </summary>
        private void InitializeComponent_Inner()
        {
            // Both layout methods create the same 38 controls under the same field names and wire
            // the same handlers. They differ in coordinates, in PX/PY visibility and in the form's
            // background image.
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.UserInterfaceEditor
                || RscSYS.curPltfm.AppID == RscSYS.RSCAppID.RSC_Editor)
                InitializeComponent_UNV();
            else
                InitializeComponent_U12_U19();

            // On Space_TSR the four PX/PY editors range 0..2, the same Maximum the layouts give
            // them, so their starting values of 0 and 2 stay valid.
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.Space_TSR)
            {
                NUD_MAX_PX.Maximum = new decimal(2);
                NUD_MIN_PX.Maximum = new decimal(2);
                NUD_MAX_PY.Maximum = new decimal(2);
                NUD_MIN_PY.Maximum = new decimal(2);
            }
            else
            {
                // Maximum is raised before Value is written, because NumericUpDown throws
                // ArgumentOutOfRangeException for a Value above Maximum, and the layout left
                // Maximum at 2. Only the max boxes are moved to 1000; the min boxes keep 0.
                NUD_MAX_PX.Maximum = new decimal(1000);
                NUD_MIN_PX.Maximum = new decimal(1000);
                NUD_MAX_PY.Maximum = new decimal(1000);
                NUD_MIN_PY.Maximum = new decimal(1000);
                NUD_MAX_PX.Value = new decimal(1000);
                NUD_MAX_PY.Value = new decimal(1000);
            }

            // RscSYS.Get receives the English and the Chinese text of each tip.
            toolTip1.SetToolTip(bt_ADD, RscSYS.Get("Add State", "添加状态"));
            toolTip1.SetToolTip(bt_Delete, RscSYS.Get("Delet State", "删除状态"));
            toolTip1.SetToolTip(bt_EXIT, RscSYS.Get("Exit State Editor", "退出状态编辑器"));

            // The box is read-only; its text is checked only when the selection moves away from
            // the state.
            toolTip1.SetToolTip(tb_Adv_State, RscSYS.Get("The condition must be a Boolean(true or false) value.",
                "高级条件必须是一个布尔值(true or false)"));

            // Order matters. Controls are rescaled first, PB_Init then crops each button's look at
            // its rescaled rectangle, and InvalidateAllPBs finally assigns the crops and the
            // platform back colours. Cropping before the rescale would take pixels from the old
            // positions.
            UpdateControlsPositionStart();

            PB_Init();
            InvalidateAllPBs();
        }

        #endregion

        /// <summary>
        /// Adds a state named in AddStateFrm to the list box and to AI_Manager.AI.States and
        /// selects it. Nothing changes unless the dialog closes with OK.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // The dialog is modal and owned by this form.
            AddStateFrm dlg = new AddStateFrm();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Init runs before the name is set. FormClosing keeps the state only while it is
                // still in the list box.
                SM_State ai_st = new SM_State();
                ai_st.Init();

                ai_st.Name = dlg.StateName;
                // The state must be in the list box before it can be selected.
                lB_States.Items.Add(ai_st);
                // Selecting raises lB_States_SelectedIndexChanged. That handler checks the
                // advanced condition of the state being left and writes the editors into it; if
                // the check fails it puts the selection back on that state.
                lB_States.SelectedItem = ai_st;
                // Added after the selection handler has run; the handler does not read AI.States,
                // and FormClosing rebuilds AI.States from the list box.
                AI_Manager.AI.States.Add(ai_st);

                // Loaded explicitly because on the very first selection the selection handler only
                // enables the editors and loads no values. Skipped when the selection was put back
                // on the previous state, so its editors keep showing that state.
                if (object.ReferenceEquals(lB_States.SelectedItem, ai_st))
                    UpdateGUI_ByState(ai_st);
            }
        }

        /// <summary>
        /// Copies the editor values into ai_st's sensors slot by slot, then the advanced condition
        /// text and the And/Or item. The result is true whenever the method returns.
        /// </summary>
        bool UpdateData_ByGUI(SM_State ai_st)
        {
            // Sensors of slots absent from sensorCC keep their old ValMin and ValMax.
            foreach (SensorControlComponent scc in sensorCC)
            {
                // NumericUpDown pair: Value is cast to int. The layouts set no DecimalPlaces, so
                // the value is already whole.
                if (scc.Min_Teldeno.GetType() == NUD_MIN_USL.GetType())
                {
                    // scc.index equals the pin's position in AI_Manager.Sensors, so the same index
                    // addresses the matching sensor in ai_st.
                    ai_st.sensors[scc.index].ValMin = (int)((NumericUpDown)scc.Min_Teldeno).Value;
                    ai_st.sensors[scc.index].ValMax = (int)((NumericUpDown)scc.Max_Teldeno).Value;
                }
                if (scc.Min_Teldeno.GetType() == tb_Time_Min.GetType())
                {
                    // TextBox pair: the text is read as a decimal number and stored in hundredths.
                    // If either box fails to parse, both are reset to text "0" and "1000", stored
                    // as 0 and 100000. A Min that parsed before the Max failed is overwritten with
                    // 0 too. Writing the text raises TB_TextChanged_Time, which colours both boxes
                    // white.
                    try
                    { 
                        // Convert.ToSingle parses with the current culture, so the decimal
                        // separator follows the system settings: "12,5" reads as 12.5 only where
                        // the comma is the separator.
                        float fTime = Convert.ToSingle(((TextBox)scc.Min_Teldeno).Text);
                        // The product is truncated toward zero: "12.5" stores 1250, while "0.004"
                        // gives 0.4 and stores 0.
                        ai_st.sensors[scc.index].ValMin = (int)(fTime * 100);
                        fTime = Convert.ToSingle(((TextBox)scc.Max_Teldeno).Text);
                        ai_st.sensors[scc.index].ValMax = (int)(fTime * 100);
                    }
                    catch
                    {
                        ((TextBox)scc.Min_Teldeno).Text = "0";
                        ai_st.sensors[scc.index].ValMin = 0;
                        ((TextBox)scc.Max_Teldeno).Text = "1000";
                        ai_st.sensors[scc.index].ValMax = 100000;
                    }
                }
            }

            // The AndOr string is the combo item itself, either " ||" with its leading space or
            // "&&". It is null if nothing is selected.
            ai_st.Adv_State = tb_Adv_State.Text;
            ai_st.AndOr = (string)cb_AddOr.SelectedItem;
            return true;
        }

        /// <summary>
        /// Shows ai_st in the editors: slot ranges, advanced condition and And/Or choice. Editors
        /// of slots absent from sensorCC keep whatever they last showed.
        /// </summary>
        void UpdateGUI_ByState(SM_State ai_st)
        {
            // A null state leaves every editor as it is.
            if (ai_st == null)
                return;

            // Walks the bound slots only; sensors beyond them are not shown.
            foreach (SensorControlComponent scc in sensorCC)
            {
                int iIdx = scc.index;
                
                // Any type other than NumericUpDown is treated as a TextBox. Value must lie
                // between the control's Minimum and Maximum, or NumericUpDown throws, so the
                // maximum is clipped as in the editor's panel (a new state's maximum is
                // SM_Sensor.FullMax). These writes raise the TextChanged handlers wired in
                // LoadConditionPanel, which recolour the boxes. Hundredths go back to text as 1250
                // → "12.5" and 100000 → "1000".
                if (scc.Min_Teldeno.GetType() == NUD_MAX_CSL_B.GetType())
                {
                    ((NumericUpDown)scc.Min_Teldeno).Value = ai_st.sensors[iIdx].ValMin;
                    ((NumericUpDown)scc.Max_Teldeno).Value = Math.Min(ai_st.sensors[iIdx].ValMax, ((NumericUpDown)scc.Max_Teldeno).Maximum);
                    ((NumericUpDown)scc.Min_Teldeno).Text = ai_st.sensors[iIdx].ValMin.ToString();
                    ((NumericUpDown)scc.Max_Teldeno).Text = ai_st.sensors[iIdx].ValMax.ToString();
                }
                else
                {
                    ((TextBox)scc.Min_Teldeno).Text = (ai_st.sensors[iIdx].ValMin / 100f).ToString();
                    ((TextBox)scc.Max_Teldeno).Text = (ai_st.sensors[iIdx].ValMax / 100f).ToString();
                }
            }

            // The advanced condition is shown as stored; it is checked only when the selection
            // moves away.
            tb_Adv_State.Text = ai_st.Adv_State;
            // The stored string must equal one of the two items exactly, leading space included,
            // to select it.
            cb_AddOr.SelectedItem = ai_st.AndOr;
        }

        /// <summary>
        /// 加载状态编辑器状态条件编辑器
        /// </summary>
        void LoadConditionPanelGUI()
        {
            //无坐标的平台 U19
            if (RscSYS.curPltfm.bHasCordinate == false)
            {
                // Fixed pixel positions for a platform whose bHasCordinate is false: min boxes at
                // x 364 and max boxes at x 424, rows 28 pixels apart within each group (128, 156,
                // 184; 256, 284, 312; 354, 382, 410). These points do not pass through either
                // rescaling method.
                NUD_MIN_USF.Location = new Point(364, 128); NUD_MAX_USF.Location = new Point(424, 128);
                NUD_MIN_USL.Location = new Point(364, 156); NUD_MAX_USL.Location = new Point(424, 156);
                NUD_MIN_USR.Location = new Point(364, 184); NUD_MAX_USR.Location = new Point(424, 184);
                NUD_MIN_CSL_R.Location = new Point(364, 256); NUD_MAX_CSL_R.Location = new Point(424, 256);
                NUD_MIN_CSL_G.Location = new Point(364, 284); NUD_MAX_CSL_G.Location = new Point(424, 284);
                NUD_MIN_CSL_B.Location = new Point(364, 312); NUD_MAX_CSL_B.Location = new Point(424, 312);
                NUD_MIN_DRANEBEX_R.Location = new Point(364, 354); NUD_MAX_DRANEBEX_R.Location = new Point(424, 354);
                NUD_MIN_DRANEBEX_G.Location = new Point(364, 382); NUD_MAX_DRANEBEX_G.Location = new Point(424, 382);
                NUD_MIN_DRANEBEX_B.Location = new Point(364, 410); NUD_MAX_DRANEBEX_B.Location = new Point(424, 410);
                // The PX/PY editors are hidden, not unbound: LoadConditionPanel still gives them a
                // slot when the pins are present, so their stored ranges are kept and saved.
                NUD_MIN_PX.Visible = false; NUD_MAX_PX.Visible = false;
                NUD_MIN_PY.Visible = false; NUD_MAX_PY.Visible = false;
                // The compass and time pairs move up into the rows the hidden PX/PY editors leave.
                NUD_MIN_COMPASS.Location = new Point(364, 455);
                NUD_MAX_COMPASS.Location = new Point(424, 455);
                tb_Time_Min.Location = new Point(364, 493);
                tb_Time_Max.Location = new Point(424, 493);
            }

            //UI平台
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.UserInterfaceEditor ||
                RscSYS.curPltfm.AppID == RscSYS.RSCAppID.RSC_Editor)
                this.BackgroundImage = RED_StateMachine.Properties.Resources.AI_UI_BG_State_Primary;
            else
                this.BackgroundImage = RED_StateMachine.Properties.Resources.AI_UI_BG_State;
        }

        /// <summary>
        /// Rebuilds AI_Manager.Sensors and sensorCC from AI_Manager.AI.MB_Interface. It gives
        /// consecutive slots from 0 first to the in-out pins and then to the input pins, each
        /// taking the next editor pair in the fixed order below, and then wires the validation
        /// handlers. Load calls it after the controls are rescaled.
        /// </summary>
        void LoadConditionPanel()
        {
            // Both lists are cleared together, so entry i of sensorCC and entry i of
            // AI_Manager.Sensors always name the same pin.
            AI_Manager.Sensors.Clear();
            sensorCC.Clear();
            // Starts at -1 so the first accepted pin lands in slot 0.
            int iSensor = -1;
            // Editor pairs in slot order: pair i serves the i-th accepted pin. The TextBox pair is
            // last, so it is bound only when all 14 pins are accepted.
            List<Control> mx = new List<Control>();
            List<Control> mn = new List<Control>();
            mn.Add(NUD_MIN_SEN_STATE); mx.Add(NUD_MAX_SEN_STATE);
            mn.Add(NUD_MIN_USF); mx.Add(NUD_MAX_USF);
            mn.Add(NUD_MIN_USL); mx.Add(NUD_MAX_USL);
            mn.Add(NUD_MIN_USR); mx.Add(NUD_MAX_USR);
            mn.Add(NUD_MIN_CSL_R); mx.Add(NUD_MAX_CSL_R);
            mn.Add(NUD_MIN_CSL_G); mx.Add(NUD_MAX_CSL_G);
            mn.Add(NUD_MIN_CSL_B); mx.Add(NUD_MAX_CSL_B);
            mn.Add(NUD_MIN_DRANEBEX_R); mx.Add(NUD_MAX_DRANEBEX_R);
            mn.Add(NUD_MIN_DRANEBEX_G); mx.Add(NUD_MAX_DRANEBEX_G);
            mn.Add(NUD_MIN_DRANEBEX_B); mx.Add(NUD_MAX_DRANEBEX_B);
            mn.Add(NUD_MIN_PX); mx.Add(NUD_MAX_PX);
            mn.Add(NUD_MIN_PY); mx.Add(NUD_MAX_PY);
            mn.Add(NUD_MIN_COMPASS); mx.Add(NUD_MAX_COMPASS);
            mn.Add(tb_Time_Min); mx.Add(tb_Time_Max);
            
            // The interface must offer exactly as many pins as there are pairs, 14. Example: 10
            // input pins plus 2 in-out pins make 12, so the method returns with no slot bound and
            // no handler wired.
            if (mn.Count != AI_Manager.AI.MB_Interface.InputPins.Count + AI_Manager.AI.MB_Interface.InOutPins.Count)
            {
                // The message appears only when the interface has input pins; an interface without
                // any returns silently.
                if (AI_Manager.AI.MB_Interface.InputPins.Count > 0)
                    LanHelp.Show("Input Pin Error : MinMax GUI Controls", "输入接口错误（pin）");
                return;
            }

            // In-out pins take the lowest slots.
            foreach (ParameterDesp pd in AI_Manager.AI.MB_Interface.InOutPins)
            {
                // Pins with no name, or with direction Output, take no slot and no pair. Example:
                // of 14 pins with one Output in-out pin, 13 are accepted, so slots run 0..12 and
                // the last pair, the time boxes, stays unbound.
                if (pd.Name == null || pd.Name.Length < 1 || pd.bInOut == InOut.Output)
                    continue;

                // iSensor advances only for accepted pins, so slots have no gaps.
                iSensor++;

                SensorControlComponent scc;
                scc.Min_Teldeno = mn[iSensor];
                scc.Max_Teldeno = mx[iSensor];
                scc.Disp_Teldeno = null;
                scc.index = iSensor;
                scc.Name = pd.Name;
                sensorCC.Add(scc);
                AI_Manager.Sensors.Add(pd);
            }

            // Input pins follow the in-out pins on the same slot counter.
            foreach (ParameterDesp pd in AI_Manager.AI.MB_Interface.InputPins)
            {
                if (pd.Name == null || pd.Name.Length < 1 || pd.bInOut == InOut.Output)
                    continue;

                iSensor++;

                SensorControlComponent scc;
                scc.Min_Teldeno = mn[iSensor];
                scc.Max_Teldeno = mx[iSensor];
                scc.Disp_Teldeno = null;
                scc.index = iSensor;
                scc.Name = pd.Name;
                sensorCC.Add(scc);
                AI_Manager.Sensors.Add(pd);
            }

            // Only bound NumericUpDown pairs get the text and key handlers; unbound pairs get no
            // validation.
            foreach (SensorControlComponent scc in sensorCC)
            {
                if (scc.Min_Teldeno.GetType() == NUD_MAX_CSL_B.GetType())
                {
                    ((NumericUpDown)scc.Min_Teldeno).TextChanged += new System.EventHandler(TB_TextChanged);
                    ((NumericUpDown)scc.Max_Teldeno).TextChanged += new System.EventHandler(TB_TextChanged);
                    ((NumericUpDown)scc.Min_Teldeno).KeyPress += new KeyPressEventHandler(NUD_KeyPress);
                    ((NumericUpDown)scc.Max_Teldeno).KeyPress += new KeyPressEventHandler(NUD_KeyPress);
                }                    
            }

            // The time boxes are wired whether or not they are bound. TB_TextChanged_Time looks
            // them up in sensorCC and does nothing for an unbound pair.
            tb_Time_Min.TextChanged += new System.EventHandler(TB_TextChanged_Time);
            tb_Time_Max.TextChanged += new System.EventHandler(TB_TextChanged_Time);
        }

        /// <summary>
        /// Lets only digits and Backspace (char code 8) through, so a minus sign or a decimal point
        /// cannot be typed into a NumericUpDown pair.
        /// </summary>
        private void NUD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Validates a time box as its text changes. Empty text is ignored. A number outside
        /// 0..1000 shows a message and puts the box back to its default. A valid number colours the
        /// box white at its default (0 for Min, 1000 for Max) and lime otherwise. Text that does
        /// not parse turns the box red.
        /// </summary>
        private void TB_TextChanged_Time(object sender, EventArgs e)
        {
            TextBox teldeno = null;

            try
            {
                // True means the sender is a Min box; this decides both the reset default and the
                // value shown white.
                bool bLess = true;

                // The sender is looked up in sensorCC, so only a bound time pair is checked.
                foreach (SensorControlComponent scc in sensorCC)
                {
                    if (scc.Min_Teldeno == null || scc.Max_Teldeno == null)
                        continue;
                    // Compared by type name: any type whose full name contains TextBox passes,
                    // which leaves out the NumericUpDown pairs.
                    if (!scc.Min_Teldeno.GetType().ToString().Contains("TextBox"))
                        continue;                    
                    // For each entry, Max is tested before Min.
                    if (scc.Max_Teldeno == (Control)sender)
                    {
                        teldeno = (TextBox)scc.Max_Teldeno;
                        bLess = false;
                        break;
                    }
                    if (scc.Min_Teldeno == (Control)sender)
                    {
                        teldeno = (TextBox)scc.Min_Teldeno;
                        break;
                    }
                }
                if (teldeno == null)
                    return;

                // The same English text is passed for both languages.
                string smsg = "The value is from 0 to 1000.";
                // An empty box returns without a colour change. If it is still empty when the
                // state is saved, UpdateData_ByGUI fails to parse it and resets both boxes.
                if (teldeno.Text == null || teldeno.Text.Length == 0)
                    return;

                float flDef = 0;
                if (!bLess)
                    flDef = 1000f;

                // Parsed with the current culture; text it cannot read throws, and the catch
                // colours the box red.
                float flVal = Convert.ToSingle(teldeno.Text);
                // Example: "1200" in tb_Time_Max shows the message and sets the text to "1000".
                // That raises this handler again, which colours the box white.
                if ((float)flVal < 0f || (float)flVal > 1000f)
                {
                    LanHelp.Show(smsg, smsg);
                    teldeno.Text = flDef.ToString();
                    return;
                }

                // Example: Min "0" or Max "1000.00" is white; Min "12.5" is lime.
                if (flVal == flDef)
                    teldeno.ForeColor = System.Drawing.Color.White;
                else
                    teldeno.ForeColor = System.Drawing.Color.Lime;

            }
            catch (System.Exception)
            {
                // Unparsable text such as "12a" turns the box red and stays as typed.
                teldeno.ForeColor = System.Drawing.Color.Red;
            }
        }
        
        /// <summary>
        /// Validates a NumericUpDown of a bound pair as its text changes, and colours it. A Min box
        /// at its Minimum or a Max box at its Maximum is white; otherwise it is lime. Text outside
        /// the range is ignored, and text that is not an integer shows the exception in a message
        /// box.
        /// </summary>
        private void TB_TextChanged(object sender, EventArgs e)
        {
            NumericUpDown teldeno = null;
            try
            {
                // True for a Min box, false for a Max box; this picks which end of the range
                // counts as white.
                bool bLess = true;

                // The sender is matched by reference against the pairs in sensorCC; a control in
                // no pair returns without change.
                foreach (SensorControlComponent scc in sensorCC)
                {
                    if (scc.Max_Teldeno == (Control)sender)
                    {
                        teldeno = (NumericUpDown)scc.Max_Teldeno;
                        bLess = false;
                        break;
                    }
                    if (scc.Min_Teldeno == (Control)sender)
                    {
                        teldeno = (NumericUpDown)scc.Min_Teldeno;
                        break;
                    }
                }
                if (teldeno == null)
                    return;

                string smsg = "The value is from " + teldeno.Minimum.ToString() + " to " + ((int)teldeno.Maximum).ToString() + ".";
                // Empty text, as when the box has just been cleared, returns with the colour
                // unchanged.
                if (teldeno.Text == null || teldeno.Text.Length == 0)
                    return;

                // Convert.ToInt32 throws on text such as "12.5", "abc" or a number too large for
                // int, and the catch reports it.
                int iVal = Convert.ToInt32(teldeno.Text);
                // Example: "300" in a 0..255 box returns here, leaving the typed text and the
                // colour as they were.
                if ((decimal)iVal < teldeno.Minimum || (decimal)iVal > teldeno.Maximum)
                    return;

                // Value is brought in step with the typed text before the colour test reads it.
                teldeno.Value = iVal;

                // Example for a 0..255 pair: Min "0" is white and Min "20" is lime; Max "255" is
                // white and Max "200" is lime.
                if (bLess)
                {
                    if (teldeno.Value == teldeno.Minimum)
                        teldeno.ForeColor = System.Drawing.Color.White;
                    else
                        teldeno.ForeColor = System.Drawing.Color.Lime;
                }
                else
                {
                    if (teldeno.Value == teldeno.Maximum)
                        teldeno.ForeColor = System.Drawing.Color.White;
                    else
                        teldeno.ForeColor = System.Drawing.Color.Lime;
                }
            }
            catch (System.Exception ex)
            {
                // The full exception text is shown under an English or a Chinese heading.
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }
        }
        
        /// <summary>
        /// 对全部的PB控钮进行状态更新 ( 初始化 + ... )
        /// </summary>
        void InvalidateAllPBs()
        {
            // The four push buttons PB_Init sets up; any without a PB_BMP_U in its Tag is skipped
            // below.
            Button[] myPBs = new Button[] {
                bt_Delete, bt_ADD, bt_EXIT, bt_AdvCon_Edit
            };
            if (myPBs == null) return;

            foreach (Button b in myPBs)
            {
                // Tag is null when PB_Init failed before reaching this button.
                PB_BMP_U myPB = (PB_BMP_U)b.Tag;
                if (myPB != null)
                {
                    // The same four-way choice as PB_MouseLeave: selected or not, then enabled or
                    // not. At start bt_AdvCon_Edit, disabled by the layout, gets the Disable crop,
                    // and the other three get Normal.
                    if (myPB.bSelected)
                    {
                        if (b.Enabled)
                            b.BackgroundImage = myPB.Selected;
                        else
                            b.BackgroundImage = myPB.Disable_Selected;
                    }
                    else
                    {
                        if (b.Enabled)
                            b.BackgroundImage = myPB.Normal;
                        else
                            b.BackgroundImage = myPB.Disable;
                    }
                }
            }
            // Repaints the form so the new images show at once.
            this.Invalidate();

            // Back colours are refreshed together with the images, so one call applies both.
            UpdateComponent_BackColor();
        }

        /// <summary>
        /// Paints the editors, the And/Or combo and the state list with one colour chosen by AppID.
        /// Platforms not listed, UserInterfaceEditor among them, get DarkGray.
        /// </summary>
        void UpdateComponent_BackColor()
        {
            // Every editor the slot lists use, plus the combo, the advanced condition box and the
            // time boxes. The hidden TEAMSTATE boxes are not listed and keep the layout's grey.
            Object[] os = new Object[] {
                NUD_MAX_COMPASS, NUD_MAX_CSL_B, NUD_MAX_CSL_G, NUD_MAX_CSL_R,
                NUD_MAX_DRANEBEX_B, NUD_MAX_DRANEBEX_G, NUD_MAX_DRANEBEX_R, NUD_MAX_PX, NUD_MAX_PY,
                NUD_MAX_SEN_STATE, NUD_MAX_USF, NUD_MAX_USL, NUD_MAX_USR,
                NUD_MIN_COMPASS, NUD_MIN_CSL_B, NUD_MIN_CSL_G, NUD_MIN_CSL_R,
                NUD_MIN_DRANEBEX_B, NUD_MIN_DRANEBEX_G, NUD_MIN_DRANEBEX_G, NUD_MIN_DRANEBEX_R,
                NUD_MIN_PX, NUD_MIN_PY, NUD_MIN_SEN_STATE, NUD_MIN_USF, NUD_MIN_USL, NUD_MIN_USR,
                cb_AddOr, tb_Adv_State, tb_Time_Max, tb_Time_Min
            };

            // Default for any AppID not matched below.
            System.Drawing.Color c = Color.DarkGray;
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.Rescue)
                c = Color.FromArgb(40, 10, 1);
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.Space_TSR)
                c = Color.FromArgb(2, 24, 16);
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.TRC)
                c = Color.FromArgb(8, 22, 29);
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.RSC_Editor)
                c = Color.FromArgb(30, 12, 36);
            // Types are compared exactly, so each object matches at most one of the three tests.
            foreach (Object my in os)
            {
                if (my.GetType() == NUD_MAX_COMPASS.GetType())
                    ((NumericUpDown)my).BackColor = c;
                if (my.GetType() == cb_AddOr.GetType())
                    ((ComboBox)my).BackColor = c;
                if (my.GetType() == tb_Time_Min.GetType())
                    ((TextBox)my).BackColor = c;
            }
            // The list box is coloured separately because it is not in the array.
            lB_States.BackColor = c;
        }

        #region UI LocationChanged

        /// <summary>
        /// While the mouse rests on an enabled, unselected button, swaps in the Hover crop;
        /// otherwise it keeps the selected or disabled look.
        /// </summary>
        private void PB_MouseHover(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;
            Button myPB = (Button)sender;
            // Buttons without a PB_BMP_U keep their current image.
            if (myPB.Tag == null) return;
            PB_BMP_U myPB_BMP = (PB_BMP_U)myPB.Tag;

            if (myPB_BMP.bSelected)
            {
                if (myPB.Enabled)
                    myPB.BackgroundImage = myPB_BMP.Selected;
                else
                    myPB.BackgroundImage = myPB_BMP.Disable_Selected;
            }
            else
            {
                if (myPB.Enabled)
                    myPB.BackgroundImage = myPB_BMP.Hover;
                else
                    myPB.BackgroundImage = myPB_BMP.Disable;
            }
        }
        /// <summary>
        /// Restores the resting look when the mouse leaves: Normal, Selected, Disable or
        /// Disable_Selected, by the same rules as InvalidateAllPBs.
        /// </summary>
        private void PB_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;
            Button myPB = (Button)sender;
            if (myPB.Tag == null) return;
            PB_BMP_U myPB_BMP = (PB_BMP_U)myPB.Tag;

            if (myPB_BMP.bSelected)
            {
                if (myPB.Enabled)
                    myPB.BackgroundImage = myPB_BMP.Selected;
                else
                    myPB.BackgroundImage = myPB_BMP.Disable_Selected;
            }
            else
            {
                if (myPB.Enabled)
                    myPB.BackgroundImage = myPB_BMP.Normal;
                else
                    myPB.BackgroundImage = myPB_BMP.Disable;
            }
        }

        /// <summary>
        /// Init PB : Button and OffsetPanel not equal to null
        /// </summary>
        private void PB_Init_One(Button PB, bool bSelectable, Panel ParentPanel,
                            Bitmap nm, Bitmap hv, Bitmap ds, Bitmap sl = null)
        {
            // Every call from PB_Init passes a null ParentPanel, so the button's own location is
            // taken as its form position; ds_sl is passed as null.
            PB_BMP_U newOne = new PB_BMP_U(PB, ParentPanel, nm, hv, ds, sl, null);
            newOne.bSelectable = bSelectable;

            // Tag carries the image set to the hover, leave and refresh code.
            PB.Tag = newOne;
            // Handlers are attached only to buttons that reach this point, so a button whose
            // set-up failed never swaps images.
            PB.MouseHover += new System.EventHandler(PB_MouseHover);
            PB.MouseLeave += new System.EventHandler(PB_MouseLeave);
        }

        /// <summary>
        /// Loads the three sheet images for the running AppID and language and gives each push
        /// button its crops. Any failure, such as a missing file, is shown in a message box, and
        /// the buttons not yet reached get no Tag.
        /// </summary>
        private void PB_Init()
        {
            try
            {
                // The folder from CSF is used as a plain prefix, so it must end with a path
                // separator for "AI\" to join as a subfolder.
                string fldName = CSF.Get(CSFolder.UIRes);
                fldName += @"AI\";

                // AppID is appended by its enum name. Example: RSC_Editor in English gives the
                // prefix <UIRes>AI\RSC_Editor\State\EN_, and the files read are EN_Normal.bmp,
                // EN_Hover.bmp and EN_Disable.bmp.
                fldName += RscSYS.curPltfm.AppID + @"\State\";
                if (LanHelp.iLanShow == LanguageID.CH)
                    fldName += "CN_";
                else
                    fldName += "EN_";

                // new Bitmap(path) throws when a file is missing or unreadable, which lands in the
                // catch below.
                Bitmap bm_nm = new Bitmap(System.IO.Path.GetFullPath(fldName + "Normal.bmp"));
                Bitmap bm_hv = new Bitmap(System.IO.Path.GetFullPath(fldName + "Hover.bmp"));
                Bitmap bm_dis = new Bitmap(System.IO.Path.GetFullPath(fldName + "Disable.bmp"));
                if (bm_nm == null || bm_hv == null)
                {
                    LanHelp.Show("Error initialize Rescue GUI.", "初始化用户界面出错。");
                    return;
                }

                // All four buttons crop from the same three sheets, each at its own rectangle;
                // none is selectable.
                PB_Init_One(bt_AdvCon_Edit, false, null, bm_nm, bm_hv, bm_dis);

                PB_Init_One(bt_ADD, false, null, bm_nm, bm_hv, bm_dis);
                PB_Init_One(bt_Delete, false, null, bm_nm, bm_hv, bm_dis);
                // 退出
                PB_Init_One(bt_EXIT, false, null, bm_nm, bm_hv, bm_dis);
                
                // The full Normal sheet replaces the layout's background. With the form's stretch
                // layout it fills the client area, and the button crops line up with it while the
                // client keeps the sheet's pixel size.
                BackgroundImage = bm_nm;
            }
            catch (System.Exception ex)
            {
                LanHelp.Show("Error Info:\r\n\r\n" + ex.ToString(), "出错信息:\r\n\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// repair position 高清修正
        /// </summary>
        private void UpdateControlsPositionStart()
        {
            // Ratio that brings the hidden label lb_ST_Super back to (500,500), where both layouts
            // place it. Example: if the label is found at (625,625), w = h = 0.8, so a box at
            // (394,174) of 56x21 moves to (315,139) at 45x17. At (500,500) the ratio is 1 and
            // nothing moves.
            float w = 500.0f / lb_ST_Super.Location.X;
            float h = 500.0f / lb_ST_Super.Location.Y;
            // Only direct children of the form are scaled, the label itself included.
            foreach (Control c in this.Controls)
            {
                // Adding 0.5 before the int cast rounds positive values to the nearest integer:
                // 315.2 becomes 315, 44.8 becomes 45.
                c.Location = new Point((int)(w * c.Location.X + 0.5f), (int)(h * c.Location.Y + 0.5f));
                c.Size = new Size((int)(w * c.Size.Width + 0.5f), (int)(h * c.Size.Height + 0.5f));
            }

            // Hidden after use; it only marks the reference point.
            lb_ST_Super.Visible = false;
        }
        /// <summary>
        /// adapt form Size 自适应窗体大小
        /// </summary>
        private void UpdateControlsPositionLoad()
        {
            // Scale from the layout's 626x640 client area to the present one. Example: a 939x960
            // client gives w = h = 1.5, so a box at (394,174) of 56x21 goes to (591,261) at 84x32.
            // At 626x640 nothing moves.
            float w = 1f * this.ClientSize.Width / 626;
            float h = 1f * this.ClientSize.Height / 640;
            // Button crops made in the constructor keep their pixel size; the buttons stretch them
            // to the new size.
            foreach (Control c in this.Controls)
            {
                c.Location = new Point((int)(w * c.Location.X + 0.5f), (int)(h * c.Location.Y + 0.5f));
                c.Size = new Size((int)(w * c.Size.Width + 0.5f), (int)(h * c.Size.Height + 0.5f));
            }
        }
        #endregion
        
        /// <summary>
        /// Fits the controls to the client, binds the editor pairs, lists every named state and
        /// shows the last one.
        /// </summary>
        private void StateManagerFrm_Load(object sender, EventArgs e)
        {
            // Scaling runs before anything else in this method reads control positions.
            UpdateControlsPositionLoad();

            // Must run before any state is shown, because showing and saving both walk sensorCC.
            LoadConditionPanel();

            lB_States.Items.Clear();
            foreach (SM_State ai_st in AI_Manager.AI.States)
            {
                // States with a null or empty name are left out of the list. FormClosing rebuilds
                // AI.States from the list, so those states are dropped when the form closes.
                if (ai_st.Name == null || ai_st.Name == "") continue;
                lB_States.Items.Add(ai_st);
            }

            // With no states, the combo starts on item 1, "&&", and the editors stay disabled
            // until a state is added.
            if (lB_States.Items.Count > 0)
            {
                // This first selection only enables the editors and records pre_Node, so the state
                // is loaded explicitly on the next line.
                lB_States.SelectedItem = lB_States.Items[lB_States.Items.Count - 1];
                UpdateGUI_ByState((SM_State)lB_States.SelectedItem);
            }
            else
                cb_AddOr.SelectedIndex = 1;
        }
        
        /// <summary>
        /// Appends the sender's ToString() text to the end of the advanced condition, with no
        /// separator added.
        /// </summary>
        private void AllVar_StripMenuItem_Click(object sender, EventArgs e)
        {
            tb_Adv_State.Text += sender.ToString();
        }

        /// <summary>
        /// Removes the selected state from the list unless some node's Action.ExitState names it,
        /// then selects a neighbour and shows it. The state leaves AI_Manager.AI.States only when
        /// FormClosing rebuilds that list.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            // The index is read before removal and used afterwards to choose the neighbour.
            int idx = lB_States.SelectedIndex;
            if (lB_States.SelectedItem == null)
            {
                LanHelp.Show("Please select a state!", "请选择一个状态!");
                return;
            }

            foreach (SM_Node nd in AI_Manager.AI.Nodes)
            {
                // The match is exact, case-sensitive string equality with the list item's
                // ToString() text; a node whose ExitState is null is skipped.
                if (nd.Action.ExitState != null && nd.Action.ExitState.Equals(lB_States.SelectedItem.ToString()))
                {
                    LanHelp.Show("You can't delete a condition which is used by your AI project!",
                        "不能删除当前工程正在使用的条件!");
                    return;
                }
            }

            lB_States.Items.Remove(lB_States.SelectedItem);
            if (lB_States.Items.Count > 0)
            {
                // Example with five states: removing index 2 leaves four, 2 is below the last
                // index 3, so Items[2], the state that followed the deleted one, is selected.
                // Removing index 4 gives 4 >= 3 and selects Items[3], the new last item. Removing
                // index 0 selects the new first item.
                if (idx <= 0)
                    lB_States.SelectedItem = lB_States.Items[0];
                else if (idx >= lB_States.Items.Count - 1)
                    lB_States.SelectedItem = lB_States.Items[lB_States.Items.Count - 1];
                else
                    lB_States.SelectedItem = lB_States.Items[idx];
                // Loaded explicitly, because the selection handler loads no values when it takes
                // its first-selection branch.
                UpdateGUI_ByState((SM_State)lB_States.SelectedItem);
            }
        }

        /// <summary>
        /// Moves the editors from one state to another. The first selection only enables the
        /// editors. Later selections check the advanced condition of the state being left: on
        /// failure the selection is put back; otherwise the editors are written into that state and
        /// the new one is loaded.
        /// </summary>
        private void lB_States_SelectedIndexChanged(object sender, EventArgs e)
        {
            // First selection, or the first after the selection went empty: nothing is saved,
            // because no state is on show yet.
            if (pre_Node == null)
            {
                pre_Node = lB_States.SelectedItem;
                // Every editor is enabled, the hidden TEAMSTATE pair too; this form never disables
                // them again.
                NUD_MAX_COMPASS.Enabled = true; NUD_MAX_CSL_B.Enabled = true; NUD_MAX_CSL_G.Enabled = true; NUD_MAX_CSL_R.Enabled = true; NUD_MAX_DRANEBEX_B.Enabled = true; NUD_MAX_DRANEBEX_G.Enabled = true; NUD_MAX_DRANEBEX_R.Enabled = true;
                NUD_MAX_PX.Enabled = true; NUD_MAX_PY.Enabled = true; NUD_MAX_SEN_STATE.Enabled = true; NUD_MAX_TEAMSTATE.Enabled = true; NUD_MAX_USF.Enabled = true; NUD_MAX_USL.Enabled = true; NUD_MAX_USR.Enabled = true;
                NUD_MIN_COMPASS.Enabled = true; NUD_MIN_CSL_B.Enabled = true; NUD_MIN_CSL_G.Enabled = true; NUD_MIN_CSL_R.Enabled = true; NUD_MIN_DRANEBEX_B.Enabled = true; NUD_MIN_DRANEBEX_G.Enabled = true; NUD_MIN_DRANEBEX_R.Enabled = true;
                NUD_MIN_PX.Enabled = true; NUD_MIN_PY.Enabled = true; NUD_MIN_SEN_STATE.Enabled = true; NUD_MIN_TEAMSTATE.Enabled = true; NUD_MIN_USF.Enabled = true; NUD_MIN_USL.Enabled = true; NUD_MIN_USR.Enabled = true;
                cb_AddOr.Enabled = true;
                tb_Time_Min.Enabled = true; tb_Time_Max.Enabled = true;
                tb_Adv_State.Enabled = true; bt_AdvCon_Edit.Enabled = true;
                return;
            }

            // Re-entry guard: putting the selection back on pre_Node below raises this handler
            // again, and it stops here.
            if (pre_Node == lB_States.SelectedItem)
                return;

            if (pre_Node != null)
            {
                try
                {
                    string sOut = "";
                    // The check runs on the text currently in the box, which belongs to pre_Node;
                    // sOut is appended to the error message.
                    if (AI_Manager.CheckStatement(tb_Adv_State.Text, "", ref sOut) == false)
                    {
                        LanHelp.Show("Syntax Error : Advanced Condition or Action!\r\n" + sOut,
                            "语法错误 ： 高级条件或行动!\r\n" + sOut);
                        // The selection returns to the state being edited. Its editors keep their
                        // values, and the clicked state is not loaded.
                        lB_States.SelectedItem = pre_Node;
                        return;
                    }
                    // The editors are written back only after the check passes, so on this path a
                    // state never takes a condition that failed it.
                    UpdateData_ByGUI((SM_State)pre_Node);
                    
                    // When the new selection is empty, pre_Node becomes null and no state is
                    // loaded; the next selection then takes the first branch.
                    pre_Node = lB_States.SelectedItem;
                    if (pre_Node != null)
                        UpdateGUI_ByState((SM_State)pre_Node);
                }
                catch
                {
                    // Any exception while saving or loading puts the selection back on pre_Node.
                    if (pre_Node != null)
                        lB_States.SelectedItem = pre_Node;
                }
            }
        }

        /// <summary>
        /// Writes the shown state back, without the syntax check, and replaces AI_Manager.AI.States
        /// with the list box items in list order. Deleted states, and unnamed states left out by
        /// Load, are dropped here.
        /// </summary>
        private void StateManagerFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lB_States.SelectedItem != null)
                UpdateData_ByGUI((SM_State)lB_States.SelectedItem);

            // Clearing first makes the list box order the state order.
            AI_Manager.AI.States.Clear();
            foreach (SM_State i in lB_States.Items)
                AI_Manager.AI.States.Add(i);
        }

        private void bt_EXIT_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves.
            Close();
        }

        /// <summary>
        /// Opens the code editor on the current condition and puts whatever GetCode returns back
        /// into the box once the dialog closes.
        /// </summary>
        private void bt_AdvCon_Edit_Click(object sender, EventArgs e)
        {
            CodeEidtForm dlg = new CodeEidtForm(tb_Adv_State.Text);
            // TopMost places the dialog among top-most windows, as this form is.
            dlg.TopMost = true;
            dlg.ShowDialog();
            // Taken whenever the dialog closes; the syntax check follows only when the selection
            // changes.
            tb_Adv_State.Text = dlg.GetCode();
        }

        /// <summary>
        /// Paints the combo's items because its DrawMode is OwnerDrawFixed. Text is white when the
        /// combo is enabled and gray when disabled, over the default background.
        /// </summary>
        private void cb_AddOr_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (sender.GetType() != cb_AddOr.GetType())
                return;
            ComboBox cb = (ComboBox)sender;
            // e.Index is -1 when the box has no selected item; only the background is drawn then.
            int index = e.Index >= 0 ? e.Index : -1;

            Brush brush = Brushes.White;
            if (!cb.Enabled)
                brush = Brushes.Gray;

            e.DrawBackground();

            // With no items there is nothing to draw beyond the background.
            if (cb.Items.Count < 1)
                return;
            if (index >= 0)
                e.Graphics.DrawString(cb.Items[index].ToString(), e.Font, brush,
                    (RectangleF)e.Bounds, StringFormat.GenericDefault);
        }

        #region InitializeComponent

        /// <summary>
        /// Owns toolTip1, which is created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bt_ADD;
        private System.Windows.Forms.Button bt_Delete;
        /// <summary>
        /// Holds the SM_State objects themselves; each is shown by its ToString() text.
        /// </summary>
        private System.Windows.Forms.ListBox lB_States;
        private System.Windows.Forms.Button bt_EXIT;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Read-only in both layouts; only code changes its text.
        /// </summary>
        private System.Windows.Forms.TextBox tb_Adv_State;
        /// <summary>
        /// Two items, " ||" and "&amp;&amp;"; the chosen one is stored as is into SM_State.AndOr.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_AddOr;
        private System.Windows.Forms.Button bt_AdvCon_Edit;
        private System.Windows.Forms.NumericUpDown NUD_MIN_COMPASS;
        private System.Windows.Forms.NumericUpDown NUD_MIN_PY;
        private System.Windows.Forms.NumericUpDown NUD_MIN_DRANEBEX_B;
        private System.Windows.Forms.NumericUpDown NUD_MIN_CSL_B;
        private System.Windows.Forms.NumericUpDown NUD_MAX_COMPASS;
        private System.Windows.Forms.NumericUpDown NUD_MIN_USL;
        private System.Windows.Forms.NumericUpDown NUD_MAX_PY;
        private System.Windows.Forms.NumericUpDown NUD_MAX_DRANEBEX_B;
        private System.Windows.Forms.NumericUpDown NUD_MAX_CSL_B;
        private System.Windows.Forms.NumericUpDown NUD_MAX_USL;
        private System.Windows.Forms.NumericUpDown NUD_MIN_PX;
        private System.Windows.Forms.NumericUpDown NUD_MAX_PX;
        private System.Windows.Forms.NumericUpDown NUD_MIN_DRANEBEX_G;
        private System.Windows.Forms.NumericUpDown NUD_MAX_DRANEBEX_G;
        private System.Windows.Forms.NumericUpDown NUD_MIN_CSL_G;
        private System.Windows.Forms.NumericUpDown NUD_MAX_CSL_G;
        private System.Windows.Forms.NumericUpDown NUD_MIN_DRANEBEX_R;
        private System.Windows.Forms.NumericUpDown NUD_MIN_USR;
        private System.Windows.Forms.NumericUpDown NUD_MIN_CSL_R;
        private System.Windows.Forms.NumericUpDown NUD_MAX_DRANEBEX_R;
        private System.Windows.Forms.NumericUpDown NUD_MAX_USR;
        private System.Windows.Forms.NumericUpDown NUD_MAX_CSL_R;
        private System.Windows.Forms.NumericUpDown NUD_MIN_USF;
        private System.Windows.Forms.NumericUpDown NUD_MAX_USF;
        /// <summary>
        /// Hidden in both layouts and absent from the slot lists.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_MIN_TEAMSTATE;
        private System.Windows.Forms.NumericUpDown NUD_MAX_TEAMSTATE;
        /// <summary>
        /// Hidden, yet bound to slot 0 when a first pin is accepted.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_MIN_SEN_STATE;
        private System.Windows.Forms.NumericUpDown NUD_MAX_SEN_STATE;
        /// <summary>
        /// Time pair holding decimal text, stored in hundredths.
        /// </summary>
        private System.Windows.Forms.TextBox tb_Time_Max;
        private System.Windows.Forms.TextBox tb_Time_Min;
        /// <summary>
        /// Reference label for UpdateControlsPositionStart.
        /// </summary>
        private System.Windows.Forms.Label lb_ST_Super;

        /// <summary>
        /// components is null until a layout method has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout for every AppID other than UserInterfaceEditor and RSC_Editor: PX/PY visible at
        /// rows 430 and 456, compass at 492, time at 526, and AI_UI_BG_State as background.
        /// </summary>
        private void InitializeComponent_U12_U19()
        {
            // Created before toolTip1 so the tooltip can join it and be disposed with the form.
            this.components = new System.ComponentModel.Container();
            this.bt_ADD = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.lB_States = new System.Windows.Forms.ListBox();
            this.bt_EXIT = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_AdvCon_Edit = new System.Windows.Forms.Button();
            this.tb_Adv_State = new System.Windows.Forms.TextBox();
            this.cb_AddOr = new System.Windows.Forms.ComboBox();
            this.NUD_MIN_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USF = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USF = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_TEAMSTATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_TEAMSTATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.tb_Time_Max = new System.Windows.Forms.TextBox();
            this.tb_Time_Min = new System.Windows.Forms.TextBox();
            // Each NumericUpDown is in initialization mode between its BeginInit and EndInit, so
            // Maximum and Value may be written in either order in between.
            this.lb_ST_Super = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_TEAMSTATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_TEAMSTATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).BeginInit();
            // Layout stays suspended while the 38 controls are set up; ResumeLayout(false) and
            // PerformLayout at the end run one pass.
            this.SuspendLayout();
            // 
            // bt_ADD
            // 
            this.bt_ADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            // Stretch makes the cropped look fill the button after any later resize.
            this.bt_ADD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // A border size of 0 with the flat style draws no frame, so only the crop and
            // BackColor show.
            this.bt_ADD.FlatAppearance.BorderSize = 0;
            this.bt_ADD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ADD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ADD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            // This location and size, after UpdateControlsPositionStart, give the rectangle
            // PB_Init crops.
            this.bt_ADD.Location = new System.Drawing.Point(81, 115);
            this.bt_ADD.Name = "bt_ADD";
            this.bt_ADD.Size = new System.Drawing.Size(32, 32);
            this.bt_ADD.TabIndex = 68;
            this.bt_ADD.UseVisualStyleBackColor = false;
            this.bt_ADD.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Delete.FlatAppearance.BorderSize = 0;
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_Delete.Location = new System.Drawing.Point(119, 115);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(32, 32);
            this.bt_Delete.TabIndex = 69;
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // lB_States
            // 
            this.lB_States.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lB_States.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lB_States.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lB_States.ForeColor = System.Drawing.Color.White;
            this.lB_States.FormattingEnabled = true;
            this.lB_States.ItemHeight = 16;
            this.lB_States.Location = new System.Drawing.Point(22, 153);
            this.lB_States.Name = "lB_States";
            this.lB_States.Size = new System.Drawing.Size(225, 418);
            this.lB_States.TabIndex = 70;
            // The only path by which the editors become enabled.
            this.lB_States.SelectedIndexChanged += new System.EventHandler(this.lB_States_SelectedIndexChanged);
            // 
            // bt_EXIT
            // 
            this.bt_EXIT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_EXIT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_EXIT.FlatAppearance.BorderSize = 0;
            this.bt_EXIT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EXIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_EXIT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_EXIT.Location = new System.Drawing.Point(155, 115);
            this.bt_EXIT.Name = "bt_EXIT";
            this.bt_EXIT.Size = new System.Drawing.Size(32, 32);
            this.bt_EXIT.TabIndex = 71;
            this.bt_EXIT.UseVisualStyleBackColor = false;
            this.bt_EXIT.Click += new System.EventHandler(this.bt_EXIT_Click);
            // 
            // bt_AdvCon_Edit
            // 
            this.bt_AdvCon_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            // A resource image shown until InvalidateAllPBs replaces it with a crop; it stays if
            // PB_Init fails.
            this.bt_AdvCon_Edit.BackgroundImage = global::RED_StateMachine.Properties.Resources.edit1;
            this.bt_AdvCon_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Disabled until the first selection, so InvalidateAllPBs gives it the Disable crop.
            this.bt_AdvCon_Edit.Enabled = false;
            this.bt_AdvCon_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvCon_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvCon_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_AdvCon_Edit.Location = new System.Drawing.Point(559, 585);
            this.bt_AdvCon_Edit.Name = "bt_AdvCon_Edit";
            this.bt_AdvCon_Edit.Size = new System.Drawing.Size(36, 36);
            this.bt_AdvCon_Edit.TabIndex = 74;
            // A fixed English tip, set here and not through RscSYS.Get.
            this.toolTip1.SetToolTip(this.bt_AdvCon_Edit, "Edit ");
            this.bt_AdvCon_Edit.UseVisualStyleBackColor = false;
            this.bt_AdvCon_Edit.Click += new System.EventHandler(this.bt_AdvCon_Edit_Click);
            // 
            // tb_Adv_State
            // 
            this.tb_Adv_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Adv_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Adv_State.Enabled = false;
            this.tb_Adv_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Adv_State.ForeColor = System.Drawing.Color.White;
            this.tb_Adv_State.Location = new System.Drawing.Point(356, 595);
            this.tb_Adv_State.Name = "tb_Adv_State";
            // Read-only, so its text changes only through the edit dialog, the menu append and
            // UpdateGUI_ByState.
            this.tb_Adv_State.ReadOnly = true;
            this.tb_Adv_State.Size = new System.Drawing.Size(197, 20);
            this.tb_Adv_State.TabIndex = 72;
            // 
            // cb_AddOr
            // 
            this.cb_AddOr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // Owner drawing hands item painting to cb_AddOr_DrawItem.
            this.cb_AddOr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // The drop-down list style limits the value to one of the two items.
            this.cb_AddOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AddOr.Enabled = false;
            this.cb_AddOr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_AddOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_AddOr.ForeColor = System.Drawing.Color.White;
            this.cb_AddOr.FormattingEnabled = true;
            // Index 0 is " ||" and index 1 is "&&"; Load selects index 1 when there is no state.
            this.cb_AddOr.Items.AddRange(new object[] {
            " ||",
            "&&"});
            this.cb_AddOr.Location = new System.Drawing.Point(291, 595);
            this.cb_AddOr.Name = "cb_AddOr";
            this.cb_AddOr.Size = new System.Drawing.Size(59, 21);
            this.cb_AddOr.TabIndex = 73;
            this.cb_AddOr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_AddOr_DrawItem);
            // 
            // NUD_MIN_COMPASS
            // 
            this.NUD_MIN_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_COMPASS.Enabled = false;
            this.NUD_MIN_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_COMPASS.ForeColor = System.Drawing.Color.White;
            // The compass pair ranges 0..360 and starts at 360 in both boxes.
            this.NUD_MIN_COMPASS.Location = new System.Drawing.Point(394, 492);
            this.NUD_MIN_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MIN_COMPASS.Name = "NUD_MIN_COMPASS";
            this.NUD_MIN_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_COMPASS.TabIndex = 92;
            this.NUD_MIN_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_PY
            // 
            this.NUD_MIN_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PY.Enabled = false;
            this.NUD_MIN_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PY.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_PY.Location = new System.Drawing.Point(394, 456);
            // Maximum 2 is kept on Space_TSR and raised to 1000 elsewhere by
            // InitializeComponent_Inner; with no Value line, the box starts at 0.
            this.NUD_MIN_PY.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MIN_PY.Name = "NUD_MIN_PY";
            this.NUD_MIN_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PY.TabIndex = 93;
            // 
            // NUD_MIN_DRANEBEX_B
            // 
            this.NUD_MIN_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_B.Enabled = false;
            this.NUD_MIN_DRANEBEX_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_B.Location = new System.Drawing.Point(394, 382);
            this.NUD_MIN_DRANEBEX_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_B.Name = "NUD_MIN_DRANEBEX_B";
            this.NUD_MIN_DRANEBEX_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_B.TabIndex = 88;
            // The 0..255 pairs start with both boxes at 255; UpdateGUI_ByState overwrites them
            // once a state is shown.
            this.NUD_MIN_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_B
            // 
            this.NUD_MIN_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_B.Enabled = false;
            this.NUD_MIN_CSL_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_B.Location = new System.Drawing.Point(394, 301);
            this.NUD_MIN_CSL_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_B.Name = "NUD_MIN_CSL_B";
            this.NUD_MIN_CSL_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_B.TabIndex = 90;
            this.NUD_MIN_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_COMPASS
            // 
            this.NUD_MAX_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_COMPASS.Enabled = false;
            this.NUD_MAX_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_COMPASS.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_COMPASS.Location = new System.Drawing.Point(455, 492);
            this.NUD_MAX_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MAX_COMPASS.Name = "NUD_MAX_COMPASS";
            this.NUD_MAX_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_COMPASS.TabIndex = 94;
            this.NUD_MAX_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_USL
            // 
            this.NUD_MIN_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USL.Enabled = false;
            this.NUD_MIN_USL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USL.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USL.Location = new System.Drawing.Point(394, 174);
            this.NUD_MIN_USL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USL.Name = "NUD_MIN_USL";
            this.NUD_MIN_USL.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USL.TabIndex = 98;
            this.NUD_MIN_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_PY
            // 
            this.NUD_MAX_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PY.Enabled = false;
            this.NUD_MAX_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PY.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PY.Location = new System.Drawing.Point(455, 456);
            this.NUD_MAX_PY.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MAX_PY.Name = "NUD_MAX_PY";
            this.NUD_MAX_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PY.TabIndex = 99;
            this.NUD_MAX_PY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_B
            // 
            this.NUD_MAX_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_B.Enabled = false;
            this.NUD_MAX_DRANEBEX_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_B.Location = new System.Drawing.Point(455, 382);
            this.NUD_MAX_DRANEBEX_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_B.Name = "NUD_MAX_DRANEBEX_B";
            this.NUD_MAX_DRANEBEX_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_B.TabIndex = 100;
            this.NUD_MAX_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_B
            // 
            this.NUD_MAX_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_B.Enabled = false;
            this.NUD_MAX_CSL_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_B.Location = new System.Drawing.Point(455, 301);
            this.NUD_MAX_CSL_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_B.Name = "NUD_MAX_CSL_B";
            this.NUD_MAX_CSL_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_B.TabIndex = 95;
            this.NUD_MAX_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USL
            // 
            this.NUD_MAX_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USL.Enabled = false;
            this.NUD_MAX_USL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USL.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USL.Location = new System.Drawing.Point(455, 174);
            this.NUD_MAX_USL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USL.Name = "NUD_MAX_USL";
            this.NUD_MAX_USL.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USL.TabIndex = 96;
            this.NUD_MAX_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_PX
            // 
            this.NUD_MIN_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PX.Enabled = false;
            this.NUD_MIN_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_PX.Location = new System.Drawing.Point(394, 430);
            this.NUD_MIN_PX.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MIN_PX.Name = "NUD_MIN_PX";
            this.NUD_MIN_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PX.TabIndex = 97;
            // 
            // NUD_MAX_PX
            // 
            this.NUD_MAX_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PX.Enabled = false;
            this.NUD_MAX_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PX.Location = new System.Drawing.Point(455, 430);
            this.NUD_MAX_PX.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MAX_PX.Name = "NUD_MAX_PX";
            this.NUD_MAX_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PX.TabIndex = 78;
            // NUD_MAX_PX starts at 2; InitializeComponent_Inner raises it to 1000 except on
            // Space_TSR.
            this.NUD_MAX_PX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_G
            // 
            this.NUD_MIN_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_G.Enabled = false;
            this.NUD_MIN_DRANEBEX_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_G.Location = new System.Drawing.Point(394, 358);
            this.NUD_MIN_DRANEBEX_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_G.Name = "NUD_MIN_DRANEBEX_G";
            this.NUD_MIN_DRANEBEX_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_G.TabIndex = 79;
            this.NUD_MIN_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_G
            // 
            this.NUD_MAX_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_G.Enabled = false;
            this.NUD_MAX_DRANEBEX_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_G.Location = new System.Drawing.Point(455, 358);
            this.NUD_MAX_DRANEBEX_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_G.Name = "NUD_MAX_DRANEBEX_G";
            this.NUD_MAX_DRANEBEX_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_G.TabIndex = 80;
            this.NUD_MAX_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_G
            // 
            this.NUD_MIN_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_G.Enabled = false;
            this.NUD_MIN_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_G.Location = new System.Drawing.Point(394, 277);
            this.NUD_MIN_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_G.Name = "NUD_MIN_CSL_G";
            this.NUD_MIN_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_G.TabIndex = 75;
            this.NUD_MIN_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_G
            // 
            this.NUD_MAX_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_G.Enabled = false;
            this.NUD_MAX_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_G.Location = new System.Drawing.Point(455, 277);
            this.NUD_MAX_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_G.Name = "NUD_MAX_CSL_G";
            this.NUD_MAX_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_G.TabIndex = 76;
            this.NUD_MAX_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_R
            // 
            this.NUD_MIN_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_R.Enabled = false;
            this.NUD_MIN_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_R.Location = new System.Drawing.Point(394, 334);
            this.NUD_MIN_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_R.Name = "NUD_MIN_DRANEBEX_R";
            this.NUD_MIN_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_R.TabIndex = 77;
            this.NUD_MIN_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USR
            // 
            this.NUD_MIN_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USR.Enabled = false;
            this.NUD_MIN_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USR.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USR.Location = new System.Drawing.Point(394, 198);
            this.NUD_MIN_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USR.Name = "NUD_MIN_USR";
            this.NUD_MIN_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USR.TabIndex = 81;
            this.NUD_MIN_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_R
            // 
            this.NUD_MIN_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_R.Enabled = false;
            this.NUD_MIN_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_R.Location = new System.Drawing.Point(394, 253);
            this.NUD_MIN_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_R.Name = "NUD_MIN_CSL_R";
            this.NUD_MIN_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_R.TabIndex = 85;
            this.NUD_MIN_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_R
            // 
            this.NUD_MAX_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_R.Enabled = false;
            this.NUD_MAX_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_R.Location = new System.Drawing.Point(455, 334);
            this.NUD_MAX_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_R.Name = "NUD_MAX_DRANEBEX_R";
            this.NUD_MAX_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_R.TabIndex = 86;
            this.NUD_MAX_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USR
            // 
            this.NUD_MAX_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USR.Enabled = false;
            this.NUD_MAX_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USR.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USR.Location = new System.Drawing.Point(455, 198);
            this.NUD_MAX_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USR.Name = "NUD_MAX_USR";
            this.NUD_MAX_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USR.TabIndex = 87;
            this.NUD_MAX_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_R
            // 
            this.NUD_MAX_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_R.Enabled = false;
            this.NUD_MAX_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_R.Location = new System.Drawing.Point(455, 253);
            this.NUD_MAX_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_R.Name = "NUD_MAX_CSL_R";
            this.NUD_MAX_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_R.TabIndex = 82;
            this.NUD_MAX_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USF
            // 
            this.NUD_MIN_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USF.Enabled = false;
            this.NUD_MIN_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USF.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USF.Location = new System.Drawing.Point(394, 150);
            this.NUD_MIN_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USF.Name = "NUD_MIN_USF";
            this.NUD_MIN_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USF.TabIndex = 83;
            this.NUD_MIN_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USF
            // 
            this.NUD_MAX_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USF.Enabled = false;
            this.NUD_MAX_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USF.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USF.Location = new System.Drawing.Point(455, 150);
            this.NUD_MAX_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USF.Name = "NUD_MAX_USF";
            this.NUD_MAX_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USF.TabIndex = 84;
            this.NUD_MAX_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_TEAMSTATE
            // 
            this.NUD_MIN_TEAMSTATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_TEAMSTATE.Enabled = false;
            this.NUD_MIN_TEAMSTATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_TEAMSTATE.ForeColor = System.Drawing.Color.White;
            // The TEAMSTATE and SEN_STATE boxes all share the point (365,12) and are hidden.
            this.NUD_MIN_TEAMSTATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MIN_TEAMSTATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_TEAMSTATE.Name = "NUD_MIN_TEAMSTATE";
            this.NUD_MIN_TEAMSTATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_TEAMSTATE.TabIndex = 102;
            this.NUD_MIN_TEAMSTATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MIN_TEAMSTATE.Visible = false;
            // 
            // NUD_MAX_TEAMSTATE
            // 
            this.NUD_MAX_TEAMSTATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_TEAMSTATE.Enabled = false;
            this.NUD_MAX_TEAMSTATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_TEAMSTATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_TEAMSTATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MAX_TEAMSTATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_TEAMSTATE.Name = "NUD_MAX_TEAMSTATE";
            this.NUD_MAX_TEAMSTATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_TEAMSTATE.TabIndex = 101;
            this.NUD_MAX_TEAMSTATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MAX_TEAMSTATE.Visible = false;
            // 
            // NUD_MIN_SEN_STATE
            // 
            this.NUD_MIN_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_SEN_STATE.Enabled = false;
            this.NUD_MIN_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_SEN_STATE.ForeColor = System.Drawing.Color.White;
            // Range 0..1000, starting at 999; as the first pair it serves slot 0.
            this.NUD_MIN_SEN_STATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MIN_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Name = "NUD_MIN_SEN_STATE";
            this.NUD_MIN_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_SEN_STATE.TabIndex = 103;
            this.NUD_MIN_SEN_STATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Visible = false;
            // 
            // NUD_MAX_SEN_STATE
            // 
            this.NUD_MAX_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_SEN_STATE.Enabled = false;
            this.NUD_MAX_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_SEN_STATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_SEN_STATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MAX_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_SEN_STATE.Name = "NUD_MAX_SEN_STATE";
            this.NUD_MAX_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_SEN_STATE.TabIndex = 104;
            this.NUD_MAX_SEN_STATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MAX_SEN_STATE.Visible = false;
            // 
            // tb_Time_Max
            // 
            this.tb_Time_Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Time_Max.Enabled = false;
            this.tb_Time_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Max.ForeColor = System.Drawing.Color.White;
            this.tb_Time_Max.Location = new System.Drawing.Point(455, 526);
            this.tb_Time_Max.Name = "tb_Time_Max";
            this.tb_Time_Max.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Max.TabIndex = 106;
            // Parses as 1000, the Max default. The TextChanged handlers are wired only in Load, so
            // this write raises no check.
            this.tb_Time_Max.Text = "1000.00";
            // 
            // tb_Time_Min
            // 
            this.tb_Time_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Time_Min.Enabled = false;
            this.tb_Time_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Min.ForeColor = System.Drawing.Color.White;
            this.tb_Time_Min.Location = new System.Drawing.Point(394, 526);
            this.tb_Time_Min.Name = "tb_Time_Min";
            this.tb_Time_Min.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Min.TabIndex = 105;
            // Parses as 0, the Min default.
            this.tb_Time_Min.Text = "0.00";
            // 
            // lb_ST_Super
            // 
            this.lb_ST_Super.AutoSize = true;
            this.lb_ST_Super.BackColor = System.Drawing.Color.Transparent;
            // Reference point: UpdateControlsPositionStart scales every control so this label
            // would sit at (500,500).
            this.lb_ST_Super.Location = new System.Drawing.Point(500, 500);
            this.lb_ST_Super.Name = "lb_ST_Super";
            this.lb_ST_Super.Size = new System.Drawing.Size(0, 13);
            this.lb_ST_Super.TabIndex = 107;
            // 
            // StateManagerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // AutoScaleMode.Font scales the form and its controls by the ratio of the current font
            // size to the 6x13 base.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            // Replaced by the Normal sheet in PB_Init when the sheets load.
            this.BackgroundImage = global::RED_StateMachine.Properties.Resources.AI_UI_BG_State;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 626x640 is the base that UpdateControlsPositionLoad divides by.
            this.ClientSize = new System.Drawing.Size(626, 640);
            // Both rescaling methods walk this collection, so a control left out here would be
            // neither shown nor rescaled.
            this.Controls.Add(this.lb_ST_Super);
            this.Controls.Add(this.tb_Time_Max);
            this.Controls.Add(this.tb_Time_Min);
            this.Controls.Add(this.NUD_MIN_SEN_STATE);
            this.Controls.Add(this.NUD_MAX_SEN_STATE);
            this.Controls.Add(this.NUD_MIN_TEAMSTATE);
            this.Controls.Add(this.NUD_MAX_TEAMSTATE);
            this.Controls.Add(this.NUD_MIN_COMPASS);
            this.Controls.Add(this.NUD_MIN_PY);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_B);
            this.Controls.Add(this.NUD_MIN_CSL_B);
            this.Controls.Add(this.NUD_MAX_COMPASS);
            this.Controls.Add(this.NUD_MIN_USL);
            this.Controls.Add(this.NUD_MAX_PY);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_B);
            this.Controls.Add(this.NUD_MAX_CSL_B);
            this.Controls.Add(this.NUD_MAX_USL);
            this.Controls.Add(this.NUD_MIN_PX);
            this.Controls.Add(this.NUD_MAX_PX);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_G);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_G);
            this.Controls.Add(this.NUD_MIN_CSL_G);
            this.Controls.Add(this.NUD_MAX_CSL_G);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_R);
            this.Controls.Add(this.NUD_MIN_USR);
            this.Controls.Add(this.NUD_MIN_CSL_R);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_R);
            this.Controls.Add(this.NUD_MAX_USR);
            this.Controls.Add(this.NUD_MAX_CSL_R);
            this.Controls.Add(this.NUD_MIN_USF);
            this.Controls.Add(this.NUD_MAX_USF);
            this.Controls.Add(this.tb_Adv_State);
            this.Controls.Add(this.cb_AddOr);
            this.Controls.Add(this.bt_AdvCon_Edit);
            this.Controls.Add(this.bt_EXIT);
            this.Controls.Add(this.bt_ADD);
            this.Controls.Add(this.lB_States);
            this.Controls.Add(this.bt_Delete);
            // Double buffering reduces flicker while the stretched background and button images
            // repaint.
            this.DoubleBuffered = true;
            // A fixed border with no maximize or minimize box keeps the client size set here
            // unless code changes it.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StateManagerFrm";
            // Kept above other windows; the code editor dialog is made TopMost to match.
            this.TopMost = true;
            // FormClosing writes the state list back; Load binds slots and lists states.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StateManagerFrm_FormClosing);
            this.Load += new System.EventHandler(this.StateManagerFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_TEAMSTATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_TEAMSTATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Layout for UserInterfaceEditor and RSC_Editor: the compass and time rows sit higher (465
        /// and 511 instead of 492 and 526), PX/PY are hidden at the top, and AI_UI_BG_State_Primary
        /// is the background.
        /// </summary>
        private void InitializeComponent_UNV()
        {
            // As in the other layout, the container comes first so toolTip1 can join it.
            this.components = new System.ComponentModel.Container();
            this.bt_ADD = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.lB_States = new System.Windows.Forms.ListBox();
            this.bt_EXIT = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt_AdvCon_Edit = new System.Windows.Forms.Button();
            this.tb_Adv_State = new System.Windows.Forms.TextBox();
            this.cb_AddOr = new System.Windows.Forms.ComboBox();
            this.NUD_MIN_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USF = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USF = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_TEAMSTATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_TEAMSTATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.tb_Time_Max = new System.Windows.Forms.TextBox();
            this.tb_Time_Min = new System.Windows.Forms.TextBox();
            this.lb_ST_Super = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_TEAMSTATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_TEAMSTATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).BeginInit();
            // Suspended for the same single layout pass as in InitializeComponent_U12_U19.
            this.SuspendLayout();
            // 
            // bt_ADD
            // 
            this.bt_ADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_ADD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_ADD.FlatAppearance.BorderSize = 0;
            this.bt_ADD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ADD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ADD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_ADD.Location = new System.Drawing.Point(81, 115);
            this.bt_ADD.Name = "bt_ADD";
            this.bt_ADD.Size = new System.Drawing.Size(32, 32);
            this.bt_ADD.TabIndex = 68;
            this.bt_ADD.UseVisualStyleBackColor = false;
            this.bt_ADD.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Delete.FlatAppearance.BorderSize = 0;
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_Delete.Location = new System.Drawing.Point(119, 115);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(32, 32);
            this.bt_Delete.TabIndex = 69;
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // lB_States
            // 
            this.lB_States.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lB_States.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lB_States.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lB_States.ForeColor = System.Drawing.Color.White;
            this.lB_States.FormattingEnabled = true;
            this.lB_States.ItemHeight = 16;
            this.lB_States.Location = new System.Drawing.Point(22, 153);
            this.lB_States.Name = "lB_States";
            this.lB_States.Size = new System.Drawing.Size(225, 418);
            this.lB_States.TabIndex = 70;
            this.lB_States.SelectedIndexChanged += new System.EventHandler(this.lB_States_SelectedIndexChanged);
            // 
            // bt_EXIT
            // 
            this.bt_EXIT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.bt_EXIT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_EXIT.FlatAppearance.BorderSize = 0;
            this.bt_EXIT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_EXIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_EXIT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_EXIT.Location = new System.Drawing.Point(155, 115);
            this.bt_EXIT.Name = "bt_EXIT";
            this.bt_EXIT.Size = new System.Drawing.Size(32, 32);
            this.bt_EXIT.TabIndex = 71;
            this.bt_EXIT.UseVisualStyleBackColor = false;
            this.bt_EXIT.Click += new System.EventHandler(this.bt_EXIT_Click);
            // 
            // bt_AdvCon_Edit
            // 
            this.bt_AdvCon_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            // Replaced by a crop in InvalidateAllPBs when PB_Init succeeds.
            this.bt_AdvCon_Edit.BackgroundImage = global::RED_StateMachine.Properties.Resources.edit1;
            this.bt_AdvCon_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_AdvCon_Edit.Enabled = false;
            this.bt_AdvCon_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvCon_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvCon_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.bt_AdvCon_Edit.Location = new System.Drawing.Point(559, 585);
            this.bt_AdvCon_Edit.Name = "bt_AdvCon_Edit";
            this.bt_AdvCon_Edit.Size = new System.Drawing.Size(36, 36);
            this.bt_AdvCon_Edit.TabIndex = 74;
            this.toolTip1.SetToolTip(this.bt_AdvCon_Edit, "Edit ");
            this.bt_AdvCon_Edit.UseVisualStyleBackColor = false;
            this.bt_AdvCon_Edit.Click += new System.EventHandler(this.bt_AdvCon_Edit_Click);
            // 
            // tb_Adv_State
            // 
            this.tb_Adv_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Adv_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Adv_State.Enabled = false;
            this.tb_Adv_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Adv_State.ForeColor = System.Drawing.Color.White;
            this.tb_Adv_State.Location = new System.Drawing.Point(356, 595);
            this.tb_Adv_State.Name = "tb_Adv_State";
            // Read-only here as well.
            this.tb_Adv_State.ReadOnly = true;
            this.tb_Adv_State.Size = new System.Drawing.Size(197, 20);
            this.tb_Adv_State.TabIndex = 72;
            // 
            // cb_AddOr
            // 
            this.cb_AddOr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cb_AddOr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_AddOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AddOr.Enabled = false;
            this.cb_AddOr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_AddOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_AddOr.ForeColor = System.Drawing.Color.White;
            this.cb_AddOr.FormattingEnabled = true;
            // The same two items in the same order, so index 1 is "&&" in both layouts.
            this.cb_AddOr.Items.AddRange(new object[] {
            " ||",
            "&&"});
            this.cb_AddOr.Location = new System.Drawing.Point(291, 595);
            this.cb_AddOr.Name = "cb_AddOr";
            this.cb_AddOr.Size = new System.Drawing.Size(59, 21);
            this.cb_AddOr.TabIndex = 73;
            this.cb_AddOr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_AddOr_DrawItem);
            // 
            // NUD_MIN_COMPASS
            // 
            this.NUD_MIN_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_COMPASS.Enabled = false;
            this.NUD_MIN_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_COMPASS.ForeColor = System.Drawing.Color.White;
            // The compass row is at y 465, 27 pixels above its place in the other layout.
            this.NUD_MIN_COMPASS.Location = new System.Drawing.Point(394, 465);
            this.NUD_MIN_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MIN_COMPASS.Name = "NUD_MIN_COMPASS";
            this.NUD_MIN_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_COMPASS.TabIndex = 92;
            this.NUD_MIN_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_PY
            // 
            this.NUD_MIN_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PY.Enabled = false;
            this.NUD_MIN_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PY.ForeColor = System.Drawing.Color.White;
            // The PX/PY editors are parked at the top and hidden, yet LoadConditionPanel still
            // binds them to slots when the pins exist.
            this.NUD_MIN_PY.Location = new System.Drawing.Point(436, 29);
            this.NUD_MIN_PY.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MIN_PY.Name = "NUD_MIN_PY";
            this.NUD_MIN_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PY.TabIndex = 93;
            this.NUD_MIN_PY.Visible = false;
            // 
            // NUD_MIN_DRANEBEX_B
            // 
            this.NUD_MIN_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_B.Enabled = false;
            this.NUD_MIN_DRANEBEX_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_B.Location = new System.Drawing.Point(394, 416);
            this.NUD_MIN_DRANEBEX_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_B.Name = "NUD_MIN_DRANEBEX_B";
            this.NUD_MIN_DRANEBEX_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_B.TabIndex = 88;
            this.NUD_MIN_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_B
            // 
            this.NUD_MIN_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_B.Enabled = false;
            this.NUD_MIN_CSL_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_B.ForeColor = System.Drawing.Color.White;
            // The CSL and DRANEBEX rows run from y 285 to 416 in this layout, one box every 25 or
            // 31 pixels.
            this.NUD_MIN_CSL_B.Location = new System.Drawing.Point(394, 335);
            this.NUD_MIN_CSL_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_B.Name = "NUD_MIN_CSL_B";
            this.NUD_MIN_CSL_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_B.TabIndex = 90;
            this.NUD_MIN_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_COMPASS
            // 
            this.NUD_MAX_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_COMPASS.Enabled = false;
            this.NUD_MAX_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_COMPASS.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_COMPASS.Location = new System.Drawing.Point(455, 465);
            this.NUD_MAX_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MAX_COMPASS.Name = "NUD_MAX_COMPASS";
            this.NUD_MAX_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_COMPASS.TabIndex = 94;
            this.NUD_MAX_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_USL
            // 
            this.NUD_MIN_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USL.Enabled = false;
            this.NUD_MIN_USL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USL.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USL.Location = new System.Drawing.Point(394, 193);
            this.NUD_MIN_USL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USL.Name = "NUD_MIN_USL";
            this.NUD_MIN_USL.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USL.TabIndex = 98;
            this.NUD_MIN_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_PY
            // 
            this.NUD_MAX_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PY.Enabled = false;
            this.NUD_MAX_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PY.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PY.Location = new System.Drawing.Point(497, 29);
            this.NUD_MAX_PY.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MAX_PY.Name = "NUD_MAX_PY";
            this.NUD_MAX_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PY.TabIndex = 99;
            this.NUD_MAX_PY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MAX_PY.Visible = false;
            // 
            // NUD_MAX_DRANEBEX_B
            // 
            this.NUD_MAX_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_B.Enabled = false;
            this.NUD_MAX_DRANEBEX_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_B.Location = new System.Drawing.Point(455, 416);
            this.NUD_MAX_DRANEBEX_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_B.Name = "NUD_MAX_DRANEBEX_B";
            this.NUD_MAX_DRANEBEX_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_B.TabIndex = 100;
            this.NUD_MAX_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_B
            // 
            this.NUD_MAX_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_B.Enabled = false;
            this.NUD_MAX_CSL_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_B.Location = new System.Drawing.Point(455, 335);
            this.NUD_MAX_CSL_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_B.Name = "NUD_MAX_CSL_B";
            this.NUD_MAX_CSL_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_B.TabIndex = 95;
            this.NUD_MAX_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USL
            // 
            this.NUD_MAX_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USL.Enabled = false;
            this.NUD_MAX_USL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USL.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USL.Location = new System.Drawing.Point(455, 193);
            this.NUD_MAX_USL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USL.Name = "NUD_MAX_USL";
            this.NUD_MAX_USL.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USL.TabIndex = 96;
            this.NUD_MAX_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_PX
            // 
            this.NUD_MIN_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PX.Enabled = false;
            this.NUD_MIN_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_PX.Location = new System.Drawing.Point(436, 3);
            this.NUD_MIN_PX.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MIN_PX.Name = "NUD_MIN_PX";
            this.NUD_MIN_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PX.TabIndex = 97;
            this.NUD_MIN_PX.Visible = false;
            // 
            // NUD_MAX_PX
            // 
            this.NUD_MAX_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PX.Enabled = false;
            this.NUD_MAX_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PX.Location = new System.Drawing.Point(497, 3);
            this.NUD_MAX_PX.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUD_MAX_PX.Name = "NUD_MAX_PX";
            this.NUD_MAX_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PX.TabIndex = 78;
            this.NUD_MAX_PX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // Hidden like the other PX/PY boxes; InitializeComponent_Inner sets its Maximum and
            // Value.
            this.NUD_MAX_PX.Visible = false;
            // 
            // NUD_MIN_DRANEBEX_G
            // 
            this.NUD_MIN_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_G.Enabled = false;
            this.NUD_MIN_DRANEBEX_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_G.Location = new System.Drawing.Point(394, 391);
            this.NUD_MIN_DRANEBEX_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_G.Name = "NUD_MIN_DRANEBEX_G";
            this.NUD_MIN_DRANEBEX_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_G.TabIndex = 79;
            this.NUD_MIN_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_G
            // 
            this.NUD_MAX_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_G.Enabled = false;
            this.NUD_MAX_DRANEBEX_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_G.Location = new System.Drawing.Point(455, 391);
            this.NUD_MAX_DRANEBEX_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_G.Name = "NUD_MAX_DRANEBEX_G";
            this.NUD_MAX_DRANEBEX_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_G.TabIndex = 80;
            this.NUD_MAX_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_G
            // 
            this.NUD_MIN_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_G.Enabled = false;
            this.NUD_MIN_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_G.Location = new System.Drawing.Point(394, 310);
            this.NUD_MIN_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_G.Name = "NUD_MIN_CSL_G";
            this.NUD_MIN_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_G.TabIndex = 75;
            this.NUD_MIN_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_G
            // 
            this.NUD_MAX_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_G.Enabled = false;
            this.NUD_MAX_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_G.Location = new System.Drawing.Point(455, 310);
            this.NUD_MAX_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_G.Name = "NUD_MAX_CSL_G";
            this.NUD_MAX_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_G.TabIndex = 76;
            this.NUD_MAX_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_R
            // 
            this.NUD_MIN_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_R.Enabled = false;
            this.NUD_MIN_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_R.Location = new System.Drawing.Point(394, 366);
            this.NUD_MIN_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_R.Name = "NUD_MIN_DRANEBEX_R";
            this.NUD_MIN_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_R.TabIndex = 77;
            this.NUD_MIN_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USR
            // 
            this.NUD_MIN_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USR.Enabled = false;
            this.NUD_MIN_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USR.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USR.Location = new System.Drawing.Point(394, 217);
            this.NUD_MIN_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USR.Name = "NUD_MIN_USR";
            this.NUD_MIN_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USR.TabIndex = 81;
            this.NUD_MIN_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_R
            // 
            this.NUD_MIN_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_R.Enabled = false;
            this.NUD_MIN_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_R.Location = new System.Drawing.Point(394, 285);
            this.NUD_MIN_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_R.Name = "NUD_MIN_CSL_R";
            this.NUD_MIN_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_R.TabIndex = 85;
            this.NUD_MIN_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_R
            // 
            this.NUD_MAX_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_R.Enabled = false;
            this.NUD_MAX_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_DRANEBEX_R.Location = new System.Drawing.Point(455, 366);
            this.NUD_MAX_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_R.Name = "NUD_MAX_DRANEBEX_R";
            this.NUD_MAX_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_R.TabIndex = 86;
            this.NUD_MAX_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USR
            // 
            this.NUD_MAX_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USR.Enabled = false;
            this.NUD_MAX_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USR.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USR.Location = new System.Drawing.Point(455, 217);
            this.NUD_MAX_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USR.Name = "NUD_MAX_USR";
            this.NUD_MAX_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USR.TabIndex = 87;
            this.NUD_MAX_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_R
            // 
            this.NUD_MAX_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_R.Enabled = false;
            this.NUD_MAX_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_R.Location = new System.Drawing.Point(455, 285);
            this.NUD_MAX_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_R.Name = "NUD_MAX_CSL_R";
            this.NUD_MAX_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_R.TabIndex = 82;
            this.NUD_MAX_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USF
            // 
            this.NUD_MIN_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USF.Enabled = false;
            this.NUD_MIN_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USF.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USF.Location = new System.Drawing.Point(394, 169);
            this.NUD_MIN_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USF.Name = "NUD_MIN_USF";
            this.NUD_MIN_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USF.TabIndex = 83;
            this.NUD_MIN_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USF
            // 
            this.NUD_MAX_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USF.Enabled = false;
            this.NUD_MAX_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USF.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USF.Location = new System.Drawing.Point(455, 169);
            this.NUD_MAX_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USF.Name = "NUD_MAX_USF";
            this.NUD_MAX_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USF.TabIndex = 84;
            this.NUD_MAX_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_TEAMSTATE
            // 
            this.NUD_MIN_TEAMSTATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_TEAMSTATE.Enabled = false;
            this.NUD_MIN_TEAMSTATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_TEAMSTATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_TEAMSTATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MIN_TEAMSTATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_TEAMSTATE.Name = "NUD_MIN_TEAMSTATE";
            this.NUD_MIN_TEAMSTATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_TEAMSTATE.TabIndex = 102;
            this.NUD_MIN_TEAMSTATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MIN_TEAMSTATE.Visible = false;
            // 
            // NUD_MAX_TEAMSTATE
            // 
            this.NUD_MAX_TEAMSTATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_TEAMSTATE.Enabled = false;
            this.NUD_MAX_TEAMSTATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_TEAMSTATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_TEAMSTATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MAX_TEAMSTATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_TEAMSTATE.Name = "NUD_MAX_TEAMSTATE";
            this.NUD_MAX_TEAMSTATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_TEAMSTATE.TabIndex = 101;
            this.NUD_MAX_TEAMSTATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MAX_TEAMSTATE.Visible = false;
            // 
            // NUD_MIN_SEN_STATE
            // 
            this.NUD_MIN_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_SEN_STATE.Enabled = false;
            this.NUD_MIN_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_SEN_STATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_SEN_STATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MIN_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Name = "NUD_MIN_SEN_STATE";
            this.NUD_MIN_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_SEN_STATE.TabIndex = 103;
            this.NUD_MIN_SEN_STATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Visible = false;
            // 
            // NUD_MAX_SEN_STATE
            // 
            this.NUD_MAX_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_SEN_STATE.Enabled = false;
            this.NUD_MAX_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_SEN_STATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_SEN_STATE.Location = new System.Drawing.Point(365, 12);
            this.NUD_MAX_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_SEN_STATE.Name = "NUD_MAX_SEN_STATE";
            this.NUD_MAX_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_SEN_STATE.TabIndex = 104;
            this.NUD_MAX_SEN_STATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MAX_SEN_STATE.Visible = false;
            // 
            // tb_Time_Max
            // 
            this.tb_Time_Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Time_Max.Enabled = false;
            this.tb_Time_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Max.ForeColor = System.Drawing.Color.White;
            // The time pair is at y 511 in this layout.
            this.tb_Time_Max.Location = new System.Drawing.Point(455, 511);
            this.tb_Time_Max.Name = "tb_Time_Max";
            this.tb_Time_Max.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Max.TabIndex = 106;
            this.tb_Time_Max.Text = "1000.00";
            // 
            // tb_Time_Min
            // 
            this.tb_Time_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Time_Min.Enabled = false;
            this.tb_Time_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Min.ForeColor = System.Drawing.Color.White;
            this.tb_Time_Min.Location = new System.Drawing.Point(394, 511);
            this.tb_Time_Min.Name = "tb_Time_Min";
            this.tb_Time_Min.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Min.TabIndex = 105;
            // The same defaults as the other layout, "0.00" and "1000.00".
            this.tb_Time_Min.Text = "0.00";
            // 
            // lb_ST_Super
            // 
            this.lb_ST_Super.AutoSize = true;
            this.lb_ST_Super.BackColor = System.Drawing.Color.Transparent;
            // The same reference point (500,500) in both layouts, so UpdateControlsPositionStart
            // works for either.
            this.lb_ST_Super.Location = new System.Drawing.Point(500, 500);
            this.lb_ST_Super.Name = "lb_ST_Super";
            this.lb_ST_Super.Size = new System.Drawing.Size(0, 13);
            this.lb_ST_Super.TabIndex = 107;
            // 
            // StateManagerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            // This background differs from the other layout's; PB_Init replaces it when the sheets
            // load.
            this.BackgroundImage = global::RED_StateMachine.Properties.Resources.AI_UI_BG_State_Primary;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The same 626x640 base client size as the other layout.
            this.ClientSize = new System.Drawing.Size(626, 640);
            this.Controls.Add(this.lb_ST_Super);
            this.Controls.Add(this.tb_Time_Max);
            this.Controls.Add(this.tb_Time_Min);
            this.Controls.Add(this.NUD_MIN_SEN_STATE);
            this.Controls.Add(this.NUD_MAX_SEN_STATE);
            this.Controls.Add(this.NUD_MIN_TEAMSTATE);
            this.Controls.Add(this.NUD_MAX_TEAMSTATE);
            this.Controls.Add(this.NUD_MIN_COMPASS);
            this.Controls.Add(this.NUD_MIN_PY);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_B);
            this.Controls.Add(this.NUD_MIN_CSL_B);
            this.Controls.Add(this.NUD_MAX_COMPASS);
            this.Controls.Add(this.NUD_MIN_USL);
            this.Controls.Add(this.NUD_MAX_PY);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_B);
            this.Controls.Add(this.NUD_MAX_CSL_B);
            this.Controls.Add(this.NUD_MAX_USL);
            this.Controls.Add(this.NUD_MIN_PX);
            this.Controls.Add(this.NUD_MAX_PX);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_G);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_G);
            this.Controls.Add(this.NUD_MIN_CSL_G);
            this.Controls.Add(this.NUD_MAX_CSL_G);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_R);
            this.Controls.Add(this.NUD_MIN_USR);
            this.Controls.Add(this.NUD_MIN_CSL_R);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_R);
            this.Controls.Add(this.NUD_MAX_USR);
            this.Controls.Add(this.NUD_MAX_CSL_R);
            this.Controls.Add(this.NUD_MIN_USF);
            this.Controls.Add(this.NUD_MAX_USF);
            this.Controls.Add(this.tb_Adv_State);
            this.Controls.Add(this.cb_AddOr);
            this.Controls.Add(this.bt_AdvCon_Edit);
            this.Controls.Add(this.bt_EXIT);
            this.Controls.Add(this.bt_ADD);
            this.Controls.Add(this.lB_States);
            this.Controls.Add(this.bt_Delete);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StateManagerFrm";
            // TopMost in this layout too.
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StateManagerFrm_FormClosing);
            this.Load += new System.EventHandler(this.StateManagerFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_TEAMSTATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_TEAMSTATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
