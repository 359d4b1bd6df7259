/*
 * Describes one part of a robot design: its type, pins, value range, parent part and optional
 * wheel, linker or sensor sub-designs. These are exposed as attributed properties for a property
 * grid and as public read/write properties that XmlSerializer can handle. Init resets every field
 * from a component type, using GetCategory and the enum's numeric order to pick which sub-designs
 * to create and the input/output direction. Clone copies all fields and clones each sub-design
 * that is present.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace CS.Base.RobotDesign
{
	public class RE_Component
	{
		#region RE_Component
		/// <summary>
		/// Leaves every field at its default except _Component, which starts as Chassis; call Init
		/// to fill in the defaults for a given type.
		/// </summary>
		public RE_Component()
		{
		}
		#endregion
		#region Variables
		#region Public Variables
		//标识名称
		private string _Name1;
		//输入输出情况
		private InOut      _InOut;
		//值域
		private int   _Min;
		/// <summary>
		/// Init resets both to 0, and nothing in this class checks that Min is not above Max.
		/// </summary>
		private int   _Max;
		//备注
		private string _Text;
		//图片
		private string _PictureFile;
		//第一引脚
		private PIN_ENUM    _Pin1;
		//第二引脚
		private PIN_ENUM    _Pin2;
		//所属组件
		private COMPONENT_ENUM    _Parent;
		//是否固定存在
		private bool        _bExisting;
		//机器人车轮设计
		private WheelDesign _Wheel;
		//机器人连接部件设计
		private LinkerDesign _Linker;
		//机器人感应器设计
		private SensorDesign _Sensor;
		#endregion
		#region Properties

		#region Basic
		/// <summary>
		/// Init sets this to the component type's name, so a Chassis starts as "Chassis"; changing
		/// it does not affect ToString.
		/// </summary>
		[ReadOnly(false),Category("Basic"), Description("The Pin1's variable name.")]
		public string Name1
		{
			get
			{
				return _Name1;
			}
			set
			{
				_Name1 = value;
			}
		}

		[ReadOnly(true),Category("Basic"), Description("Whether this component is existing.")]
		public bool bExisting
		{
			get
			{
				return _bExisting;
			}
			set
			{
				_bExisting = value;
			}
		}

		[ReadOnly(false),Category("Basic"), Description("The wheel shape design")]
		public WheelDesign Wheel
		{
			get
			{
				return _Wheel;
			}
			set
			{
				_Wheel = value;
			}
		}

		[ReadOnly(false),Category("Basic"), Description("The joint design")]
		public LinkerDesign Linker
		{
			get
			{
				return _Linker;
			}
			set
			{
				_Linker = value;
			}
		}
		[ReadOnly(false),Category("Basic"), Description("The sensor design")]
		public SensorDesign Sensor
		{
			get
			{
				return _Sensor;
			}
			set
			{
				_Sensor = value;
			}
		}
		#endregion

		#endregion
		#endregion
		#region Public Methods
		/// <summary>
		/// Returns the component type rather than Name1, so two parts of the same type show the
		/// same text.
		/// </summary>
		public override string ToString()
		{
			return _Component.ToString();
		}

		/// <summary>
		/// Builds a new instance field by field through the public setters rather than calling
		/// Init, so no defaults are reapplied.
		/// </summary>
		public  RE_Component Clone()
		{
			RE_Component p = new RE_Component();

			p.Component = _Component;
			p.Name1   = _Name1;
			p.bExisting = _bExisting;
			p.InOut   = _InOut;
			p.Max     = _Max;
			p.Min     = _Min;
			p.PictureFile  = _PictureFile ;
			p.Text    = _Text;
			p.Pin1    = _Pin1;
			p.Pin2    = _Pin2;
			p.Parent  = _Parent;
			// Each sub-design goes through its own Clone instead of sharing the reference; a null
			// one stays null in the copy.
			if( _Sensor != null ) p.Sensor  = _Sensor.Clone();
			if( _Linker != null ) p.Linker  = _Linker.Clone();
			if( _Wheel != null ) p.Wheel  = _Wheel.Clone();
			return p;
		}
		#endregion
		#region Private Variables
		/// <summary>
		/// Used by the Editor attribute on PictureFile to open a file dialog limited to common
		/// image types, with an all-files fallback.
		/// </summary>
		internal class PictureFileNameEditor : System.Windows.Forms.Design.FileNameEditor
		{
			#region Private Methods
			protected override void InitializeDialog(OpenFileDialog openFileDialog)
			{
				base.InitializeDialog (openFileDialog);
				openFileDialog.Filter = "Picture File|*.bmp;*.jpg;*.png;*.gif|All File(*.*)|*.*";
				openFileDialog.Title = "Select Picture File";
				// Stops the dialog from accepting a path to a file that does not exist, and only
				// one file can be picked.
				openFileDialog.CheckFileExists = true ;
				openFileDialog.Multiselect = false ;
				openFileDialog.RestoreDirectory = true ;
			}
			#endregion
		}
		/// <summary>
		/// Because of this initializer, a component created without Init reports Chassis from
		/// ToString and GetCategory.
		/// </summary>
		private COMPONENT_ENUM _Component = COMPONENT_ENUM.Chassis;
		#endregion

		#region Public Properties
		[Category("Basic"),Description("In or Out type of the parameter")]
			public InOut InOut
		{
			get
			{
				return _InOut;
			}
			set
			{
				_InOut = value;
			}
		}
		[ReadOnly(false),Category("Basic"),Description("The PIN that is connected to this componnenet")]
		public PIN_ENUM Pin1
		{
			get
			{
				return _Pin1;
			}
			set
			{
				_Pin1 = value;
			}
		}
		[ReadOnly(false),Category("Basic"),Description("The PIN that is connected to this componnenet")]
		public PIN_ENUM Pin2
		{
			get
			{
				return _Pin2;
			}
			set
			{
				_Pin2 = value;
			}
		}
		[Category("Basic"),Description("The component type")]
			public COMPONENT_ENUM Component
		{
			get { return _Component; }
			set { _Component = value; }
		}

		[ReadOnly(true),Category("Basic"),Description("The PIN that is connected to its parent")]
		public COMPONENT_ENUM Parent
		{
			get
			{
				return _Parent;
			}
			set
			{
				_Parent = value;
			}
		}
		[Editor(typeof(PictureFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ReadOnly(true),Category("Display"),Description("The picture file related to the parameter")]
		public string PictureFile
		{
			get
			{
				return _PictureFile;
			}
			set
			{
				_PictureFile = value;
			}
		}
		[ReadOnly(false),Category("Display"),Description("The comment of the parameteror")]
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}
		[ReadOnly(true),Category("Range"),Description("The Range of the parameteror")]
		public int Min
		{
			get
			{
				return _Min;
			}
			set
			{
				_Min = value;
			}
		}
		[ReadOnly(true),Category("Range"),Description("The Range of the parameteror")]
		public int Max
		{
			get
			{
				return _Max;
			}
			set
			{
				_Max = value;
			}
		}
		#endregion

		/// <summary>
		/// Resets every field for type ce so the instance can be reused, then chooses sub-designs
		/// and direction from the type.
		/// </summary>
		public void Init(COMPONENT_ENUM ce)
		{
			_Min  = 0;
			_Max  = 0;
			_InOut = InOut.None;
			_bExisting  = false;
			// Every type except Chassis gets the chassis as its parent; the chassis itself has no
			// parent.
			if( ce != COMPONENT_ENUM.Chassis )
				_Parent = COMPONENT_ENUM.Chassis;
			else
				_Parent = COMPONENT_ENUM.NONE;
			
			_Pin1 = PIN_ENUM.NONE;
			_Pin2 = PIN_ENUM.NONE;
			_Component = ce ;
			_Text = null ;
			_PictureFile =null ;

			// Sub-designs are cleared first so a reused instance keeps none from its previous
			// type; the checks below create only what the new type needs.
			_Linker = null ;
			_Wheel = null ;
			_Sensor = null ;
			_Name1 = _Component.ToString() ;
			if( _Component == COMPONENT_ENUM.LED_Team  )
			{			
				_Sensor = new SensorDesign() ;
			}
			if( _Component == COMPONENT_ENUM.CasterWheel )
			{
				_Wheel = new WheelDesign();
			}
			if( _Component == COMPONENT_ENUM.Chassis   )
			{
				_Linker = new LinkerDesign();
			}
			
			// These range tests depend on the enum's numeric order: any value from ArmCenter
			// through Wheel3 gets a LinkerDesign. A value inside both this range and the next one
			// would get both a linker and a wheel.
			if( (int)_Component >= (int)COMPONENT_ENUM.ArmCenter && (int)_Component <= (int)COMPONENT_ENUM.Wheel3 )
			{
				_Linker = new LinkerDesign();
			}
			if( (int)_Component >= (int)COMPONENT_ENUM.BackLeft  && (int)_Component <= (int)COMPONENT_ENUM.Wheel )
			{
				_Wheel = new WheelDesign();
			}
			// Must run after _Component is set, because GetCategory reads it; any type not matched
			// by the earlier tests counts as a sensor there and so gets a SensorDesign.
			if( GetCategory() == ComponentCategory.Sensor ) _Sensor = new SensorDesign();
			// Direction is chosen by ordinal and overrides the None set above: 0 to 5 gives None,
			// 6 to 23 gives Out, and 24 or higher gives In.
			if( (int)Component <= 5 ) _InOut = InOut.None ;
			else if( (int)Component < 24 ) _InOut = InOut.Out ;
			else _InOut = InOut.In ;
		}
		/// <summary>
		/// Tests run in the same order as in Init and the first match wins, so LED_Team,
		/// CasterWheel and Chassis are settled before the ranges, and anything left over is Sensor.
		/// </summary>
		public ComponentCategory GetCategory()
		{
			if( _Component == COMPONENT_ENUM.LED_Team  )
			{
				return ComponentCategory.Sensor ;
			}
			if( _Component == COMPONENT_ENUM.CasterWheel )
			{
				return ComponentCategory.Wheel ;
			}
			if( _Component == COMPONENT_ENUM.Chassis   )
			{
				return ComponentCategory.Linker;
			}
			
			if( (int)_Component >= (int)COMPONENT_ENUM.ArmCenter && (int)_Component <= (int)COMPONENT_ENUM.Wheel3 )
			{
				return ComponentCategory.Linker;
			}
			if( (int)_Component >= (int)COMPONENT_ENUM.BackLeft  && (int)_Component <= (int)COMPONENT_ENUM.Wheel )
			{
				return ComponentCategory.Wheel ;
			}
			return ComponentCategory.Sensor ;
		}
	}
}
