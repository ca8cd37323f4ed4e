using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.RatingControl
{
	/// <summary>
	/// Summary description for RatingAutoFormatSetting.
	/// </summary>
	internal class RatingAutoFormatSettingBase : CommonAutoFormatBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSettingBase"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSettingBase( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Almond.
	/// </summary>
	internal class RatingAutoFormatSetting_Almond : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Almond"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Almond( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// Unlike the other themes, this root class has no "Syncfusion-" prefix; the style sheet
		/// must use this exact name.
		/// </summary>
		private string c_sControlRootCssClass = "Rating_Almond";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Blend.
	/// </summary>
	internal class RatingAutoFormatSetting_Blend : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Blend"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Blend( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Blend.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Blend";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Blueberry.
	/// </summary>
	internal class RatingAutoFormatSetting_Blueberry : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Blueberry"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Blueberry( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Blueberry.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Blueberry";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Marble.
	/// </summary>
	internal class RatingAutoFormatSetting_Marble : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Marble"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Marble( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Marble.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Marble";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Midnight.
	/// </summary>
	internal class RatingAutoFormatSetting_Midnight : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Midnight"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Midnight( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Midnight.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Midnight";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Monochrome.
	/// </summary>
	internal class RatingAutoFormatSetting_Monochrome : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Monochrome"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Monochrome( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Monochrome.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Monochrome";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Office2007Black.
	/// </summary>
	internal class RatingAutoFormatSetting_Office2007Black : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Office2007Black"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Office2007Black( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Office2007Black.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Office2007Black";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Office2007Blue.
	/// </summary>
	internal class RatingAutoFormatSetting_Office2007Blue : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Office2007Blue"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Office2007Blue( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// Used when no theme or an unknown theme is set, because GetAutoFormat falls back to
		/// Office2007Blue.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Office2007Blue";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Office2007Silver.
	/// </summary>
	internal class RatingAutoFormatSetting_Office2007Silver : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Office2007Silver"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Office2007Silver( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Office2007Silver.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Office2007Silver";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Olive.
	/// </summary>
	internal class RatingAutoFormatSetting_Olive : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Olive"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Olive( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Olive.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Olive";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Sandune.
	/// </summary>
	internal class RatingAutoFormatSetting_Sandune : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Sandune"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Sandune( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Sandune.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Sandune";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Turquoise.
	/// </summary>
	internal class RatingAutoFormatSetting_Turquoise : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Turquoise"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Turquoise( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Turquoise.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Turquoise";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_Vista.
	/// </summary>
	internal class RatingAutoFormatSetting_Vista : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_Vista"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_Vista( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_Vista.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_Vista";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for RatingAutoFormatSetting_VS2010.
	/// </summary>
	internal class RatingAutoFormatSetting_VS2010 : RatingAutoFormatSettingBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingAutoFormatSetting_VS2010"/> class.
		/// </summary>
		/// <param name="iHost">The autoformat host.</param>
		public RatingAutoFormatSetting_VS2010( IAutoFormat iHost )
			: base( iHost )
		{
		}

		#endregion

		#region Members
		/// <summary>
		/// The root class name must match the selector used in Rating_VS2010.css.
		/// </summary>
		private string c_sControlRootCssClass = "Syncfusion-Rating_VS2010";

		public override string ControlRootCssClass
		{
			get
			{
				return this.c_sControlRootCssClass;
			}
		}

		#endregion
	}
}
