#pragma warning disable 1591

namespace Syncfusion.SyvaBex.Android {
	
	
	/// <summary>
	///  Fields of Resource Designer
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		/// <summary>
		///  Animation Resource's
		/// </summary>
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public static int Fadein = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int FadeinForZoom = 2130968577;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		/// <summary>
		///  Attribute Resource's
		/// </summary>
		public partial class Attribute {
			
			// aapt resource value: 0x7f01000c
			public static int drilldownOffsetX = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public static int drilldownOffsetY = 2130771981;
			
			// aapt resource value: 0x7f01000b
			public static int enableSunburstDrilldown = 2130771979;
			
			// aapt resource value: 0x7f01000e
			public static int enableSunburstSelection = 2130771982;
			
			// aapt resource value: 0x7f01000a
			public static int labelVisibility = 2130771978;
			
			// aapt resource value: 0x7f010012
			public static int selectionBrush = 2130771986;
			
			// aapt resource value: 0x7f01000f
			public static int selectionOpacity = 2130771983;
			
			// aapt resource value: 0x7f010010
			public static int selectionStrokeBrush = 2130771984;
			
			// aapt resource value: 0x7f010011
			public static int selectionStrokeWidth = 2130771985;
			
			// aapt resource value: 0x7f010013
			public static int showSunburstTooltip = 2130771987;
			
			// aapt resource value: 0x7f010009
			public static int sunburstLegendBackground = 2130771977;
			
			// aapt resource value: 0x7f010008
			public static int sunburstLegendIconHeight = 2130771976;
			
			// aapt resource value: 0x7f010007
			public static int sunburstLegendIconWidth = 2130771975;
			
			// aapt resource value: 0x7f010005
			public static int sunburstTitleTextColor = 2130771973;
			
			// aapt resource value: 0x7f010002
			public static int titleBackgroundColor = 2130771970;
			
			// aapt resource value: 0x7f010003
			public static int titleStrokeColor = 2130771971;
			
			// aapt resource value: 0x7f010004
			public static int titleStrokeWidth = 2130771972;
			
			// aapt resource value: 0x7f010001
			public static int titleText = 2130771969;
			
			// aapt resource value: 0x7f010006
			public static int titleTextSize = 2130771974;
			
			// aapt resource value: 0x7f010000
			public static int titleVisibility = 2130771968;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Drawable Resource's
		/// </summary>
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int Reset = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int ZoomBack = 2130837505;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>
		///  Id's Resource
		/// </summary>
		public partial class Id {
			
			// aapt resource value: 0x7f060003
			public static int iconView = 2131099651;
			
			// aapt resource value: 0x7f060004
			public static int label = 2131099652;
			
			// aapt resource value: 0x7f060002
			public static int legendItemsLayout = 2131099650;
			
			// aapt resource value: 0x7f060001
			public static int legendScrollView = 2131099649;
			
			// aapt resource value: 0x7f060000
			public static int legendViewGroup = 2131099648;
			
			// aapt resource value: 0x7f060007
			public static int resetView = 2131099655;
			
			// aapt resource value: 0x7f060005
			public static int toolbarLayout = 2131099653;
			
			// aapt resource value: 0x7f060009
			public static int zoomBack = 2131099657;
			
			// aapt resource value: 0x7f060006
			public static int zoomBackView = 2131099654;
			
			// aapt resource value: 0x7f060008
			public static int zoomReset = 2131099656;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>
		///  Layout Resource's
		/// </summary>
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public static int SunburstChart_Legend = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int SunburstChart_Legend_Item = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int ZoomingToolbar = 2130903042;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		///  String Resource's
		/// </summary>
		public partial class String {
			
			// aapt resource value: 0x7f050000
			public static int library_name = 2131034112;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		/// <summary>
		///  Styleable Resource's
		/// </summary>
		public partial class Styleable {
			
			// aapt resource value: [0x7F010000,0x7F010001,0x7F010002,0x7F010003,0x7F010004,0x7F010005,0x7F010006,0x7F010007,0x7F010008,0x7F010009,0x7F01000A,0x7F01000B,0x7F01000C,0x7F01000D,0x7F01000E,0x7F01000F,0x7F010010,0x7F010011,0x7F010012,0x7F010013]
			public static int[] SyvaBex = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987};
			
			// aapt resource value: 12
			public static int SyvaBex_drilldownOffsetX = 12;
			
			// aapt resource value: 13
			public static int SyvaBex_drilldownOffsetY = 13;
			
			// aapt resource value: 11
			public static int SyvaBex_enableSunburstDrilldown = 11;
			
			// aapt resource value: 14
			public static int SyvaBex_enableSunburstSelection = 14;
			
			// aapt resource value: 10
			public static int SyvaBex_labelVisibility = 10;
			
			// aapt resource value: 18
			public static int SyvaBex_selectionBrush = 18;
			
			// aapt resource value: 15
			public static int SyvaBex_selectionOpacity = 15;
			
			// aapt resource value: 16
			public static int SyvaBex_selectionStrokeBrush = 16;
			
			// aapt resource value: 17
			public static int SyvaBex_selectionStrokeWidth = 17;
			
			// aapt resource value: 19
			public static int SyvaBex_showSunburstTooltip = 19;
			
			// aapt resource value: 9
			public static int SyvaBex_sunburstLegendBackground = 9;
			
			// aapt resource value: 8
			public static int SyvaBex_sunburstLegendIconHeight = 8;
			
			// aapt resource value: 7
			public static int SyvaBex_sunburstLegendIconWidth = 7;
			
			// aapt resource value: 5
			public static int SyvaBex_sunburstTitleTextColor = 5;
			
			// aapt resource value: 2
			public static int SyvaBex_titleBackgroundColor = 2;
			
			// aapt resource value: 3
			public static int SyvaBex_titleStrokeColor = 3;
			
			// aapt resource value: 4
			public static int SyvaBex_titleStrokeWidth = 4;
			
			// aapt resource value: 1
			public static int SyvaBex_titleText = 1;
			
			// aapt resource value: 6
			public static int SyvaBex_titleTextSize = 6;
			
			// aapt resource value: 0
			public static int SyvaBex_titleVisibility = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
