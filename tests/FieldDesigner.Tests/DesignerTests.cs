using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS.Rescue.Map;
using Xunit;

[Collection("CurrentDirectory")]
public class DesignerTests
{
    static void AddLibraryObject(FieldDesignForm f)
    {
        Directory.CreateDirectory(Ui.Design + "Entity");
        Ui.Model(Ui.Design + "Entity");
        VirtualEnv ve = Ui.Get<VirtualEnv>(f, "_VE");
        ve.EnvObjLib.Add(new EnvObjDesp { DespFile = "box.png", ObjFile = "box.obj", MtlFile = "box.mtl", width = 0.3f, height = 0.1f });
        Ui.Call(f, "UpdateTSSB_Object3");
    }

    [Fact]
    public void Start_wheel_over_combos_with_plain_mouse_args()
    {
        FieldDesignForm f = Ui.Open();
        Ui.Call(f, "ComboBox_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
        Ui.Call(f, "FieldDesignForm_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
        Assert.Equal(0, Ui.Get<ToolStripComboBox>(f, "tSCB_FieldType").SelectedIndex);
    }

    [Fact]
    public void Place_move_rotate_draw_and_delete_objects()
    {
        FieldDesignForm f = Ui.Open();
        AddLibraryObject(f);
        Ui.Get<ToolStripComboBox>(f, "tSCB_Obj_Rotation").SelectedIndex = 6;
        Ui.Click(f, "toolSSB_Object3_ButtonClick");
        Ui.ClickCentre(f);
        FieldObject ent = Ui.Objects(f).Single();
        Assert.Equal(90f, ent.Rot);
        Ui.Click(f, "tSB_ObjectRed_Click");
        Ui.ClickField(f, 700, 500);
        FieldObject gem = Ui.Objects(f)[1];
        Assert.Equal(FieldObjectType.Object_Red, gem.ObjType);
        Ui.ClickField(f, 700, 500);
        Ui.ClickField(f, 200, 100);
        Assert.InRange(gem.CX, 0.6f, 0.8f);
        using (Bitmap b = new Bitmap(1200, 800))
        {
            using (Graphics g = Graphics.FromImage(b))
            {
                Ui.Call(f, "pB_Field_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 1200, 800)));
            }
            PictureBox pb = Ui.Get<PictureBox>(f, "pB_Field");
            Assert.Equal(Color.Brown.ToArgb(), b.GetPixel(pb.Width / 2, pb.Height / 2).ToArgb());
        }
        Ui.ClickField(f, 200, 100);
        Ui.Click(f, "toolStripMenuItem2_Click");
        Assert.Same(ent, Ui.Objects(f).Single());
    }

    [Fact]
    public void New_world_clears_the_shown_world()
    {
        FieldDesignForm f = Ui.Open();
        Ui.Click(f, "tSB_ObjectBlack_Click");
        Ui.ClickField(f, 300, 300);
        Ui.Run(() => Ui.Click(f, "tSB_NewField_Click"));
        Assert.Empty(Ui.Objects(f));
    }

    [Fact]
    public void Config_pictures_writes_the_world_maps()
    {
        FieldDesignForm f = Ui.Open();
        string pic = Ui.Root + "box.png";
        Ui.Png(pic, Color.Black, 24, 18);
        Ui.Run(() => Ui.Click(f, "tSB_Field_Config_Click"), other: d =>
        {
            Ui.Get<TextBox[]>(d, "tB_Files")[1].Text = pic;
            Ui.Click(d, "bt_OK_Click");
        });
        Assert.Equal("ObjectBox.bmp", Ui.Get<FieldLayout>(f, "Field").ObjBox_PicFile);
        using (Bitmap b = new Bitmap(Ui.Design + "FieldA/ObjectBox.bmp"))
        {
            Assert.Equal(new Size(480, 360), b.Size);
            Assert.Equal(PixelFormat.Format24bppRgb, b.PixelFormat);
            Assert.Equal(Color.Black.ToArgb(), b.GetPixel(10, 10).ToArgb());
        }
        Assert.True(File.Exists(Ui.Design + "FieldA/Trap.bmp"));
        Assert.NotNull(Ui.Get<PictureBox>(f, "pB_Field").BackgroundImage);
    }

    [Fact]
    public void Object_library_adds_a_defined_object()
    {
        FieldDesignForm f = Ui.Open();
        string obj = Ui.Model(Ui.Root + "src");
        Ui.Run(() => Ui.Click(f, "tSB_TObjects_Click"), other: d =>
        {
            if (d is ObjectLib)
            {
                Ui.Click(d, "bt_AddObj_Click");
                Ui.Click(d, "bt_Save_Click");
            }
            else if (d is ObjectDefine)
            {
                Ui.Get<TextBox>(d, "tB_ObjFile").Text = obj;
                Ui.Get<TextBox>(d, "tB_DespFile").Text = Ui.Root + "src/box.png";
                Ui.Click(d, "bt_OK_Click");
            }
        });
        EnvObjDesp e = Ui.Get<VirtualEnv>(f, "_VE").EnvObjLib.Single();
        Assert.Equal("box.mtl", e.MtlFile);
        foreach (string n in new[] { "box.obj", "box.mtl", "box_tex.png", "box.png" })
        {
            Assert.True(File.Exists(Ui.Design + "Entity/" + n), n);
        }
        Assert.Equal("box.obj", Ui.Get<ToolStripSplitButton>(f, "toolSSB_Object3").DropDownItems[0].Text);
    }

    [Fact]
    public void Object_library_imports_objects_of_a_field_archive()
    {
        FieldDesignForm f = Ui.Open();
        string other = Ui.Root + "other/";
        Ui.Model(other + "Design/Entity");
        VirtualEnv src = new VirtualEnv();
        src.EnvObjLib.Add(new EnvObjDesp { DespFile = "box.png", ObjFile = "box.obj", MtlFile = "box.mtl", width = 0.2f, height = 0.2f });
        BRASAREL.Archive.Save_XMLObj(src, typeof(VirtualEnv), other + "Design/Field.FD");
        CS.Archive.Archive.SaveFolder(other, Ui.Root + "other.CSF");
        Ui.Run(() => Ui.Click(f, "tSB_TObjects_Click"), file: Ui.Root + "other.CSF", other: d =>
        {
            Ui.Click(d, "bt_Import_Click");
            Ui.Click(d, "bt_Save_Click");
        });
        Assert.Equal(src.EnvObjLib[0].MyID, Ui.Get<VirtualEnv>(f, "_VE").EnvObjLib.Single().MyID);
        Assert.True(File.Exists(Ui.Design + "Entity/box.obj"));
        Assert.Single(Ui.Get<ToolStripSplitButton>(f, "toolSSB_Object3").DropDownItems);
    }

    [Fact]
    public void Save_writes_the_map_the_Rescue_program_reads()
    {
        FieldDesignForm f = Ui.Open();
        AddLibraryObject(f);
        Ui.Click(f, "toolSSB_Object3_ButtonClick");
        Ui.ClickCentre(f);
        string file = Ui.Root + "f.map";
        Ui.Run(() => Ui.Click(f, "bt_Save_Click"), box: DialogResult.OK, file: file);
        string dest = Ui.Root + "Field_Design/";
        BRASAREL.Archive.UnZipFolder(file, dest, BRASAREL.Archive.GetMap());
        VirtualEnv ve = (VirtualEnv)BRASAREL.Archive.Load_XMLObj(dest + "Field.FD", typeof(VirtualEnv));
        Assert.Equal(FieldObjectType.Env_Entity, ve.World1.FieldObjects.Single().ObjType);
        using (Bitmap b = new Bitmap(dest + "FieldA/Obstacle.bmp"))
        {
            Assert.Equal(new Size(480, 360), b.Size);
            Assert.Equal(Color.Black.ToArgb(), b.GetPixel(240, 180).ToArgb());
            Assert.Equal(Color.White.ToArgb(), b.GetPixel(240, 200).ToArgb());
        }
        Assert.True(File.Exists(dest + "FieldB/Obstacle.bmp"));
        Assert.True(File.Exists(dest + "Entity/box.png"));
    }

    [Fact]
    public void Open_a_saved_field_of_either_kind()
    {
        FieldDesignForm f = Ui.Open();
        Ui.Click(f, "tSB_ObjectRed_Click");
        Ui.ClickField(f, 300, 300);
        foreach (string file in new[] { Ui.Root + "f.map", Ui.Root + "f.CSF" })
        {
            Ui.Run(() => Ui.Click(f, "bt_Save_Click"), box: DialogResult.OK, file: file);
            Ui.Objects(f).Clear();
            Directory.Delete(Ui.Design, true);
            Ui.Run(() => Ui.Click(f, "bt_Load_Click"), file: file);
            Assert.Equal(FieldObjectType.Object_Red, Ui.Objects(f).Single().ObjType);
        }
        // A placement whose library entry is gone is dropped on opening.
        AddLibraryObject(f);
        Ui.Click(f, "toolSSB_Object3_ButtonClick");
        Ui.ClickCentre(f);
        Ui.Get<VirtualEnv>(f, "_VE").EnvObjLib.Clear();
        Ui.Run(() => Ui.Click(f, "bt_Save_Click"), box: DialogResult.OK, file: Ui.Root + "g.CSF");
        Ui.Run(() => Ui.Click(f, "bt_Load_Click"), file: Ui.Root + "g.CSF");
        Assert.Equal(FieldObjectType.Object_Red, Ui.Objects(f).Single().ObjType);
    }

    [Fact]
    public void Shipped_sample_field_opens_complete()
    {
        FieldDesignForm f = Ui.Open();
        string map = Path.GetFullPath(System.AppDomain.CurrentDomain.BaseDirectory + "/../../../../008_CSRescue/MapLib/RWA/RWA_Sample.map");
        Ui.Run(() => Ui.Click(f, "bt_Load_Click"), file: map);
        VirtualEnv ve = Ui.Get<VirtualEnv>(f, "_VE");
        Assert.True((bool)Ui.Call(f, "CheckField", ve.World1) && (bool)Ui.Call(f, "CheckField", ve.World2));
    }

    [Fact]
    public void Quit_asks_about_unsaved_changes()
    {
        FieldDesignForm f = Ui.Open();
        FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
        var captions = Ui.Run(() => Ui.Call(f, "FieldDesignForm_FormClosing", f, e), box: DialogResult.No);
        Assert.True(e.Cancel);
        Assert.Equal(new[] { "QUIT" }, captions);
    }
}
