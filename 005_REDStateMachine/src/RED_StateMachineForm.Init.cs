/*
 * Sets up the state-machine editor form and moves data between its controls and the AI model. Load
 * reloads the AI source each time it runs, and on the first run checks the key and calls the init
 * method. Init fills the combo boxes, registers nine global input variables and loads a saved .smp
 * strategy if one exists. LoadConditionPanel and LoadActionPanel pair interface pins, by position,
 * with fixed lists of min/max and actuator controls, and keep those pairings in sensorCC and
 * actuatorCC. UpdateGUI_Node and EnAbleEditComponent both walk those two lists, so they only reach
 * the controls the panel loaders have mapped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CS.Base.Doc;
using DRANEBEX.AI;
using CBase;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Doc = CS.Base.Doc;

namespace RED_StateMachine
{
    public partial class RED_StateMachineForm : System.Windows.Forms.Form
    {
        #region Init TAB1

        /// <summary>
        /// Runs on every Load. After the first run, bInited makes later runs only drop AIDLL and
        /// expand the tree, skipping layout, the key check and init.
        /// </summary>
        private void RED_StateMachineForm_Load(object sender, EventArgs e)
        {
            this.VisibleChanged += RED_StateMachineForm_VisibleChanged;

            // In bICooL mode the play button stays disabled for the form's whole life.
            if(CSF.bICooL)
            {
                bt_PlayAIRed.Enabled = false;
            }
            
            // Called before the bInited check, so the AI source is reloaded for the current
            // programming language on every Load, even when the rest of set-up is skipped.
            AI_Manager.LoadAISource(2, (int)LanHelp.iProgLan, false);
            if (bInited)
            {
                AIDLL = null;
                tree_Strategy.ExpandAll();
                return;
            }
            // bInited is set before the key check, so a mismatched key closes the form with layout
            // done but init never run.
            UpdateControlsPositionLoad();
            bInited = true;

            if (!YourKey.Equals(MyKey))
            {
                Close();
                return;
            }
            RED_StateMachineForm_Init();
        }

        /// <summary>
        /// The editor's set-up, run by Load once the key has matched.
        /// </summary>
        private void RED_StateMachineForm_Init()
        {
            Doc.RscSYS.InitTool();
            
            // Clearing first leaves each action listed once. HitBall, PickUp and Drop are left out
            // on LineFollowerEliteMaze, so later entries sit at different positions: GotoLoad is
            // item 7 normally but item 4 on that platform.
            cb_KeyAction.Items.Clear();
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.None));
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.Start));
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.Stop));
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.Reset));
            if (Doc.RscSYS.curPltfm.AppID != Doc.RscSYS.RSCAppID.LineFollowerEliteMaze)
            {
                cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.HitBall));
                cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.PickUp));
                cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.Drop));
            }           
            
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.GotoLoad));
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.SuperfanOn));
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.SuperfanOff));         
            cb_KeyAction.Items.Add(new KeyActionItem(TribotKeyAction.LiftUpLSB));

            // Index 0 is the None action.
            cb_KeyAction.SelectedIndex = 0;

            // Durations 1 to 59 step by 1, then 60, 65, 70, 75 and 80 step by 5, giving 64
            // entries; index 0 is duration 1.
            for (int i = 1; i < 60; i++)
            {
                cb_Duration.Items.Add(new DurationItem(i));
            }
            for (int i = 60; i <= 80; i += 5)
            {
                cb_Duration.Items.Add(new DurationItem(i));
            }
            // The LED box offers the integer values 0, 1 and 2; UpdateGUI_Node later selects among
            // them by value.
            cB_LED1.Items.Add(0);
            cB_LED1.Items.Add(1);
            cB_LED1.Items.Add(2);

            cb_Duration.SelectedIndex = 0;
            // Index 1 is the second AND/OR entry. On Python the entries are replaced further down
            // with " or " and " and ".
            cb_AddOr.SelectedIndex = 1;

            Load_StateMachine(true);

            // After the clear, the list holds exactly the nine input variables added below. Each
            // has length 0 and a starting value of "0", except CurAction, which starts at "-1".
            AI_Manager.AI.GVariables.Clear();
            VariableDesp vd = new VariableDesp();
            vd.Name = "Duration";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "SuperDuration";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "CurAction";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "-1";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "CurGame";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "SuperObj_Num";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "SuperObj_X";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "SuperObj_Y";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "Teleport";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            vd = new VariableDesp();
            vd.Name = "LoadedObjects";
            vd.VarType = VariableType._INPUT_;
            vd.ArraryLength = 0;
            vd.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vd);

            // Both advanced text boxes share one empty strip, which takes the place of the text
            // box's built-in right-click menu.
            ContextMenuStrip cms = new ContextMenuStrip();
            tb_Adv_Action.ContextMenuStrip = cms;
            tb_Adv_State.ContextMenuStrip = cms;            


            LoadDefaultInterface();
            bHasInialized = true;
            // The root node's text joins the team name, the world string and the localized word
            // for statements.
            tree_Strategy.Nodes[0].Text = AI_Manager.AI.TeamName + GetWorldString() + Doc.RscSYS.Get(" Statements", " 语句");

            // The folder and the name are joined with no separator, so the folder must already end
            // with one: folder "Proj\" and name "Red" give "Proj\Red.smp". A null folder counts as
            // empty here, and the folder check below then refuses the load.
            string sddname = AI_Manager.AI.ProjectFolder + AI_Manager.AI.ProjectName + ".smp";
            
            if (File.Exists(sddname) && AI_Manager.AI.ProjectFolder!=null && AI_Manager.AI.ProjectFolder.Length>0)
            {
                Inner_Load_Strategy(sddname, false, "");
            }
            else
            {
                // Without a saved file, only the tree icons are refreshed.
                UpdateTreeImageIndex();
            }
            // Marks the just-loaded project as unmodified; TB_TextChanged clears this flag on the
            // next edit.
            bProjectSaved = true;
            // The world handlers are called directly with null arguments. LineFollowerEliteMaze
            // and bICooL start in world 2 and lock out world 1.
            if (Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.LineFollowerEliteMaze || CSF.bICooL)
            {
                bt_World2_Click(null, null); bt_World1.Enabled = false;
            }
            else
            {
                bt_World1_Click(null, null);
            }

            // The version tags carry the platform's enum name, for example "RSC_AI2020:TriBot".
            AIVersion_20 = "RSC_AI2020:" + Doc.RscSYS.curPltfm.AppID.ToString();
            AIVersion_23= "RSC_AI2023:" + Doc.RscSYS.curPltfm.AppID.ToString();

            InvalidateAllPBs();
            UpdateComponent_BackColor();
            ChangToolTipContent();

            if (CSF.bAssessment && Doc.RscSYS.curPltfm.AppID != Doc.RscSYS.RSCAppID.LineFollowerEliteMaze)
            {
                bt_Edit_AIFun.Visible = true;
            }

            // The Python generate button appears only for these three platforms, and only when the
            // language is Python.
            if ((Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.LineFollowerEliteMaze || Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.Sprocket || Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.TriBot) && LanHelp.iProgLan == ProgramLan.Python)
            {
                bt_Gen_Python.Visible = true;
            }

            if (CSF.bICooL || LanHelp.iProgLan == ProgramLan.Python)
            {
                bt_Uploader.Enabled = false;
                // The uploader's Tag must hold a PB_BMP_U, or this cast throws; its Disable bitmap
                // becomes the greyed-out button face.
                PB_BMP_U pb = (PB_BMP_U)bt_Uploader.Tag;
                bt_Uploader.BackgroundImage = pb.Disable;
            }

            if(LanHelp.iProgLan == ProgramLan.Python)
            {
                cb_AddOr.Items.Clear();
                cb_AddOr.Items.Add(" or ");
                cb_AddOr.Items.Add(" and ");
            }

            // In assessment mode, 3 total tasks give the entries "Task 1" to "Task 3".
            // Assessment_CurTask is a zero-based index and must be below the total. Both world
            // buttons are hidden so the world cannot be switched.
            if (CSF.bAssessment)
            {
                cB_Task.Visible = true;
                cB_Task.Items.Clear();
                for (int i = 0; i < CSF.Assessment_TotalTasks; i++)
                {
                    cB_Task.Items.Add("Task " + (i + 1).ToString());
                }
                cB_Task.SelectedIndex = CSF.Assessment_CurTask;

                bt_World1.Visible = false;
                bt_World2.Visible = false;
            }
            else
            {
                // Outside assessment mode the task box is only hidden; its entries are left as
                // they are.
                if (cB_Task != null)
                {
                    cB_Task.Visible = false;
                }
            }

        }

        /// <summary>
        /// Each time the form is shown again, re-selects the current assessment task. The count
        /// check skips the selection when the index is past the end of the list.
        /// </summary>
        private void RED_StateMachineForm_VisibleChanged(object sender, EventArgs e)
        {
            if (cB_Task == null)
                return;

            if (this.Visible && cB_Task.Items.Count > CSF.Assessment_CurTask)
            {
                cB_Task.SelectedIndex =  CSF.Assessment_CurTask;
            }
        }

        /// <summary>
        /// Chooses the background: LineFollowerEliteMaze first, then any platform with coordinates,
        /// then the plain image.
        /// </summary>
        private System.Drawing.Bitmap GetBackGroundBMP()
        {
            if (Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.LineFollowerEliteMaze)
                return RED_StateMachine.Properties.Resources.AI_UI_BG_FirstStep;
            else if(Doc.RscSYS.curPltfm.bHasCordinate)
                return RED_StateMachine.Properties.Resources.AI_UI_BG_Primary;
            return RED_StateMachine.Properties.Resources.AI_UI_BG;
        }

        /// <summary>
        /// On platforms without coordinates, the min/max pairs are moved into rows at x 364 and
        /// 424, 28 pixels apart within a group, and the position pair is hidden. Platforms with
        /// coordinates keep the designer layout. The background is also swapped to match.
        /// </summary>
        private void LoadConditionPanelGUI()
        {
            if (!Doc.RscSYS.curPltfm.bHasCordinate)
            {
                NUD_MIN_USF.Location = new Point(364, 128); NUD_MAX_USF.Location = new Point(424, 128);
                NUD_MIN_USL.Location = new Point(364, 156); NUD_MAX_USL.Location = new Point(424, 156);
                NUD_MIN_USR.Location = new Point(364, 184); NUD_MAX_USR.Location = new Point(424, 184);

                NUD_MIN_CSL_R.Location = new Point(364, 256); NUD_MAX_CSL_R.Location = new Point(424, 256);
                NUD_MIN_CSL_G.Location = new Point(364, 284); NUD_MAX_CSL_G.Location = new Point(424, 284);
                NUD_MIN_CSL_B.Location = new Point(364, 312); NUD_MAX_CSL_B.Location = new Point(424, 312);

                NUD_MIN_DRANEBEX_R.Location = new Point(364, 354); NUD_MAX_DRANEBEX_R.Location = new Point(424, 354);
                NUD_MIN_DRANEBEX_G.Location = new Point(364, 382); NUD_MAX_DRANEBEX_G.Location = new Point(424, 382);
                NUD_MIN_DRANEBEX_B.Location = new Point(364, 410); NUD_MAX_DRANEBEX_B.Location = new Point(424, 410);

                NUD_MIN_PX.Visible = false;NUD_MAX_PX.Visible = false;
                NUD_MIN_PY.Visible = false; NUD_MAX_PY.Visible = false;

                NUD_MIN_COMPASS.Location = new Point(364, 455); NUD_MAX_COMPASS.Location = new Point(424, 455);
                tb_Time_Min.Location = new Point(364, 493); tb_Time_Max.Location = new Point(424, 493);
                if (Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.LineFollowerEliteMaze)
                {
                    this.BackgroundImage = (System.Drawing.Image)(RED_StateMachine.Properties.Resources.AI_UI_BG_FirstStep);
                }
                else
                    this.BackgroundImage = (System.Drawing.Image)(RED_StateMachine.Properties.Resources.AI_UI_BG_Primary);
            }

            return;

        }

        /// <summary>
        /// Maps each kept input-side pin to one min/max control pair and records the pin in
        /// AI_Manager.Sensors.
        /// </summary>
        private void LoadConditionPanel()
        {
            // Both lists are cleared first, so a pin-count mismatch below leaves them empty rather
            // than stale.
            AI_Manager.Sensors.Clear();

            this.sensorCC.Clear();
            #region CreateMinMaxController
            //创建MinMax控件对
            int index = -1;

            // The two lists are parallel: 14 pairs in a fixed order, namely state, three
            // ultrasonic, three CSL colour, three DRANEBEX colour, PX, PY, compass and time.
            List<Control> Max_ctrl = new List<Control>();
            List<Control> Min_ctrl = new List<Control>();

            Min_ctrl.Add(NUD_MIN_SEN_STATE); Max_ctrl.Add(NUD_MAX_SEN_STATE);
            Min_ctrl.Add(NUD_MIN_USF); Max_ctrl.Add(NUD_MAX_USF);
            Min_ctrl.Add(NUD_MIN_USL); Max_ctrl.Add(NUD_MAX_USL);
            Min_ctrl.Add(NUD_MIN_USR); Max_ctrl.Add(NUD_MAX_USR);

            Min_ctrl.Add(NUD_MIN_CSL_R);
            Max_ctrl.Add(NUD_MAX_CSL_R);
            Min_ctrl.Add(NUD_MIN_CSL_G);
            Max_ctrl.Add(NUD_MAX_CSL_G);
            Min_ctrl.Add(NUD_MIN_CSL_B);
            Max_ctrl.Add(NUD_MAX_CSL_B);

            Min_ctrl.Add(NUD_MIN_DRANEBEX_R);
            Max_ctrl.Add(NUD_MAX_DRANEBEX_R);
            Min_ctrl.Add(NUD_MIN_DRANEBEX_G);
            Max_ctrl.Add(NUD_MAX_DRANEBEX_G);
            Min_ctrl.Add(NUD_MIN_DRANEBEX_B);
            Max_ctrl.Add(NUD_MAX_DRANEBEX_B);

            Min_ctrl.Add(NUD_MIN_PX); Max_ctrl.Add(NUD_MAX_PX);
            Min_ctrl.Add(NUD_MIN_PY); Max_ctrl.Add(NUD_MAX_PY);

            Min_ctrl.Add(NUD_MIN_COMPASS); Max_ctrl.Add(NUD_MAX_COMPASS);

            Min_ctrl.Add(tb_Time_Min); Max_ctrl.Add(tb_Time_Max);

            // InputPins plus InOutPins must total exactly 14. Otherwise nothing is mapped, and the
            // message appears only when input pins exist.
            if (Min_ctrl.Count != AI_Manager.AI.MB_Interface.InputPins.Count+AI_Manager.AI.MB_Interface.InOutPins.Count)
            {
                if (AI_Manager.AI.MB_Interface.InputPins.Count>0)
                LanHelp.Show("Input Pin Error : MinMax GUI Controls", "初始接口错误（Pin）");
                return;
            }

            SensorControlComponent cc;
            // InOutPins come first, then InputPins, sharing one index. The index advances only for
            // kept pins, so a skipped unnamed or Output pin uses up no control, and the kept pins
            // fill controls 0, 1, 2 and so on in order.
            foreach(ParameterDesp v in AI_Manager.AI.MB_Interface.InOutPins)
            {     
                if (v.Name == null || v.Name.Length < 1)
                    continue;

                if (v.bInOut == InOut.Output)
                    continue;

                index++;

                cc.Min_Teldeno = Min_ctrl[index];
                cc.Max_Teldeno = Max_ctrl[index];

                // For NumericUpDown pairs, both Tags are read from the min control: the min
                // control's Tag gets its Minimum and the max control's Tag gets the min control's
                // Maximum. TB_TextChanged later compares a control's Maximum with its Tag to tell
                // the upper-bound field from the lower one.
                if (cc.Min_Teldeno.GetType() == NUD_MIN_USF.GetType())
                {
                    cc.Min_Teldeno.Tag = ((NumericUpDown)cc.Min_Teldeno).Minimum;
                    cc.Max_Teldeno.Tag = ((NumericUpDown)cc.Min_Teldeno).Maximum;
                }
                cc.Disp_Teldeno = null;
                cc.index = index;
                cc.Name = v.Name;
                this.sensorCC.Add(cc);

                AI_Manager.Sensors.Add(v);
            }


            // Same mapping for the plain input pins, continuing the index left by the InOut loop.
            foreach (ParameterDesp v in AI_Manager.AI.MB_Interface.InputPins)
            {
                if (v.Name == null || v.Name.Length < 1)//空接口
                    continue;

                if (v.bInOut == InOut.Output)
                    continue;

                index++;
                SensorControlComponent sc;
                sc.Min_Teldeno = Min_ctrl[index];
                sc.Max_Teldeno = Max_ctrl[index];

                sc.Disp_Teldeno = null;
                sc.index = index;
                sc.Name = v.Name;
                this.sensorCC.Add(sc);

                if (sc.Min_Teldeno.GetType() == NUD_MIN_USF.GetType())
                {
                    sc.Min_Teldeno.Tag = ((NumericUpDown)sc.Min_Teldeno).Minimum;
                    sc.Max_Teldeno.Tag = ((NumericUpDown)sc.Min_Teldeno).Maximum;
                }

                AI_Manager.Sensors.Add(v);
            }


            // Only NumericUpDown pairs get the range/colour handler and the digit filter; the time
            // text boxes get TB_TextChanged_Time instead.
            foreach (SensorControlComponent cc1 in sensorCC)
            {
                if (cc1.Min_Teldeno.GetType() == NUD_MAX_CSL_B.GetType())
                {
                    ((NumericUpDown)cc1.Min_Teldeno).TextChanged += new EventHandler(TB_TextChanged);
                    ((NumericUpDown)cc1.Max_Teldeno).TextChanged += new EventHandler(TB_TextChanged);

                    ((NumericUpDown)cc1.Min_Teldeno).KeyPress += new KeyPressEventHandler(NUD_KeyPress);
                    ((NumericUpDown)cc1.Max_Teldeno).KeyPress += new KeyPressEventHandler(NUD_KeyPress);
                }
            }

            // The loaded-object pair is not in sensorCC, so it is wired and tagged here on its
            // own. Its max Tag is its own Maximum, so the Tag test in TB_TextChanged works for it
            // too.
            NUD_MIN_LoadedObject.TextChanged += new EventHandler(TB_TextChanged);
            NUD_MAX_LoadedObject.TextChanged += new EventHandler(TB_TextChanged);

            NUD_MIN_LoadedObject.KeyPress += new KeyPressEventHandler(NUD_KeyPress);
            NUD_MAX_LoadedObject.KeyPress += new KeyPressEventHandler(NUD_KeyPress);

            NUD_MIN_LoadedObject.Tag = NUD_MIN_LoadedObject.Minimum;
            NUD_MAX_LoadedObject.Tag = NUD_MAX_LoadedObject.Maximum;

            tb_Time_Min.TextChanged += new EventHandler(TB_TextChanged_Time);
            tb_Time_Max.TextChanged += new EventHandler(TB_TextChanged_Time);

            #endregion

        }

        /// <summary>
        /// Checks a time box against 0–1000. The default is 0 for the min box and 1000 for the max
        /// box. A value at its default shows white and any other valid value shows lime. Typing
        /// 1500 in the max box shows the message and resets the text to "1000", which fires this
        /// handler again and turns the box white.
        /// </summary>
        private void TB_TextChanged_Time(object sender, EventArgs e)
        {
            TextBox tb = null;
            try
            {
                bool bMax = true;

                foreach (SensorControlComponent cc in sensorCC)
                {
                    // Only pairs whose controls are TextBoxes are searched. Here bMax false marks
                    // the sender as the max box.
                    if (cc.Min_Teldeno != null && cc.Max_Teldeno != null && cc.Min_Teldeno.GetType().ToString().Contains("TextBox"))
                    {
                        if ((object)cc.Max_Teldeno == sender)
                        {
                            tb = (TextBox)cc.Max_Teldeno;
                            bMax = false;
                            break;
                        }
                        else if ((object)cc.Min_Teldeno == sender)
                        {
                            tb = (TextBox)cc.Min_Teldeno;
                            break;
                        }

                    }
                }

                // Senders not found among the time boxes are ignored.
                if (tb == null)
                    return;

                string ms_limit = Doc.RscSYS.Get("The value is from 0 to 1000.", "取值范围为0到1000。");
                // An empty box keeps its current colour until a value is typed.
                if (tb.Text == null || tb.Text.Length == 0)
                    return;
                float MaxDef = 0; //数值的缺省

                if (!bMax)
                    MaxDef = 1000;

                // Text that cannot be parsed makes Convert.ToSingle throw, and the catch paints
                // the box red.
                float val = Convert.ToSingle(tb.Text);

                if (val < 0 || val > 1000)
                {
                    LanHelp.Show(ms_limit, ms_limit);
                    tb.Text = MaxDef.ToString();
                    val = MaxDef;
                    return;
                }

                if (val == MaxDef)
                {
                    tb.ForeColor = Color.White;
                }
                else
                {
                    tb.ForeColor = Color.Lime;
                }

            }
            catch (Exception ex)
            {
                tb.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Every text change marks the project unsaved, even when the value is then rejected.
        /// </summary>
        private void TB_TextChanged(object sender, EventArgs e)
        {
            bProjectSaved = false;
            try
            {
                if (sender == null)
                    return;
                // Only NumericUpDown senders are checked; any other sender just clears the saved
                // flag.
                if (sender.GetType() == NUD_MAX_USF.GetType())
                {
                    NumericUpDown nud = (NumericUpDown)sender;

                    bool bMax = true;
                    // A control whose Maximum equals its Tag is treated as the upper-bound field.
                    // Only max controls get such a Tag from LoadConditionPanel, since the min
                    // controls hold their Minimum.
                    if (nud.Maximum.Equals(nud.Tag))
                        bMax = false;

                    // The upper bound is cast to int for display, so a decimal Maximum shows
                    // without a fraction.
                    string ms_limit = Doc.RscSYS.Get("The value is from " + nud.Minimum.ToString() + " to " + ((int)nud.Maximum).ToString()+".", "变量取值范围从"+nud.Minimum.ToString()+" 到 "+((int)nud.Maximum).ToString()+".");

                    if (nud.Text == null || nud.Text.Length == 0)
                        return;

                    // Non-numeric text makes ToInt32 throw, and the catch shows the exception
                    // message.
                    int val = Convert.ToInt32(nud.Text);
                    // Out-of-range values return with no message and no colour change.
                    if (val < nud.Minimum || val > nud.Maximum)
                    {
                        return;
                    }

                    // For a 0–255 pair, typing 40 in the min field turns it lime and typing 0
                    // restores CurTextColor. The max field restores CurTextColor only at 255.
                    nud.Value = (int)val;

                    if (bMax)
                    {
                        if (nud.Value == nud.Minimum)
                        {
                            nud.ForeColor = CurTextColor;
                        }
                        else
                        {
                            nud.ForeColor = Color.Lime;
                        }                        
                    }
                    else
                    {
                        if (nud.Value == nud.Maximum)
                        {
                            nud.ForeColor = CurTextColor;
                        }
                        else
                        {
                            nud.ForeColor = Color.Lime;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LanHelp.Show(ex.Message, ex.Message);
            }
        }

        private void NUD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and code 8 are let through; every other key, including '-' and '.', is
            // swallowed, so a minus sign cannot be typed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)//8=Del
                e.Handled = true;
        }

        /// <summary>
        /// Writes the node's state sensors and action actuators into the mapped controls, using
        /// each component's stored index into the node's arrays. It then sets the advanced texts,
        /// the action type, the exit state, the AND/OR choice, the duration and the key action.
        /// </summary>
        private void UpdateGUI_Node(SM_Node ai_node)
        {
            if (ai_node == null) return;

            SM_State state = ai_node.State;
            SM_Action action = ai_node.Action;

            #region UpdateTBState
            // Numeric pairs load ValMin directly and clamp ValMax to the control's Maximum: 300
            // against a Maximum of 255 sets Value to 255. The Text lines after that write the raw
            // stored numbers. Text-box pairs hold hundredths shown with two decimals: 1250 becomes
            // 12.5005, shown as "12.50". The added 0.0005 nudges values up before the two-decimal
            // formatting.
            foreach (SensorControlComponent cc in sensorCC)
            {
                int index = cc.index;
                if (cc.Min_Teldeno.GetType() == NUD_MAX_CSL_B.GetType())
                {
                    ((NumericUpDown)cc.Min_Teldeno).Value = state.sensors[index].ValMin;
                    decimal dVal = ((NumericUpDown)cc.Max_Teldeno).Maximum;

                    int int_val = state.sensors[index].ValMax;
                    ((NumericUpDown)cc.Max_Teldeno).Value = int_val > dVal ? dVal : int_val;

                    ((NumericUpDown)cc.Min_Teldeno).Text = state.sensors[index].ValMin.ToString();
                    ((NumericUpDown)cc.Max_Teldeno).Text = state.sensors[index].ValMax.ToString();

                }
                else
                {
                    ((TextBox)cc.Min_Teldeno).Text = (state.sensors[index].ValMin / 100f + 0.0005).ToString("F2");
                    ((TextBox)cc.Max_Teldeno).Text = (state.sensors[index].ValMax / 100f + 0.0005).ToString("F2");
                }
            }
            #endregion

            #region UpdateTBAction
            // Each actuator control is filled by its type. A ComboBox is selected by value, so the
            // boxed val must equal one of its items, such as LED values 0, 1 or 2.
            foreach (ActuatorControlComponet cc in actuatorCC)
            {
                int index = cc.index;

                if (cc.component.GetType().ToString().Contains("TextBox"))
                {
                    ((TextBox)cc.component).Text = action.actuators[index].val.ToString();
                }
                else if (cc.component.GetType().ToString().Contains("ComboBox"))
                {
                    ((ComboBox)cc.component).SelectedItem = action.actuators[index].val;
                }
                else if (cc.component.GetType() == NUD_MIN_USL.GetType())
                {
                    ((NumericUpDown)cc.component).Value = action.actuators[index].val;
                }
            }
            #endregion

            tb_Adv_State.Text = state.Adv_State;

            if (Doc.RscSYS.curPltfm.AppID == Doc.RscSYS.RSCAppID.LineFollowerEliteMaze)
            {
                if (state.Adv_State != null && state.Adv_State.Length > 8)
                {
                    if (state.Adv_State.Substring(0, 4).Equals("/*LO"))
                    {
                        NUD_MIN_LoadedObject.Value = (int)(state.Adv_State[4] - '0');
                        NUD_MAX_LoadedObject.Value = (int)(state.Adv_State[5] - '0');
                    }
                }
                else
                {
                    NUD_MIN_LoadedObject.Value = 0;
                    NUD_MAX_LoadedObject.Value = 6;
                }
            }

            tb_Adv_Action.Text = action.Adv_Action;

            // Any type other than NonInterupt or Super selects the Default radio button.
            if (action.type == ACTION_TYPE.NonInterupt)
            {
                rB_ST_NonInterupt.Checked = true;
            }
            else if (action.type == ACTION_TYPE.Super)
            {
                rB_ST_Super.Checked = true;
            }
            else
            {
                rB_ST_Default.Checked = true;
            }

            cb_ExitState.SelectedItem = action.ExitState;

            // An AND/OR value missing from the current entries falls back to index 1.
            cb_AddOr.SelectedItem = state.AndOr;
            if (cb_AddOr.SelectedItem == null)
                cb_AddOr.SelectedIndex = 1;

            // Only NonInterupt actions let the user pick an exit state.
            if (action.type == ACTION_TYPE.NonInterupt)
                cb_ExitState.Enabled = true;
            else
                cb_ExitState.Enabled = false;

            // This writes back into the node itself, so a stored 0 becomes 1 in the model as well
            // as in the box.
            if (action.Duration == 0) action.Duration = 1;//最小值是1

            // Durations are matched by value; a duration not in the list, such as 62, leaves the
            // previous selection in place.
            foreach (var item in cb_Duration.Items)
            {
                DurationItem d = (DurationItem)item;
                if (d.i == action.Duration)
                {
                    cb_Duration.SelectedItem = item;
                    break;
                }
            }


            //KeyAction
            cb_KeyAction.SelectedItem = action.KeyAction;
            // Key actions are matched by keyAct rather than position, because the list order
            // changes on LineFollowerEliteMaze.
            foreach (var item in cb_KeyAction.Items)
            {
                KeyActionItem d = (KeyActionItem)item;
                if (d.keyAct == action.KeyAction)
                {
                    cb_KeyAction.SelectedItem = item;
                    break;
                }
            }

        }

        /// <summary>
        /// Enables or disables every mapped editing control. The position pair is skipped in the
        /// loop and set afterwards, enabled only in world 2 and only when val is true, so in world
        /// 1 it stays disabled. The advanced text boxes stay read-only either way.
        /// </summary>
        private void EnAbleEditComponent(bool val)
        {
            #region update Sensors
            foreach (SensorControlComponent cc in sensorCC)
            {
                if (cc.Min_Teldeno == NUD_MIN_PX || cc.Min_Teldeno == NUD_MIN_PY || cc.Max_Teldeno == NUD_MAX_PX || cc.Max_Teldeno == NUD_MAX_PY)
                    continue;

                cc.Min_Teldeno.Enabled = val;
                cc.Max_Teldeno.Enabled = val;
            }
            #endregion
            #region update Actuators
            foreach (ActuatorControlComponet cc in actuatorCC)
            {
                cc.component.Enabled = val;
            }
            #endregion
            NUD_MIN_LoadedObject.Enabled = val;
            NUD_MAX_LoadedObject.Enabled = val;

            bool bz = false;
            if (_WorldID == 2 && val)
            {
                bz = true;
            }
            NUD_MIN_PX.Enabled = bz; NUD_MAX_PX.Enabled = bz;
            NUD_MIN_PY.Enabled = bz; NUD_MAX_PY.Enabled = bz;

            tb_Adv_Action.ReadOnly = true;
            tb_Adv_State.ReadOnly = true;

            cb_Duration.Enabled = val;
            cb_KeyAction.Enabled = val;

            cb_AddOr.Enabled = val;

            Update_Statement_ActionTpye_ForeColor();
        }

        /// <summary>
        /// Maps output-side pins to four fixed controls: state, left wheel, right wheel and LED.
        /// The controls are reset to -1, 0, 0 and the first LED entry before the count check.
        /// </summary>
        private void LoadActionPanel()
        {
            int index = -1;
            List<Control> actuator_ctrl = new List<Control>();

            nUD_ACT_STATE.Value = -1;
            nUD_WheelRight.Value = 0;
            nUD_WheelLeft.Value = 0;

            cB_LED1.SelectedIndex = 0;
            actuator_ctrl.Add(nUD_ACT_STATE);
            actuator_ctrl.Add(nUD_WheelLeft);
            actuator_ctrl.Add(nUD_WheelRight);
            actuator_ctrl.Add(cB_LED1);
            // InOutPins plus OutputPins must total 4. On a mismatch it returns before actuatorCC
            // is cleared, so the previous mapping stays in place.
            if (actuator_ctrl.Count != AI_Manager.AI.MB_Interface.OutputPins.Count+AI_Manager.AI.MB_Interface.InOutPins.Count)
            { if (AI_Manager.AI.MB_Interface.OutputPins.Count > 0) LanHelp.Show("Output Pin Error!", "输出接口错误！"); return; }

            actuatorCC.Clear();

            AI_Manager.Actions.Clear();

            // Unlike the condition panel, the index advances before the empty-name skip, so each
            // pin keeps its positional control. With one InOut pin and an unnamed second output
            // pin, the left wheel and LED are mapped and the right wheel (index 2) is left
            // unmapped. No Output/Input direction filter is applied here.
            foreach(ParameterDesp v in AI_Manager.AI.MB_Interface.InOutPins)
            {
                index++;
                if (v.Name == null || v.Name.Length < 1)//空接口
                    continue;
                ActuatorControlComponet cc = new ActuatorControlComponet();
                cc.index = index;
                cc.component = actuator_ctrl[index];
                actuatorCC.Add(cc);

                AI_Manager.Actions.Add(v);
            }

            foreach(ParameterDesp v in AI_Manager.AI.MB_Interface.OutputPins)
            {
                index++;
                if (v.Name == null || v.Name.Length < 1)//空接口
                    continue;
                ActuatorControlComponet cc = new ActuatorControlComponet();
                cc.index = index;
                cc.component = actuator_ctrl[index];
                actuatorCC.Add(cc);

                AI_Manager.Actions.Add(v);
            }

        }
   
        /// <summary>
        /// Picks the tree icon: 1 for Default, 2 for Super and 3 for any other type, plus 3 when
        /// the node has children, so a Super node with children gets 5. The node's Tag must be an
        /// SM_Node.
        /// </summary>
        private void UpdateTreeNodeImageIdex(TreeNode nd1)
        {
            int index = 3;
            ACTION_TYPE type = ((SM_Node)nd1.Tag).Action.type;
            if(type==ACTION_TYPE.Default)
            {
                index = 1;
            }
            else if(type==ACTION_TYPE.Super)
            {
                index = 2;
            }
            if(nd1.Nodes.Count>0)
            {
                index += 3;
            }
            nd1.ImageIndex = index;
            nd1.SelectedImageIndex = index;
        }

        /// <summary>
        /// Maps component ids to icons by fixed ranges, which do not overlap, so their order does
        /// not matter. For example, 44 gives the colour sensor icon, while any unmatched id, such
        /// as 60 or a negative one, falls through to TeamName.
        /// </summary>
        public static Image GetComponentImage(int id)
        {
            if (id >= 42 && id <= 53)
                return RED_StateMachine.Properties.Resources.ColorSensor;
            if (id == 58)
                return RED_StateMachine.Properties.Resources.Compass;

            if (id >= 18 && id <= 21)
                return RED_StateMachine.Properties.Resources.LED;
            if (id == 61)
                return RED_StateMachine.Properties.Resources.Time;
            if (id >= 25 && id <= 28)
                return RED_StateMachine.Properties.Resources.UltraSonic;
            if (id >= 6 && id <= 9)
                return RED_StateMachine.Properties.Resources.Wheel;

            if (id == 54 || id == 55)
                return RED_StateMachine.Properties.Resources.Coodrinate;
            if (id == 22 || id == 59)
                return RED_StateMachine.Properties.Resources.TeamState;
            else return RED_StateMachine.Properties.Resources.TeamName;
        }
        #endregion
    }
}
