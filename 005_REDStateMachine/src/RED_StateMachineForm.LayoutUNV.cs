/*
 * Builds and wires every control of the state machine editor window: a node tree with a seven-icon
 * list and a nine-entry right-click menu, a grid of flat image buttons, paired MIN and MAX
 * NumericUpDown boxes, owner-drawn combo boxes, three exclusive radio buttons and several text
 * boxes. Every control is constructed first. Layout is then suspended and each NumericUpDown
 * enters initialization, each control is configured and subscribed to its handlers, all are added
 * to the form, and initialization and layout end. Several handlers are shared by many controls, so
 * those handlers only have sender to tell their callers apart.
 */
namespace RED_StateMachine
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using RED_StateMachine.Properties;

    /// <summary>
    /// 拓荒者状态机编辑器。
    /// </summary>
    public partial class RED_StateMachineForm : Form
    {
        /// <summary>
        /// Must run once before the form is shown, since every control field starts unassigned and
        /// the handlers wired here expect them. A second call would build a fresh set of controls,
        /// point the fields at the new ones and add them to Controls beside the old set, which
        /// would stay on screen with their own subscriptions. The steps run in a fixed order:
        /// construct, suspend, configure, add, resume.
        /// </summary>
        private void InitializeComponent_UNV()
        {
            // The container owns the non-control components created with it below: the image list,
            // the two context menus and the tooltip. Disposing the container disposes those too,
            // while controls added to the form's Controls collection are disposed through the form
            // instead.
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RED_StateMachineForm));
            // Created with the container so that its image handles are released with it. The tree
            // reads icons from this list by index, so the list has to exist before
            // tree_Strategy.ImageList is assigned further down.
            this.image_TreeLevel = new System.Windows.Forms.ImageList(this.components);
            // The right-click menu of the strategy tree. Its nine items are created separately
            // below and only become part of the menu when Items.AddRange runs, which is what gives
            // them an owner and a display order.
            this.Tree_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            // Menu items are not passed the container; they join Tree_Menu only through the
            // Items.AddRange call further down, and until then they belong to no strip.
            this.addLeafAtCurrentLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLeafAtSubLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // A single tooltip component serves the whole panel. A control shows a tip only after
            // SetToolTip has been called for it, and in this method that happens for bt_SaveRealAI
            // alone.
            this.toolTip_AIPanel = new System.Windows.Forms.ToolTip(this.components);
            // All fields are constructed before any of them is configured. Cross references made
            // later, such as the tree pointing at Tree_Menu and image_TreeLevel, therefore always
            // refer to live objects, whatever order the configuration blocks appear in.
            this.bt_SaveRealAI = new System.Windows.Forms.Button();
            this.tb_Adv_State = new System.Windows.Forms.TextBox();
            this.tb_Adv_Action = new System.Windows.Forms.TextBox();
            this.bt_Uploader = new System.Windows.Forms.Button();
            this.bt_CSharp = new System.Windows.Forms.Button();
            this.bt_Add_GlobalVariables = new System.Windows.Forms.Button();
            this.bt_Load_Strategy = new System.Windows.Forms.Button();
            this.bt_Save_Strategy = new System.Windows.Forms.Button();
            this.bt_NewProject = new System.Windows.Forms.Button();
            this.bt_PlayAI = new System.Windows.Forms.Button();
            this.bt_PlayAIRed = new System.Windows.Forms.Button();
            this.cb_Duration = new System.Windows.Forms.ComboBox();
            // Created empty with no items, and unlike Tree_Menu it is not assigned as the
            // ContextMenuStrip of any control in this method, so anything it shows has to be added
            // and attached at run time.
            this.Variables_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cb_ExitState = new System.Windows.Forms.ComboBox();
            this.bt_DefineState = new System.Windows.Forms.Button();
            // Each NumericUpDown is created with the library defaults of Minimum 0, Maximum 100,
            // Increment 1 and Value 0. Properties not set further down keep those values, which
            // matters for the boxes whose Maximum, Minimum or Value is left alone.
            this.NUD_MAX_USF = new System.Windows.Forms.NumericUpDown();
            this.cb_AddOr = new System.Windows.Forms.ComboBox();
            this.bt_AdvCon_Edit = new System.Windows.Forms.Button();
            this.tree_Strategy = new System.Windows.Forms.TreeView();
            this.cb_KeyAction = new System.Windows.Forms.ComboBox();
            this.bt_AdvAct_Edit = new System.Windows.Forms.Button();
            this.NUD_MIN_USF = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USR = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_USL = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_CSL_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_R = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_G = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_DRANEBEX_B = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PX = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_PY = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_COMPASS = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.cB_LED1 = new System.Windows.Forms.ComboBox();
            this.bt_World1 = new System.Windows.Forms.Button();
            this.bt_World2 = new System.Windows.Forms.Button();
            // The three radio buttons are placed straight on the form, not in a group box, so
            // WinForms treats them as one exclusive group: checking one unchecks the other two
            // automatically.
            this.rB_ST_Super = new System.Windows.Forms.RadioButton();
            this.rB_ST_NonInterupt = new System.Windows.Forms.RadioButton();
            this.rB_ST_Default = new System.Windows.Forms.RadioButton();
            this.bt_Help = new System.Windows.Forms.Button();
            this.bt_Statement_Add = new System.Windows.Forms.Button();
            this.bt_Statement_Del = new System.Windows.Forms.Button();
            this.bt_Statement_MoveUp = new System.Windows.Forms.Button();
            this.bt_Statement_MoveDown = new System.Windows.Forms.Button();
            this.bt_Gen_Python = new System.Windows.Forms.Button();
            this.NUD_MAX_SEN_STATE = new System.Windows.Forms.NumericUpDown();
            this.tb_Time_Max = new System.Windows.Forms.TextBox();
            this.tb_Time_Min = new System.Windows.Forms.TextBox();
            this.nUD_WheelLeft = new System.Windows.Forms.NumericUpDown();
            this.nUD_WheelRight = new System.Windows.Forms.NumericUpDown();
            this.nUD_ACT_STATE = new System.Windows.Forms.NumericUpDown();
            this.NUD_MIN_LoadedObject = new System.Windows.Forms.NumericUpDown();
            this.NUD_MAX_LoadedObject = new System.Windows.Forms.NumericUpDown();
            this.lb_ST_Super = new System.Windows.Forms.Label();
            this.lb_ST_Default = new System.Windows.Forms.Label();
            this.lb_ST_NonInterupt = new System.Windows.Forms.Label();
            this.bt_Edit_AIFun = new System.Windows.Forms.Button();
            this.cB_Task = new System.Windows.Forms.ComboBox();
            // Layout of the menu is held until its items are filled, and each of the 31
            // NumericUpDowns is switched into initialization mode through
            // ISupportInitialize.BeginInit. While initializing, a NumericUpDown accepts a Value
            // outside its current Minimum..Maximum instead of throwing, so range and start value
            // can be set in any order; EndInit later clamps the value into range.
            this.Tree_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_WheelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_WheelRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_ACT_STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_LoadedObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_LoadedObject)).BeginInit();
            // Suspending the form's layout stops each Location and Size change below from
            // triggering a layout pass; all positions are applied together when ResumeLayout and
            // PerformLayout run at the end.
            this.SuspendLayout();
            // 
            // image_TreeLevel
            // 
            this.image_TreeLevel.Images.AddRange(new System.Drawing.Image[] { global::RED_StateMachine.Properties.Resources.Root, global::RED_StateMachine.Properties.Resources.Defualt, global::RED_StateMachine.Properties.Resources.Super, global::RED_StateMachine.Properties.Resources.NonInterupt, global::RED_StateMachine.Properties.Resources.DefaultSub, global::RED_StateMachine.Properties.Resources.SuperSub, global::RED_StateMachine.Properties.Resources.NonInteruptSub });
            // Using Color.Transparent as the key color means no color in the bitmaps is masked
            // out; the images are drawn with whatever transparency they carry themselves.
            this.image_TreeLevel.TransparentColor = System.Drawing.Color.Transparent;
            // Keys are attached by position, so they follow the order of the AddRange above: index
            // 0 is Root, 1 Defualt, 2 Super, 3 NonInterupt, 4 DefaultSub, 5 SuperSub, 6
            // NonInteruptSub. Reordering the AddRange array without matching these lines would
            // give images the wrong keys, and code that picks node icons by index would show other
            // icons.
            this.image_TreeLevel.Images.SetKeyName(0, "Root.bmp");
            this.image_TreeLevel.Images.SetKeyName(1, "Defualt.bmp");
            this.image_TreeLevel.Images.SetKeyName(2, "Super.bmp");
            this.image_TreeLevel.Images.SetKeyName(3, "NonInterupt.bmp");
            this.image_TreeLevel.Images.SetKeyName(4, "DefaultSub.bmp");
            this.image_TreeLevel.Images.SetKeyName(5, "SuperSub.bmp");
            this.image_TreeLevel.Images.SetKeyName(6, "NonInteruptSub.bmp");
            // 
            // Tree_Menu
            // 
            this.Tree_Menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            // The font is set on the strip; menu entries that set no Font of their own take it
            // from their owner, so all nine entries share this one.
            this.Tree_Menu.Font = new System.Drawing.Font("Segoe UI Semibold", 11.2F);
            // The order of this array is the order in which the entries appear in the menu, top to
            // bottom. Adding them also makes Tree_Menu their owner, which is where each item picks
            // up the defaults it does not set itself.
            this.Tree_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLeafAtCurrentLevelToolStripMenuItem,
            this.addLeafAtSubLevelToolStripMenuItem,
            this.TreeStripMenuItem_Cut,
            this.TreeStripMenuItem_Copy,
            this.TreeStripMenuItem_Paste,
            this.deleteToolStripMenuItem,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.changeNameToolStripMenuItem});
            this.Tree_Menu.Name = "Tree_Menu";
            // With no image margin the menu draws no icon column, so the text-only entries start
            // at the left edge.
            this.Tree_Menu.ShowImageMargin = false;
            // A ContextMenuStrip sizes itself to its items by default, so this stored size is only
            // a starting value: nine items of 24 pixels give 216, which with borders fits in the
            // 220 given here.
            this.Tree_Menu.Size = new System.Drawing.Size(218, 220);
            // 
            // addLeafAtCurrentLevelToolStripMenuItem
            // 
            this.addLeafAtCurrentLevelToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            // Only the caption is drawn; an Image later assigned to this item would be ignored for
            // as long as DisplayStyle stays Text.
            this.addLeafAtCurrentLevelToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addLeafAtCurrentLevelToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.addLeafAtCurrentLevelToolStripMenuItem.Name = "addLeafAtCurrentLevelToolStripMenuItem";
            this.addLeafAtCurrentLevelToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            // The caption comes from CBase.LanHelp.Get, called with an English and a Chinese
            // version of the label. It is evaluated once, when this method runs, and nothing here
            // updates it later, so a language switch after startup needs the Text reassigned.
            this.addLeafAtCurrentLevelToolStripMenuItem.Text = CBase.LanHelp.Get("Add New Statement", "添加新语句");
            this.addLeafAtCurrentLevelToolStripMenuItem.Click += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_Click);
            // MouseEnter and MouseLeave of all nine menu entries point at this same pair of
            // handlers. Any change to them affects every entry, and they can only tell entries
            // apart through the sender argument.
            this.addLeafAtCurrentLevelToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.addLeafAtCurrentLevelToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // addLeafAtSubLevelToolStripMenuItem
            // 
            this.addLeafAtSubLevelToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.addLeafAtSubLevelToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addLeafAtSubLevelToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.addLeafAtSubLevelToolStripMenuItem.Name = "addLeafAtSubLevelToolStripMenuItem";
            this.addLeafAtSubLevelToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            // Same pattern as the entry above: a caption pair passed to CBase.LanHelp.Get and
            // evaluated once, when the menu is built.
            this.addLeafAtSubLevelToolStripMenuItem.Text = CBase.LanHelp.Get("Add New Substatement", "添加新子语句");
            // Has its own Click handler, separate from the one for adding at the current level,
            // while sharing the hover handlers of the first entry.
            this.addLeafAtSubLevelToolStripMenuItem.Click += new System.EventHandler(this.addLeafAtSubLevelToolStripMenuItem_Click);
            this.addLeafAtSubLevelToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.addLeafAtSubLevelToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // TreeStripMenuItem_Cut
            // 
            this.TreeStripMenuItem_Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            // Cut, Copy, Move Up, Move Down and Rename set no BackColor, so they do not get the
            // explicit 80,80,80 gray that Add, Add Sub, Paste and Delete set here.
            this.TreeStripMenuItem_Cut.ForeColor = System.Drawing.Color.White;
            this.TreeStripMenuItem_Cut.Name = "TreeStripMenuItem_Cut";
            this.TreeStripMenuItem_Cut.Size = new System.Drawing.Size(217, 24);
            this.TreeStripMenuItem_Cut.Text = CBase.LanHelp.Get("Cut", "剪切");
            // Cut, Copy and Paste each get a separate Click handler, so each of the three runs its
            // own code.
            this.TreeStripMenuItem_Cut.Click += new System.EventHandler(this.TreeStripMenuItem_Cut_Click);
            this.TreeStripMenuItem_Cut.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.TreeStripMenuItem_Cut.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // TreeStripMenuItem_Copy
            // 
            this.TreeStripMenuItem_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TreeStripMenuItem_Copy.ForeColor = System.Drawing.Color.White;
            this.TreeStripMenuItem_Copy.Name = "TreeStripMenuItem_Copy";
            this.TreeStripMenuItem_Copy.Size = new System.Drawing.Size(217, 24);
            this.TreeStripMenuItem_Copy.Text = CBase.LanHelp.Get("Copy", "复制");
            this.TreeStripMenuItem_Copy.Click += new System.EventHandler(this.TreeStripMenuItem_Copy_Click);
            this.TreeStripMenuItem_Copy.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.TreeStripMenuItem_Copy.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // TreeStripMenuItem_Paste
            // 
            this.TreeStripMenuItem_Paste.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.TreeStripMenuItem_Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TreeStripMenuItem_Paste.ForeColor = System.Drawing.Color.White;
            this.TreeStripMenuItem_Paste.Name = "TreeStripMenuItem_Paste";
            this.TreeStripMenuItem_Paste.Size = new System.Drawing.Size(217, 24);
            this.TreeStripMenuItem_Paste.Text = CBase.LanHelp.Get("Paste", "粘贴");
            // Nothing in this method disables Paste, so the menu offers it whether or not anything
            // has been cut or copied; any check on that belongs to TreeStripMenuItem_Paste_Click.
            this.TreeStripMenuItem_Paste.Click += new System.EventHandler(this.TreeStripMenuItem_Paste_Click);
            this.TreeStripMenuItem_Paste.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.TreeStripMenuItem_Paste.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.deleteToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            this.deleteToolStripMenuItem.Text = CBase.LanHelp.Get("Delete", "删除");
            // The menu runs deleteToolStripMenuItem_Click directly on click; nothing in this
            // method asks for confirmation first.
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.deleteToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveUpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            this.moveUpToolStripMenuItem.Text = CBase.LanHelp.Get("Move Up", "上移");
            // Move Up and Move Down have their own handlers here, while bt_Statement_MoveUp and
            // bt_Statement_MoveDown below are wired to other handlers, so a change to one path
            // does not reach the other.
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            this.moveUpToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.moveUpToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveDownToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            this.moveDownToolStripMenuItem.Text = CBase.LanHelp.Get("Move Down", "下移");
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            this.moveDownToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.moveDownToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // changeNameToolStripMenuItem
            // 
            this.changeNameToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.changeNameToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
            this.changeNameToolStripMenuItem.Text = CBase.LanHelp.Get("Rename", "重命名");
            // Rename is the last entry because it is last in the AddRange array; position in that
            // array, not the order of these blocks, decides the menu order.
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            this.changeNameToolStripMenuItem.MouseEnter += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseEnter);
            this.changeNameToolStripMenuItem.MouseLeave += new System.EventHandler(this.addLeafAtCurrentLevelToolStripMenuItem_MouseLeave);
            // 
            // bt_SaveRealAI
            // 
            this.bt_SaveRealAI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // The background image is stretched to fill the 44 by 44 button, so any bitmap
            // assigned here is scaled to that size regardless of its own dimensions.
            this.bt_SaveRealAI.BackgroundImage = RED_StateMachine.Properties.Resources.AI_Built_normal;
            this.bt_SaveRealAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // A flat button with a zero border shows only its background color and image. Setting
            // UseVisualStyleBackColor to false below is what lets the 224,224,224 BackColor show
            // instead of the themed button face.
            this.bt_SaveRealAI.FlatAppearance.BorderSize = 0;
            this.bt_SaveRealAI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SaveRealAI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The toolbar buttons sit on a grid with a 46 pixel pitch, a 44 pixel button plus a 2
            // pixel gap: columns at x 22, 68, 114, 160 and 206, rows at y 61 and 107. For example
            // bt_Save_Strategy at 114 is 68 + 46. A new button keeps the grid by adding 46 to a
            // neighbour's coordinate.
            this.bt_SaveRealAI.Location = new System.Drawing.Point(160, 107);
            this.bt_SaveRealAI.Name = "bt_SaveRealAI";
            this.bt_SaveRealAI.Size = new System.Drawing.Size(44, 44);
            this.bt_SaveRealAI.TabIndex = 38;
            // This is the only SetToolTip call in the method. The tip text is a fixed English
            // string and does not go through CBase.LanHelp.Get like the menu captions.
            this.toolTip_AIPanel.SetToolTip(this.bt_SaveRealAI, "Build project");
            this.bt_SaveRealAI.UseVisualStyleBackColor = false;
            // Toolbar buttons other than bt_PlayAIRed each route their Click to a handler named
            // after the button, wired here once.
            this.bt_SaveRealAI.Click += new System.EventHandler(this.bt_SaveRealAI_Click);
            // 
            // tb_Adv_State
            // 
            this.tb_Adv_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Adv_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Adv_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Adv_State.ForeColor = System.Drawing.Color.White;
            this.tb_Adv_State.Location = new System.Drawing.Point(365, 590);
            this.tb_Adv_State.Name = "tb_Adv_State";
            // A ReadOnly text box can be selected and copied from but not edited by the user, so
            // the text shown here changes only when code assigns Text.
            this.tb_Adv_State.ReadOnly = true;
            this.tb_Adv_State.Size = new System.Drawing.Size(187, 20);
            // tb_Adv_State and tb_Adv_Action share TabIndex 18, and many other controls share 22,
            // 53, 55 or 80. Where numbers tie, WinForms orders tabbing by the controls' position
            // in the Controls collection, so the Controls.Add sequence at the end also decides tab
            // order.
            this.tb_Adv_State.TabIndex = 18;
            // 
            // tb_Adv_Action
            // 
            this.tb_Adv_Action.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Adv_Action.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Adv_Action.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Adv_Action.ForeColor = System.Drawing.Color.White;
            // Row of the advanced editors: cb_AddOr at x 299 is 60 wide and ends at 359,
            // tb_Adv_State at 365 ends at 552 with bt_AdvCon_Edit at 555, and tb_Adv_Action at 639
            // ends at 813 with bt_AdvAct_Edit at 817.
            this.tb_Adv_Action.Location = new System.Drawing.Point(639, 590);
            this.tb_Adv_Action.Name = "tb_Adv_Action";
            this.tb_Adv_Action.ReadOnly = true;
            this.tb_Adv_Action.Size = new System.Drawing.Size(174, 20);
            this.tb_Adv_Action.TabIndex = 18;
            // 
            // bt_Uploader
            // 
            this.bt_Uploader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_Uploader.BackgroundImage = RED_StateMachine.Properties.Resources.AI_upload_normal;
            this.bt_Uploader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Uploader.FlatAppearance.BorderSize = 0;
            this.bt_Uploader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // bt_Uploader has no tooltip and no Font of its own; it sits in the column at x 206,
            // directly below bt_CSharp at y 61.
            this.bt_Uploader.Location = new System.Drawing.Point(206, 107);
            this.bt_Uploader.Name = "bt_Uploader";
            this.bt_Uploader.Size = new System.Drawing.Size(44, 44);
            this.bt_Uploader.TabIndex = 54;
            this.bt_Uploader.UseVisualStyleBackColor = false;
            this.bt_Uploader.Click += new System.EventHandler(this.bt_Uploader_Click);
            // 
            // bt_CSharp
            // 
            this.bt_CSharp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // The same AI_CCode_normal resource also backs bt_Gen_Python and bt_Edit_AIFun, so
            // changing this bitmap in the resources changes all three buttons.
            this.bt_CSharp.BackgroundImage = RED_StateMachine.Properties.Resources.AI_CCode_normal;
            this.bt_CSharp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_CSharp.FlatAppearance.BorderSize = 0;
            this.bt_CSharp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CSharp.Location = new System.Drawing.Point(206, 61);
            this.bt_CSharp.Name = "bt_CSharp";
            this.bt_CSharp.Size = new System.Drawing.Size(44, 44);
            this.bt_CSharp.TabIndex = 53;
            this.bt_CSharp.UseVisualStyleBackColor = false;
            this.bt_CSharp.Click += new System.EventHandler(this.bt_CSharp_Click);
            // 
            // bt_Add_GlobalVariables
            // 
            this.bt_Add_GlobalVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_Add_GlobalVariables.BackgroundImage = RED_StateMachine.Properties.Resources.AI_variable_normal;
            this.bt_Add_GlobalVariables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Add_GlobalVariables.FlatAppearance.BorderSize = 0;
            this.bt_Add_GlobalVariables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Add_GlobalVariables.Location = new System.Drawing.Point(160, 61);
            this.bt_Add_GlobalVariables.Name = "bt_Add_GlobalVariables";
            this.bt_Add_GlobalVariables.Size = new System.Drawing.Size(44, 44);
            this.bt_Add_GlobalVariables.TabIndex = 42;
            this.bt_Add_GlobalVariables.UseVisualStyleBackColor = false;
            this.bt_Add_GlobalVariables.Click += new System.EventHandler(this.bt_Add_GlobalVariables_Click);
            // 
            // bt_Load_Strategy
            // 
            this.bt_Load_Strategy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_Load_Strategy.BackgroundImage = RED_StateMachine.Properties.Resources.AI_openProject_normal;
            this.bt_Load_Strategy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Load_Strategy.FlatAppearance.BorderSize = 0;
            this.bt_Load_Strategy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Load_Strategy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Load_Strategy.ForeColor = System.Drawing.Color.Black;
            // Load and Save set a bold Font and a Black ForeColor but get no Text in this method,
            // so those settings only show if text is assigned later.
            this.bt_Load_Strategy.Location = new System.Drawing.Point(68, 107);
            this.bt_Load_Strategy.Name = "bt_Load_Strategy";
            this.bt_Load_Strategy.Size = new System.Drawing.Size(44, 44);
            this.bt_Load_Strategy.TabIndex = 37;
            this.bt_Load_Strategy.UseVisualStyleBackColor = false;
            this.bt_Load_Strategy.Click += new System.EventHandler(this.bt_Load_Strategy_Click);
            // 
            // bt_Save_Strategy
            // 
            this.bt_Save_Strategy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_Save_Strategy.BackgroundImage = RED_StateMachine.Properties.Resources.AI_saveProject_normal;
            this.bt_Save_Strategy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Save_Strategy.FlatAppearance.BorderSize = 0;
            this.bt_Save_Strategy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save_Strategy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save_Strategy.ForeColor = System.Drawing.Color.Black;
            this.bt_Save_Strategy.Location = new System.Drawing.Point(114, 107);
            this.bt_Save_Strategy.Name = "bt_Save_Strategy";
            this.bt_Save_Strategy.Size = new System.Drawing.Size(44, 44);
            this.bt_Save_Strategy.TabIndex = 36;
            this.bt_Save_Strategy.UseVisualStyleBackColor = false;
            this.bt_Save_Strategy.Click += new System.EventHandler(this.bt_Save_Strategy_Click);
            // 
            // bt_NewProject
            // 
            this.bt_NewProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_NewProject.BackgroundImage = RED_StateMachine.Properties.Resources.AI_NewProject_normal;
            this.bt_NewProject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_NewProject.FlatAppearance.BorderSize = 0;
            this.bt_NewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_NewProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // New project is the first column of the lower row, at x 22, in line with bt_PlayAI
            // above it and with the left edge of tree_Strategy.
            this.bt_NewProject.Location = new System.Drawing.Point(22, 107);
            this.bt_NewProject.Name = "bt_NewProject";
            this.bt_NewProject.Size = new System.Drawing.Size(44, 44);
            this.bt_NewProject.TabIndex = 40;
            this.bt_NewProject.UseVisualStyleBackColor = false;
            this.bt_NewProject.Click += new System.EventHandler(this.bt_NewProject_Click);
            // 
            // bt_PlayAI
            // 
            this.bt_PlayAI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // bt_PlayAI and bt_PlayAIRed differ only in image and position; both have their Click
            // bound to bt_PlayAI_Click.
            this.bt_PlayAI.BackgroundImage = RED_StateMachine.Properties.Resources.AI_Play;
            this.bt_PlayAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_PlayAI.FlatAppearance.BorderSize = 0;
            this.bt_PlayAI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayAI.Location = new System.Drawing.Point(22, 61);
            this.bt_PlayAI.Name = "bt_PlayAI";
            this.bt_PlayAI.Size = new System.Drawing.Size(44, 44);
            this.bt_PlayAI.TabIndex = 54;
            this.bt_PlayAI.UseVisualStyleBackColor = false;
            this.bt_PlayAI.Click += new System.EventHandler(this.bt_PlayAI_Click);
            // 
            // bt_PlayAIRed
            // 
            this.bt_PlayAIRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_PlayAIRed.BackgroundImage = RED_StateMachine.Properties.Resources.AI_PlayRed;
            this.bt_PlayAIRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_PlayAIRed.FlatAppearance.BorderSize = 0;
            this.bt_PlayAIRed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PlayAIRed.Location = new System.Drawing.Point(68, 61);
            this.bt_PlayAIRed.Name = "bt_PlayAIRed";
            this.bt_PlayAIRed.Size = new System.Drawing.Size(44, 44);
            this.bt_PlayAIRed.TabIndex = 54;
            this.bt_PlayAIRed.UseVisualStyleBackColor = false;
            // Both play buttons run bt_PlayAI_Click. If the two must behave differently, the
            // handler has to compare sender with bt_PlayAI or bt_PlayAIRed, since the EventArgs
            // carry nothing else to tell them apart.
            this.bt_PlayAIRed.Click += new System.EventHandler(this.bt_PlayAI_Click);
            // 
            // cb_Duration
            // 
            this.cb_Duration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // OwnerDrawFixed means the combo box paints no item text itself: every item, and the
            // selected value in the box, appears only through the DrawItem handler
            // ComboBoxDrawItem, which all six owner-drawn combo boxes in this method share.
            this.cb_Duration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // DropDownList lets the user only choose from Items and not type, so SelectedIndex is
            // either -1 or a valid index. This box starts with no items, so it has to be filled
            // before its selection can change.
            this.cb_Duration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Duration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_Duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Duration.ForeColor = System.Drawing.Color.White;
            this.cb_Duration.FormattingEnabled = true;
            // cb_Duration sits at (713, 392) and cB_LED1 at (713, 425), both 82 wide, stacked 33
            // pixels apart in the action column.
            this.cb_Duration.Location = new System.Drawing.Point(713, 392);
            this.cb_Duration.Name = "cb_Duration";
            this.cb_Duration.Size = new System.Drawing.Size(82, 21);
            this.cb_Duration.TabIndex = 22;
            // ComboBoxDrawItem receives the index of the item to paint in its DrawItemEventArgs,
            // and that index is -1 when the box has no selection, so the handler has to cope with
            // -1.
            this.cb_Duration.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            // cb_Duration, cb_KeyAction and cB_LED1 all raise cb_Actions_SelectedIndexChanged. A
            // selection set by code fires the same handler as one made by the user.
            this.cb_Duration.SelectedIndexChanged += new System.EventHandler(this.cb_Actions_SelectedIndexChanged);
            // 
            // Variables_Menu
            // 
            this.Variables_Menu.Name = "Variables_Menu";
            this.Variables_Menu.Size = new System.Drawing.Size(61, 4);
            // 
            // cb_ExitState
            // 
            this.cb_ExitState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cb_ExitState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_ExitState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // cb_ExitState starts disabled and, unlike cb_Duration, cb_KeyAction, cB_LED1 and
            // cB_Task, gets no SelectedIndexChanged subscription here, so changing its selection
            // runs no handler wired in this method.
            this.cb_ExitState.Enabled = false;
            this.cb_ExitState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_ExitState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ExitState.ForeColor = System.Drawing.Color.White;
            this.cb_ExitState.FormattingEnabled = true;
            this.cb_ExitState.Location = new System.Drawing.Point(661, 214);
            this.cb_ExitState.Name = "cb_ExitState";
            this.cb_ExitState.Size = new System.Drawing.Size(178, 21);
            this.cb_ExitState.TabIndex = 22;
            this.cb_ExitState.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            // 
            // bt_DefineState
            // 
            this.bt_DefineState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_DefineState.FlatAppearance.BorderSize = 0;
            this.bt_DefineState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_DefineState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_DefineState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            // bt_DefineState is 160 by 45 at (668, 241), just below cb_ExitState, which spans y
            // 214 to 235.
            this.bt_DefineState.Location = new System.Drawing.Point(668, 241);
            this.bt_DefineState.Name = "bt_DefineState";
            this.bt_DefineState.Size = new System.Drawing.Size(160, 45);
            this.bt_DefineState.TabIndex = 27;
            this.bt_DefineState.UseVisualStyleBackColor = false;
            this.bt_DefineState.Click += new System.EventHandler(this.bt_DefineState_Click);
            // 
            // NUD_MAX_USF
            // 
            this.NUD_MAX_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USF.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_USF.Location = new System.Drawing.Point(455, 169);
            // Ranges are built as decimals from four ints: the low, middle and high 32 bits of a
            // 96-bit integer, then a flags word holding the sign in bit 31 and the scale in bits
            // 16 to 23. So {255, 0, 0, 0} is plain 255, and the same encoding is used for every
            // Maximum, Minimum, Increment and Value below.
            this.NUD_MAX_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USF.Name = "NUD_MAX_USF";
            this.NUD_MAX_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USF.TabIndex = 55;
            // With Maximum 255 and Minimum left at 0, the box accepts integers 0 to 255, and this
            // MAX box starts at the top of that range.
            this.NUD_MAX_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // cb_AddOr
            // 
            this.cb_AddOr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cb_AddOr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_AddOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AddOr.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_AddOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_AddOr.ForeColor = System.Drawing.Color.White;
            this.cb_AddOr.FormattingEnabled = true;
            // The items are exactly " ||" with a leading space and "&&". Code that compares the
            // selected text must match those strings, space included, while code that uses
            // SelectedIndex gets 0 for the first and 1 for the second.
            this.cb_AddOr.Items.AddRange(new object[] {
            " ||",
            "&&"});
            // No SelectedIndexChanged handler and no starting selection are set for cb_AddOr here,
            // so its SelectedIndex stays -1 until the user picks an entry or code sets it.
            this.cb_AddOr.Location = new System.Drawing.Point(299, 590);
            this.cb_AddOr.Name = "cb_AddOr";
            this.cb_AddOr.Size = new System.Drawing.Size(60, 21);
            this.cb_AddOr.TabIndex = 22;
            this.cb_AddOr.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            // 
            // bt_AdvCon_Edit
            // 
            this.bt_AdvCon_Edit.BackgroundImage = RED_StateMachine.Properties.Resources.edit1;
            this.bt_AdvCon_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_AdvCon_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvCon_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvCon_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_AdvCon_Edit.Location = new System.Drawing.Point(555, 580);
            this.bt_AdvCon_Edit.Name = "bt_AdvCon_Edit";
            this.bt_AdvCon_Edit.Size = new System.Drawing.Size(36, 36);
            this.bt_AdvCon_Edit.TabIndex = 52;
            this.bt_AdvCon_Edit.UseVisualStyleBackColor = true;
            this.bt_AdvCon_Edit.Click += new System.EventHandler(this.bt_AdvCon_Edit_Click);
            // 
            // tree_Strategy
            // 
            this.tree_Strategy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tree_Strategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Assigning Tree_Menu here makes a right click anywhere on the tree open that menu. A
            // right click does not change the TreeView's SelectedNode, so menu handlers that act
            // on tree_Strategy.SelectedNode see the node that was selected before the click.
            this.tree_Strategy.ContextMenuStrip = this.Tree_Menu;
            this.tree_Strategy.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            this.tree_Strategy.ForeColor = System.Drawing.Color.White;
            // HideSelection false keeps the selected node highlighted while focus is in another
            // control, so the current node stays marked while the user works in the boxes on the
            // right.
            this.tree_Strategy.HideSelection = false;
            // Nodes that set no index of their own show image 0, Root, both normally and when
            // selected, because SelectedImageIndex is also 0. To show any of the other six icons a
            // node has to set its own ImageIndex and SelectedImageIndex.
            this.tree_Strategy.ImageIndex = 0;
            this.tree_Strategy.ImageList = this.image_TreeLevel;
            // The tree spans x 22 to 248 and y 183 to 582; the row of statement buttons above it
            // ends exactly at x 248, aligned with its right edge.
            this.tree_Strategy.Location = new System.Drawing.Point(22, 183);
            this.tree_Strategy.Name = "tree_Strategy";
            this.tree_Strategy.SelectedImageIndex = 0;
            this.tree_Strategy.Size = new System.Drawing.Size(226, 399);
            this.tree_Strategy.TabIndex = 22;
            // BeforeSelect fires before the selection moves, and its TreeViewCancelEventArgs lets
            // the handler set Cancel to keep the current node. AfterSelect fires only when it was
            // not cancelled, so on every selection change, from a click or from code setting
            // SelectedNode, the two run in that order.
            this.tree_Strategy.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tree_Strategy_BeforeSelect);
            this.tree_Strategy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Strategy_AfterSelect);
            // 
            // cb_KeyAction
            // 
            this.cb_KeyAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cb_KeyAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_KeyAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // cb_KeyAction starts disabled, so the user cannot trigger its SelectedIndexChanged
            // handler until code enables the box.
            this.cb_KeyAction.Enabled = false;
            this.cb_KeyAction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_KeyAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_KeyAction.ForeColor = System.Drawing.Color.White;
            this.cb_KeyAction.FormattingEnabled = true;
            // Eleven fixed entries from "-5" to "+5": the text at index i is i minus 5 with a
            // sign, so index 0 is "-5", index 5 is "+0" and index 10 is "+5". Code that reads
            // SelectedIndex and code that parses the text only get the same number while this
            // order is kept.
            this.cb_KeyAction.Items.AddRange(new object[] {
            "-5",
            "-4",
            "-3",
            "-2",
            "-1",
            "+0",
            "+1",
            "+2",
            "+3",
            "+4",
            "+5"});
            this.cb_KeyAction.Location = new System.Drawing.Point(719, 355);
            this.cb_KeyAction.Name = "cb_KeyAction";
            this.cb_KeyAction.Size = new System.Drawing.Size(134, 21);
            this.cb_KeyAction.TabIndex = 54;
            this.cb_KeyAction.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            this.cb_KeyAction.SelectedIndexChanged += new System.EventHandler(this.cb_Actions_SelectedIndexChanged);
            // 
            // bt_AdvAct_Edit
            // 
            this.bt_AdvAct_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_AdvAct_Edit.BackgroundImage = RED_StateMachine.Properties.Resources.edit1;
            this.bt_AdvAct_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_AdvAct_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvAct_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvAct_Edit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_AdvAct_Edit.Location = new System.Drawing.Point(817, 581);
            this.bt_AdvAct_Edit.Name = "bt_AdvAct_Edit";
            this.bt_AdvAct_Edit.Size = new System.Drawing.Size(36, 36);
            this.bt_AdvAct_Edit.TabIndex = 53;
            this.bt_AdvAct_Edit.UseVisualStyleBackColor = false;
            this.bt_AdvAct_Edit.Click += new System.EventHandler(this.bt_AdvAct_Edit_Click);
            // 
            // NUD_MIN_USF
            // 
            this.NUD_MIN_USF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USF.ForeColor = System.Drawing.Color.White;
            // Every MIN box sits in the column at x 393 and its MAX partner at x 455: 393 plus the
            // 56 pixel width is 449, leaving a 6 pixel gap. A pair shares the same y, so MIN and
            // MAX read as one row.
            this.NUD_MIN_USF.Location = new System.Drawing.Point(393, 169);
            this.NUD_MIN_USF.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USF.Name = "NUD_MIN_USF";
            this.NUD_MIN_USF.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USF.TabIndex = 55;
            // The MIN box also starts at 255, so a fresh pair covers the single value 255 rather
            // than the full 0 to 255 span. Each box only checks its own Minimum and Maximum;
            // nothing in this method keeps MIN at or below MAX.
            this.NUD_MIN_USF.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USR
            // 
            this.NUD_MAX_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_USR.ForeColor = System.Drawing.Color.White;
            // The first group of rows steps 24 pixels: USF at y 169, USL at 193 and USR at 217.
            this.NUD_MAX_USR.Location = new System.Drawing.Point(455, 217);
            this.NUD_MAX_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_USR.Name = "NUD_MAX_USR";
            this.NUD_MAX_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_USR.TabIndex = 55;
            this.NUD_MAX_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USR
            // 
            this.NUD_MIN_USR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USR.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USR.Location = new System.Drawing.Point(393, 217);
            this.NUD_MIN_USR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USR.Name = "NUD_MIN_USR";
            this.NUD_MIN_USR.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USR.TabIndex = 55;
            this.NUD_MIN_USR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_USL
            // 
            this.NUD_MAX_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.NUD_MAX_USL.TabIndex = 55;
            this.NUD_MAX_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_USL
            // 
            this.NUD_MIN_USL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_USL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_USL.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_USL.Location = new System.Drawing.Point(393, 193);
            this.NUD_MIN_USL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_USL.Name = "NUD_MIN_USL";
            this.NUD_MIN_USL.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_USL.TabIndex = 55;
            this.NUD_MIN_USL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_R
            // 
            this.NUD_MAX_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_R.ForeColor = System.Drawing.Color.White;
            // The CSL rows R, G and B sit at y 287, 311 and 335, again 24 apart, and each pair is
            // limited to 0..255 like the rows above.
            this.NUD_MAX_CSL_R.Location = new System.Drawing.Point(455, 287);
            this.NUD_MAX_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_R.Name = "NUD_MAX_CSL_R";
            this.NUD_MAX_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_R.TabIndex = 55;
            this.NUD_MAX_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_R
            // 
            this.NUD_MIN_CSL_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_R.Location = new System.Drawing.Point(393, 287);
            this.NUD_MIN_CSL_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_R.Name = "NUD_MIN_CSL_R";
            this.NUD_MIN_CSL_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_R.TabIndex = 55;
            this.NUD_MIN_CSL_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_G
            // 
            this.NUD_MAX_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_CSL_G.Location = new System.Drawing.Point(455, 311);
            this.NUD_MAX_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_CSL_G.Name = "NUD_MAX_CSL_G";
            this.NUD_MAX_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_CSL_G.TabIndex = 55;
            this.NUD_MAX_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_G
            // 
            this.NUD_MIN_CSL_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_G.Location = new System.Drawing.Point(393, 311);
            this.NUD_MIN_CSL_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_G.Name = "NUD_MIN_CSL_G";
            this.NUD_MIN_CSL_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_G.TabIndex = 55;
            this.NUD_MIN_CSL_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_CSL_B
            // 
            this.NUD_MAX_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.NUD_MAX_CSL_B.TabIndex = 55;
            this.NUD_MAX_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_CSL_B
            // 
            this.NUD_MIN_CSL_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_CSL_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_CSL_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_CSL_B.Location = new System.Drawing.Point(393, 335);
            this.NUD_MIN_CSL_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_CSL_B.Name = "NUD_MIN_CSL_B";
            this.NUD_MIN_CSL_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_CSL_B.TabIndex = 55;
            this.NUD_MIN_CSL_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_R
            // 
            this.NUD_MAX_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            // The DRANEBEX rows sit at y 367, 391 and 416, so the last gap is 25 pixels rather
            // than 24; each pair again spans 0..255 and starts at 255.
            this.NUD_MAX_DRANEBEX_R.Location = new System.Drawing.Point(455, 367);
            this.NUD_MAX_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MAX_DRANEBEX_R.Name = "NUD_MAX_DRANEBEX_R";
            this.NUD_MAX_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_DRANEBEX_R.TabIndex = 55;
            this.NUD_MAX_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_R
            // 
            this.NUD_MIN_DRANEBEX_R.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_R.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_R.Location = new System.Drawing.Point(393, 367);
            this.NUD_MIN_DRANEBEX_R.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_R.Name = "NUD_MIN_DRANEBEX_R";
            this.NUD_MIN_DRANEBEX_R.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_R.TabIndex = 55;
            this.NUD_MIN_DRANEBEX_R.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_G
            // 
            this.NUD_MAX_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.NUD_MAX_DRANEBEX_G.TabIndex = 55;
            this.NUD_MAX_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_G
            // 
            this.NUD_MIN_DRANEBEX_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_G.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_G.Location = new System.Drawing.Point(393, 391);
            this.NUD_MIN_DRANEBEX_G.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_G.Name = "NUD_MIN_DRANEBEX_G";
            this.NUD_MIN_DRANEBEX_G.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_G.TabIndex = 55;
            this.NUD_MIN_DRANEBEX_G.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_DRANEBEX_B
            // 
            this.NUD_MAX_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
            this.NUD_MAX_DRANEBEX_B.TabIndex = 55;
            this.NUD_MAX_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MIN_DRANEBEX_B
            // 
            this.NUD_MIN_DRANEBEX_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_DRANEBEX_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_DRANEBEX_B.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_DRANEBEX_B.Location = new System.Drawing.Point(393, 416);
            this.NUD_MIN_DRANEBEX_B.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_MIN_DRANEBEX_B.Name = "NUD_MIN_DRANEBEX_B";
            this.NUD_MIN_DRANEBEX_B.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_DRANEBEX_B.TabIndex = 55;
            this.NUD_MIN_DRANEBEX_B.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // NUD_MAX_PX
            // 
            this.NUD_MAX_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PX.Location = new System.Drawing.Point(271, 392);
            // The X and Y boxes allow 0 to 1000 instead of 0 to 255.
            this.NUD_MAX_PX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_PX.Name = "NUD_MAX_PX";
            this.NUD_MAX_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PX.TabIndex = 55;
            // The MAX box starts at 999, one below its Maximum, while NUD_MIN_PX sets no Value and
            // so starts at 0, giving a starting span of 0 to 999.
            this.NUD_MAX_PX.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            // Hidden at startup. Nine boxes, the PX, PY, SEN_STATE and LoadedObject pairs and
            // nUD_ACT_STATE, all share Location (271, 392) and all start hidden, so if more than
            // one is shown at once they cover each other, with the one earlier in the Controls
            // collection drawn in front.
            this.NUD_MAX_PX.Visible = false;
            // 
            // NUD_MIN_PX
            // 
            this.NUD_MIN_PX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PX.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_PX.Location = new System.Drawing.Point(271, 392);
            this.NUD_MIN_PX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_PX.Name = "NUD_MIN_PX";
            this.NUD_MIN_PX.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PX.TabIndex = 55;
            this.NUD_MIN_PX.Visible = false;
            // 
            // NUD_MAX_PY
            // 
            this.NUD_MAX_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_PY.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_PY.Location = new System.Drawing.Point(271, 392);
            this.NUD_MAX_PY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_PY.Name = "NUD_MAX_PY";
            this.NUD_MAX_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_PY.TabIndex = 55;
            this.NUD_MAX_PY.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MAX_PY.Visible = false;
            // 
            // NUD_MIN_PY
            // 
            this.NUD_MIN_PY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_PY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_PY.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_PY.Location = new System.Drawing.Point(271, 392);
            this.NUD_MIN_PY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_PY.Name = "NUD_MIN_PY";
            this.NUD_MIN_PY.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_PY.TabIndex = 55;
            this.NUD_MIN_PY.Visible = false;
            // 
            // NUD_MAX_COMPASS
            // 
            this.NUD_MAX_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_COMPASS.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_COMPASS.Location = new System.Drawing.Point(455, 465);
            // The compass pair allows 0 to 360 and both boxes start at 360; both ends are
            // inclusive, so 0 and 360 are each accepted.
            this.NUD_MAX_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MAX_COMPASS.Name = "NUD_MAX_COMPASS";
            this.NUD_MAX_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_COMPASS.TabIndex = 55;
            this.NUD_MAX_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_COMPASS
            // 
            this.NUD_MIN_COMPASS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_COMPASS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_COMPASS.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_COMPASS.Location = new System.Drawing.Point(393, 465);
            this.NUD_MIN_COMPASS.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_MIN_COMPASS.Name = "NUD_MIN_COMPASS";
            this.NUD_MIN_COMPASS.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_COMPASS.TabIndex = 55;
            this.NUD_MIN_COMPASS.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // NUD_MIN_SEN_STATE
            // 
            this.NUD_MIN_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_SEN_STATE.ForeColor = System.Drawing.Color.White;
            // The SEN_STATE pair allows 0 to 1000 and both boxes start at 999, so MIN and MAX
            // begin equal.
            this.NUD_MIN_SEN_STATE.Location = new System.Drawing.Point(271, 392);
            this.NUD_MIN_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Name = "NUD_MIN_SEN_STATE";
            this.NUD_MIN_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_SEN_STATE.TabIndex = 55;
            this.NUD_MIN_SEN_STATE.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NUD_MIN_SEN_STATE.Visible = false;
            // 
            // cB_LED1
            // 
            this.cB_LED1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // cB_LED1 is owner drawn like the other combo boxes and starts with no items, so its
            // list has to be filled before ComboBoxDrawItem has anything to draw.
            this.cB_LED1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_LED1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_LED1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cB_LED1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cB_LED1.ForeColor = System.Drawing.Color.White;
            this.cB_LED1.FormattingEnabled = true;
            this.cB_LED1.Location = new System.Drawing.Point(713, 425);
            this.cB_LED1.Name = "cB_LED1";
            this.cB_LED1.Size = new System.Drawing.Size(82, 21);
            this.cB_LED1.TabIndex = 40;
            this.cB_LED1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            this.cB_LED1.SelectedIndexChanged += new System.EventHandler(this.cb_Actions_SelectedIndexChanged);
            // 
            // bt_World1
            // 
            this.bt_World1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_World1.FlatAppearance.BorderSize = 0;
            this.bt_World1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_World1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            // bt_World1 and bt_World2 are 26 by 26 at x 63 and 88 on y 153. The second starts
            // disabled, so at first only bt_World1 reacts to clicks; neither gets a background
            // image here.
            this.bt_World1.Location = new System.Drawing.Point(63, 153);
            this.bt_World1.Name = "bt_World1";
            this.bt_World1.Size = new System.Drawing.Size(26, 26);
            this.bt_World1.TabIndex = 80;
            this.bt_World1.UseVisualStyleBackColor = true;
            this.bt_World1.Click += new System.EventHandler(this.bt_World1_Click);
            // 
            // bt_World2
            // 
            this.bt_World2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_World2.Enabled = false;
            this.bt_World2.FlatAppearance.BorderSize = 0;
            this.bt_World2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_World2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_World2.Location = new System.Drawing.Point(88, 153);
            this.bt_World2.Name = "bt_World2";
            this.bt_World2.Size = new System.Drawing.Size(26, 26);
            this.bt_World2.TabIndex = 81;
            this.bt_World2.UseVisualStyleBackColor = true;
            this.bt_World2.Click += new System.EventHandler(this.bt_World2_Click);
            // 
            // rB_ST_Super
            // 
            this.rB_ST_Super.AutoSize = true;
            this.rB_ST_Super.BackColor = System.Drawing.Color.Transparent;
            // Super and Non-Interrupt start disabled while Default starts checked, so at startup
            // the user cannot move off Default until code enables the other two.
            this.rB_ST_Super.Enabled = false;
            this.rB_ST_Super.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_ST_Super.Location = new System.Drawing.Point(682, 137);
            this.rB_ST_Super.Name = "rB_ST_Super";
            this.rB_ST_Super.Size = new System.Drawing.Size(14, 13);
            this.rB_ST_Super.TabIndex = 59;
            this.rB_ST_Super.UseVisualStyleBackColor = false;
            // All three radio buttons share Update_Statement_ActionType. Moving the check from one
            // to another raises CheckedChanged twice, once on the button being unchecked and once
            // on the one being checked, so the handler runs twice per change and has to read
            // Checked rather than assume which transition it is seeing.
            this.rB_ST_Super.CheckedChanged += new System.EventHandler(this.Update_Statement_ActionType);
            // 
            // rB_ST_NonInterupt
            // 
            this.rB_ST_NonInterupt.AutoSize = true;
            this.rB_ST_NonInterupt.BackColor = System.Drawing.Color.Transparent;
            this.rB_ST_NonInterupt.Enabled = false;
            this.rB_ST_NonInterupt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_ST_NonInterupt.Location = new System.Drawing.Point(683, 160);
            this.rB_ST_NonInterupt.Name = "rB_ST_NonInterupt";
            this.rB_ST_NonInterupt.Size = new System.Drawing.Size(14, 13);
            this.rB_ST_NonInterupt.TabIndex = 59;
            this.rB_ST_NonInterupt.UseVisualStyleBackColor = false;
            this.rB_ST_NonInterupt.CheckedChanged += new System.EventHandler(this.Update_Statement_ActionType);
            // 
            // rB_ST_Default
            // 
            this.rB_ST_Default.AutoSize = true;
            this.rB_ST_Default.BackColor = System.Drawing.Color.Transparent;
            // Checked is set before the CheckedChanged subscription below, so this starting state
            // raises no event and Update_Statement_ActionType does not run while the form is being
            // built.
            this.rB_ST_Default.Checked = true;
            this.rB_ST_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Lime matches lb_ST_Default's ForeColor; the other two radio buttons set no ForeColor
            // here and take the form's White.
            this.rB_ST_Default.ForeColor = System.Drawing.Color.Lime;
            this.rB_ST_Default.Location = new System.Drawing.Point(683, 114);
            this.rB_ST_Default.Name = "rB_ST_Default";
            this.rB_ST_Default.Size = new System.Drawing.Size(14, 13);
            this.rB_ST_Default.TabIndex = 59;
            // TabStop on the checked button lets tabbing land on the group at this button. Each
            // radio button is 14 by 13 pixels, just the circle, with no caption text of its own.
            this.rB_ST_Default.TabStop = true;
            this.rB_ST_Default.UseVisualStyleBackColor = false;
            this.rB_ST_Default.CheckedChanged += new System.EventHandler(this.Update_Statement_ActionType);
            // 
            // bt_Help
            // 
            this.bt_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // bt_Help is 26 by 26 like the world buttons but sits at (23, 152), one pixel above
            // the y 153 row they and the statement buttons use.
            this.bt_Help.BackgroundImage = global::RED_StateMachine.Properties.Resources.Help;
            this.bt_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Help.FlatAppearance.BorderSize = 0;
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_Help.Location = new System.Drawing.Point(23, 152);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(26, 26);
            this.bt_Help.TabIndex = 53;
            this.bt_Help.UseVisualStyleBackColor = false;
            this.bt_Help.Click += new System.EventHandler(this.bt_Help_Click);
            // 
            // bt_Statement_Add
            // 
            this.bt_Statement_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Statement_Add.FlatAppearance.BorderSize = 0;
            this.bt_Statement_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Statement_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            // Add, Delete, Move Up and Move Down sit side by side at x 160, 182, 204 and 226, each
            // 22 wide with no gap, so the last one ends at 248, the tree's right edge. None of
            // them gets a background image here.
            this.bt_Statement_Add.Location = new System.Drawing.Point(160, 153);
            this.bt_Statement_Add.Name = "bt_Statement_Add";
            this.bt_Statement_Add.Size = new System.Drawing.Size(22, 24);
            this.bt_Statement_Add.TabIndex = 80;
            this.bt_Statement_Add.UseVisualStyleBackColor = true;
            // These buttons are wired to their own bt_Statement handlers, not to the Tree_Menu
            // handlers, so keeping the two in step means changing both paths.
            this.bt_Statement_Add.Click += new System.EventHandler(this.bt_Statement_Add_Click);
            // 
            // bt_Statement_Del
            // 
            this.bt_Statement_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Statement_Del.FlatAppearance.BorderSize = 0;
            this.bt_Statement_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Statement_Del.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_Statement_Del.Location = new System.Drawing.Point(182, 153);
            this.bt_Statement_Del.Name = "bt_Statement_Del";
            this.bt_Statement_Del.Size = new System.Drawing.Size(22, 24);
            this.bt_Statement_Del.TabIndex = 80;
            this.bt_Statement_Del.UseVisualStyleBackColor = true;
            this.bt_Statement_Del.Click += new System.EventHandler(this.bt_Statement_Del_Click);
            // 
            // bt_Statement_MoveUp
            // 
            this.bt_Statement_MoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Statement_MoveUp.FlatAppearance.BorderSize = 0;
            this.bt_Statement_MoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Statement_MoveUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_Statement_MoveUp.Location = new System.Drawing.Point(204, 153);
            this.bt_Statement_MoveUp.Name = "bt_Statement_MoveUp";
            this.bt_Statement_MoveUp.Size = new System.Drawing.Size(22, 24);
            this.bt_Statement_MoveUp.TabIndex = 80;
            this.bt_Statement_MoveUp.UseVisualStyleBackColor = true;
            this.bt_Statement_MoveUp.Click += new System.EventHandler(this.bt_Statement_MoveUp_Click);
            // 
            // bt_Statement_MoveDown
            // 
            this.bt_Statement_MoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Statement_MoveDown.FlatAppearance.BorderSize = 0;
            this.bt_Statement_MoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Statement_MoveDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.bt_Statement_MoveDown.Location = new System.Drawing.Point(226, 153);
            this.bt_Statement_MoveDown.Name = "bt_Statement_MoveDown";
            this.bt_Statement_MoveDown.Size = new System.Drawing.Size(22, 24);
            this.bt_Statement_MoveDown.TabIndex = 80;
            this.bt_Statement_MoveDown.UseVisualStyleBackColor = true;
            this.bt_Statement_MoveDown.Click += new System.EventHandler(this.bt_Statement_MoveDown_Click);
            // 
            // bt_Gen_Python
            // 
            this.bt_Gen_Python.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_Gen_Python.BackgroundImage = RED_StateMachine.Properties.Resources.AI_CCode_normal;
            this.bt_Gen_Python.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Gen_Python.FlatAppearance.BorderSize = 0;
            this.bt_Gen_Python.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // Placed at y -2, so its top two pixels lie above the client area, and hidden; a user
            // can only click it and reach bt_Gen_Python_Click once code makes it visible.
            this.bt_Gen_Python.Location = new System.Drawing.Point(182, -2);
            this.bt_Gen_Python.Name = "bt_Gen_Python";
            this.bt_Gen_Python.Size = new System.Drawing.Size(44, 44);
            this.bt_Gen_Python.TabIndex = 53;
            this.bt_Gen_Python.UseVisualStyleBackColor = false;
            this.bt_Gen_Python.Visible = false;
            this.bt_Gen_Python.Click += new System.EventHandler(this.bt_Gen_Python_Click);
            // 
            // bt_Edit_AIFun
            // 
            this.bt_Edit_AIFun.BackColor = System.Drawing.Color.Navy;
            // bt_Edit_AIFun starts hidden at (35, 199), over the top-left of tree_Strategy; since
            // it is added to Controls before the tree, it would be drawn in front of the tree if
            // made visible.
            this.bt_Edit_AIFun.BackgroundImage = RED_StateMachine.Properties.Resources.AI_CCode_normal;
            this.bt_Edit_AIFun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Edit_AIFun.FlatAppearance.BorderSize = 0;
            this.bt_Edit_AIFun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Edit_AIFun.ForeColor = System.Drawing.Color.Navy;
            this.bt_Edit_AIFun.Location = new System.Drawing.Point(35, 199);
            this.bt_Edit_AIFun.Name = "bt_Edit_AIFun";
            this.bt_Edit_AIFun.Size = new System.Drawing.Size(44, 44);
            this.bt_Edit_AIFun.TabIndex = 53;
            this.bt_Edit_AIFun.UseVisualStyleBackColor = false;
            this.bt_Edit_AIFun.Visible = false;
            this.bt_Edit_AIFun.Click += new System.EventHandler(this.bt_Edit_AIFun_Click);
            // 
            // cB_Task
            // 
            this.cB_Task.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cB_Task.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Task.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Task.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cB_Task.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cB_Task.ForeColor = System.Drawing.Color.White;
            this.cB_Task.FormattingEnabled = true;
            // cB_Task at (65, 153), 81 by 25, overlaps bt_World1 and bt_World2 on the same row.
            // Both buttons are added to Controls earlier than cB_Task, so where they overlap the
            // buttons are drawn in front of it.
            this.cB_Task.Location = new System.Drawing.Point(65, 153);
            this.cB_Task.Name = "cB_Task";
            this.cB_Task.Size = new System.Drawing.Size(81, 25);
            this.cB_Task.TabIndex = 22;
            this.cB_Task.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem);
            // Unlike the action combo boxes, cB_Task has a handler of its own,
            // cB_Task_SelectedIndexChanged.
            this.cB_Task.SelectedIndexChanged += new System.EventHandler(this.cB_Task_SelectedIndexChanged);
            // 
            // NUD_MAX_SEN_STATE
            // 
            this.NUD_MAX_SEN_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_SEN_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_SEN_STATE.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_SEN_STATE.Location = new System.Drawing.Point(271, 392);
            this.NUD_MAX_SEN_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_MAX_SEN_STATE.Name = "NUD_MAX_SEN_STATE";
            this.NUD_MAX_SEN_STATE.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_SEN_STATE.TabIndex = 55;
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
            this.tb_Time_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Max.ForeColor = System.Drawing.Color.White;
            this.tb_Time_Max.Location = new System.Drawing.Point(455, 513);
            this.tb_Time_Max.Name = "tb_Time_Max";
            this.tb_Time_Max.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Max.TabIndex = 77;
            // The time boxes are plain TextBoxes holding text, starting at "1000.00" and "0.00".
            // The control enforces no numeric range, so any limit and the parsing of Text depend
            // on tb_Time_KeyPress and on the code that reads the value.
            this.tb_Time_Max.Text = "1000.00";
            // Both time boxes share tb_Time_KeyPress, which sees each typed character before it is
            // inserted and can block it by setting Handled; text pasted through the text box's
            // context menu raises no KeyPress.
            this.tb_Time_Max.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Time_KeyPress);
            // 
            // tb_Time_Min
            // 
            this.tb_Time_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Time_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Time_Min.ForeColor = System.Drawing.Color.White;
            this.tb_Time_Min.Location = new System.Drawing.Point(393, 513);
            this.tb_Time_Min.Name = "tb_Time_Min";
            this.tb_Time_Min.Size = new System.Drawing.Size(56, 20);
            this.tb_Time_Min.TabIndex = 76;
            this.tb_Time_Min.Text = "0.00";
            this.tb_Time_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Time_KeyPress);
            // 
            // nUD_WheelLeft
            // 
            this.nUD_WheelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nUD_WheelLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nUD_WheelLeft.ForeColor = System.Drawing.Color.White;
            // Arrow clicks change the wheel values by 10, so from the start value 0 it takes ten
            // clicks to reach the default Maximum of 100.
            this.nUD_WheelLeft.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nUD_WheelLeft.Location = new System.Drawing.Point(703, 489);
            // The flags word -2147483648 is int.MinValue, with only bit 31 set, which marks the
            // decimal negative with scale 0, so this Minimum is -100. With Maximum left at the
            // default 100, each wheel box spans -100 to 100 and starts at 0.
            this.nUD_WheelLeft.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nUD_WheelLeft.Name = "nUD_WheelLeft";
            this.nUD_WheelLeft.Size = new System.Drawing.Size(75, 21);
            this.nUD_WheelLeft.TabIndex = 55;
            // Both wheel boxes and nUD_ACT_STATE raise nUD_Actions_ValueChanged. ValueChanged also
            // fires when code sets Value, so filling these boxes from code runs the handler once
            // for each box whose value actually changes.
            this.nUD_WheelLeft.ValueChanged += new System.EventHandler(this.nUD_Actions_ValueChanged);
            // 
            // nUD_WheelRight
            // 
            this.nUD_WheelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nUD_WheelRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nUD_WheelRight.ForeColor = System.Drawing.Color.White;
            this.nUD_WheelRight.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nUD_WheelRight.Location = new System.Drawing.Point(703, 516);
            this.nUD_WheelRight.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nUD_WheelRight.Name = "nUD_WheelRight";
            this.nUD_WheelRight.Size = new System.Drawing.Size(76, 21);
            this.nUD_WheelRight.TabIndex = 55;
            this.nUD_WheelRight.ValueChanged += new System.EventHandler(this.nUD_Actions_ValueChanged);
            // 
            // nUD_ACT_STATE
            // 
            this.nUD_ACT_STATE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nUD_ACT_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nUD_ACT_STATE.ForeColor = System.Drawing.Color.White;
            this.nUD_ACT_STATE.Location = new System.Drawing.Point(271, 392);
            // nUD_ACT_STATE spans -1 to 1000; its Minimum uses the same sign encoding as the wheel
            // boxes, so {1, 0, 0, int.MinValue} is -1.
            this.nUD_ACT_STATE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nUD_ACT_STATE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nUD_ACT_STATE.Name = "nUD_ACT_STATE";
            this.nUD_ACT_STATE.Size = new System.Drawing.Size(56, 21);
            this.nUD_ACT_STATE.TabIndex = 55;
            // Starts at -1, the bottom of its range; the box is hidden at startup and stacked with
            // the other boxes at (271, 392).
            this.nUD_ACT_STATE.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nUD_ACT_STATE.Visible = false;
            // Subscribed after Value is set, so the -1 start value does not call
            // nUD_Actions_ValueChanged. EndInit later keeps -1 because it already lies within
            // -1..1000, so no event fires there either.
            this.nUD_ACT_STATE.ValueChanged += new System.EventHandler(this.nUD_Actions_ValueChanged);
            // 
            // NUD_MIN_LoadedObject
            // 
            this.NUD_MIN_LoadedObject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MIN_LoadedObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MIN_LoadedObject.ForeColor = System.Drawing.Color.White;
            this.NUD_MIN_LoadedObject.Location = new System.Drawing.Point(271, 392);
            // The LoadedObject pair allows 0 to 6. The MIN box keeps the default start of 0 and
            // the MAX box below starts at 6, so a fresh pair spans the whole range; both are
            // hidden and stacked with the other boxes at (271, 392).
            this.NUD_MIN_LoadedObject.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NUD_MIN_LoadedObject.Name = "NUD_MIN_LoadedObject";
            this.NUD_MIN_LoadedObject.Size = new System.Drawing.Size(56, 21);
            this.NUD_MIN_LoadedObject.TabIndex = 78;
            this.NUD_MIN_LoadedObject.Visible = false;
            // 
            // NUD_MAX_LoadedObject
            // 
            this.NUD_MAX_LoadedObject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.NUD_MAX_LoadedObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_MAX_LoadedObject.ForeColor = System.Drawing.Color.White;
            this.NUD_MAX_LoadedObject.Location = new System.Drawing.Point(271, 392);
            this.NUD_MAX_LoadedObject.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NUD_MAX_LoadedObject.Name = "NUD_MAX_LoadedObject";
            this.NUD_MAX_LoadedObject.Size = new System.Drawing.Size(56, 21);
            this.NUD_MAX_LoadedObject.TabIndex = 79;
            this.NUD_MAX_LoadedObject.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NUD_MAX_LoadedObject.Visible = false;
            // 
            // lb_ST_Super
            // 
            this.lb_ST_Super.AutoSize = true;
            this.lb_ST_Super.BackColor = System.Drawing.Color.Transparent;
            this.lb_ST_Super.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_ST_Super.ForeColor = System.Drawing.Color.DarkGray;
            // lb_ST_Super has no Text and AutoSize on, so with the stored width of 0 it shows
            // nothing at (500, 500) until code assigns text, at which point AutoSize widens it to
            // fit.
            this.lb_ST_Super.Location = new System.Drawing.Point(500, 500);
            this.lb_ST_Super.Name = "lb_ST_Super";
            this.lb_ST_Super.Size = new System.Drawing.Size(0, 20);
            this.lb_ST_Super.TabIndex = 60;
            // 
            // lb_ST_Default
            // 
            this.lb_ST_Default.AutoSize = true;
            this.lb_ST_Default.BackColor = System.Drawing.Color.Transparent;
            this.lb_ST_Default.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_ST_Default.ForeColor = System.Drawing.Color.Lime;
            this.lb_ST_Default.Location = new System.Drawing.Point(670, 9);
            this.lb_ST_Default.Name = "lb_ST_Default";
            this.lb_ST_Default.Size = new System.Drawing.Size(59, 20);
            this.lb_ST_Default.TabIndex = 60;
            // The Default and Non-Interrupt labels carry fixed English text near the top of the
            // form and start hidden; unlike the menu captions they do not go through
            // CBase.LanHelp.Get.
            this.lb_ST_Default.Text = "Default";
            this.lb_ST_Default.Visible = false;
            // 
            // lb_ST_NonInterupt
            // 
            this.lb_ST_NonInterupt.AutoSize = true;
            this.lb_ST_NonInterupt.BackColor = System.Drawing.Color.Transparent;
            this.lb_ST_NonInterupt.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_ST_NonInterupt.Location = new System.Drawing.Point(715, 9);
            this.lb_ST_NonInterupt.Name = "lb_ST_NonInterupt";
            this.lb_ST_NonInterupt.Size = new System.Drawing.Size(106, 20);
            this.lb_ST_NonInterupt.TabIndex = 60;
            this.lb_ST_NonInterupt.Text = "Non-Interrupt";
            this.lb_ST_NonInterupt.Visible = false;
            // 
            // RED_StateMachineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = RED_StateMachine.Properties.Resources.AI_UI_BG_Primary;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 880 by 640 is the client area the coordinates above are laid out in; the tree ends
            // at y 582 and bt_AdvAct_Edit ends at y 617, both inside the 640 height.
            this.ClientSize = new System.Drawing.Size(880, 640);
            // The order of Controls.Add sets z-order and breaks tab ties: the first control added
            // gets index 0 and is drawn in front of those added later. bt_Statement_MoveDown is
            // therefore frontmost, and tree_Strategy, added last, lies behind every control that
            // overlaps it.
            this.Controls.Add(this.bt_Statement_MoveDown);
            this.Controls.Add(this.bt_Statement_MoveUp);
            this.Controls.Add(this.bt_Statement_Del);
            this.Controls.Add(this.bt_Statement_Add);
            this.Controls.Add(this.NUD_MIN_LoadedObject);
            this.Controls.Add(this.NUD_MAX_LoadedObject);
            this.Controls.Add(this.tb_Time_Max);
            this.Controls.Add(this.tb_Time_Min);
            this.Controls.Add(this.lb_ST_NonInterupt);
            this.Controls.Add(this.lb_ST_Super);
            this.Controls.Add(this.lb_ST_Default);
            this.Controls.Add(this.rB_ST_Default);
            this.Controls.Add(this.rB_ST_NonInterupt);
            this.Controls.Add(this.rB_ST_Super);
            this.Controls.Add(this.bt_World2);
            this.Controls.Add(this.bt_World1);
            this.Controls.Add(this.cb_KeyAction);
            this.Controls.Add(this.NUD_MIN_SEN_STATE);
            this.Controls.Add(this.NUD_MIN_COMPASS);
            this.Controls.Add(this.NUD_MIN_PY);
            this.Controls.Add(this.NUD_MIN_DRANEBEX_B);
            this.Controls.Add(this.NUD_MAX_SEN_STATE);
            this.Controls.Add(this.NUD_MIN_CSL_B);
            this.Controls.Add(this.NUD_MAX_COMPASS);
            this.Controls.Add(this.NUD_MIN_USL);
            this.Controls.Add(this.NUD_MAX_PY);
            this.Controls.Add(this.NUD_MAX_DRANEBEX_B);
            this.Controls.Add(this.NUD_MAX_CSL_B);
            this.Controls.Add(this.NUD_MAX_USL);
            this.Controls.Add(this.nUD_ACT_STATE);
            this.Controls.Add(this.nUD_WheelRight);
            this.Controls.Add(this.nUD_WheelLeft);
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
            this.Controls.Add(this.cB_LED1);
            this.Controls.Add(this.bt_AdvAct_Edit);
            this.Controls.Add(this.bt_DefineState);
            this.Controls.Add(this.tb_Adv_State);
            this.Controls.Add(this.cb_ExitState);
            this.Controls.Add(this.cb_AddOr);
            this.Controls.Add(this.bt_AdvCon_Edit);
            this.Controls.Add(this.bt_PlayAIRed);
            this.Controls.Add(this.bt_PlayAI);
            this.Controls.Add(this.bt_Uploader);
            this.Controls.Add(this.tb_Adv_Action);
            this.Controls.Add(this.bt_Help);
            this.Controls.Add(this.bt_CSharp);
            this.Controls.Add(this.cB_Task);
            this.Controls.Add(this.bt_Edit_AIFun);
            this.Controls.Add(this.bt_Gen_Python);
            this.Controls.Add(this.cb_Duration);
            this.Controls.Add(this.bt_Add_GlobalVariables);
            this.Controls.Add(this.bt_Load_Strategy);
            this.Controls.Add(this.bt_Save_Strategy);
            this.Controls.Add(this.bt_SaveRealAI);
            this.Controls.Add(this.bt_NewProject);
            this.Controls.Add(this.tree_Strategy);
            // Double buffering draws the form into an off-screen buffer first, which reduces
            // flicker when the stretched background image is repainted.
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            // A fixed border with no maximize box keeps the window at the laid-out size, so the
            // absolute coordinates above never have to adapt to a resized client area; no control
            // in this method sets Anchor or Dock.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RED_StateMachineForm";
            // The window is centered on the screen when it is first shown.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CoSpace Rescue AI Development Panel";
            // FormClosing runs before the form closes, and its handler can set Cancel in the event
            // arguments to keep the window open.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RED_StateMachineForm_FormClosing);
            // Load runs once, before the form is first shown and after this method has created and
            // wired every control, so its handler can rely on all the fields being set.
            this.Load += new System.EventHandler(this.RED_StateMachineForm_Load);
            // The form's KeyDown sees keys only while the form itself has focus, or, when
            // KeyPreview is on, before the focused child control gets them.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RED_StateMachineForm_KeyDown);
            // The menu's layout is resumed without an immediate layout pass; it lays itself out
            // when it is opened.
            this.Tree_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_USL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_CSL_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_DRANEBEX_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_PY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_COMPASS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_SEN_STATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_SEN_STATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_WheelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_WheelRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_ACT_STATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MIN_LoadedObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_MAX_LoadedObject)).EndInit();
            // Every NumericUpDown has already run EndInit above, so each box has its Value clamped
            // into its range. ResumeLayout(false) turns layout back on without running it, and
            // PerformLayout then lays out the form once with all controls in place.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
