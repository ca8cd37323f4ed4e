#pragma warning disable 1591

namespace Com.Syncfusion.Treemap {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f010000
			public static int Scale_in = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int Scale_out = 2130771969;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Animation() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f020000
			public static int groupBackground = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int groupPadding = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int groupStrokeColor = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int groupStrokeWidth = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int headerHeight = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int headerVisibility = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int highlightOnSelection = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int leafItemSettingGap = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int leafItemSettingOverflowMode = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int leafItemSettingShowLabels = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int leafItemSettingStrokeColor = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int leafItemSettingStrokeWidth = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int selectionMode = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int showTreeMapLegend = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int treeMapLabelColor = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int treeMapLabelTextSize = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int treeMapLegendAlignment = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int treeMapLegendBackground = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int treeMapLegendIcon = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int treeMapLegendIconSize = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int treeMapLegendPosition = 2130837524;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f030000
			public static int treeMap_animation_layout = 2130903040;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f040003
			public static int background = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int center = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int ellipse = 2130968582;
			
			// aapt resource value: 0x7f040007
			public static int far = 2130968583;
			
			// aapt resource value: 0x7f040000
			public static int Hide = 2130968576;
			
			// aapt resource value: 0x7f040008
			public static int labelLayout = 2130968584;
			
			// aapt resource value: 0x7f040009
			public static int layout = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public static int left = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public static int multiple = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public static int near = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public static int rectangle = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public static int right = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public static int rootLayout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public static int single = 2130968592;
			
			// aapt resource value: 0x7f040011
			public static int top = 2130968593;
			
			// aapt resource value: 0x7f040012
			public static int treeMap_header_border = 2130968594;
			
			// aapt resource value: 0x7f040001
			public static int Trim = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int Wrap = 2130968578;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f050000
			public static int treemap_layout = 2131034112;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060000
			public static int ApplicationName = 2131099648;
			
			// aapt resource value: 0x7f060001
			public static int Hello = 2131099649;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x7f020000,0x7f020001,0x7f020002,0x7f020003,0x7f020004,0x7f020005,0x7f020006,0x7f020007,0x7f020008,0x7f020009,0x7f02000a,0x7f02000b,0x7f02000c,0x7f02000d,0x7f02000e,0x7f02000f,0x7f020010,0x7f020011,0x7f020012,0x7f020013,0x7f020014 }
			public static int[] ObviTro = new int[] {
				2130837504,
				2130837505,
				2130837506,
				2130837507,
				2130837508,
				2130837509,
				2130837510,
				2130837511,
				2130837512,
				2130837513,
				2130837514,
				2130837515,
				2130837516,
				2130837517,
				2130837518,
				2130837519,
				2130837520,
				2130837521,
				2130837522,
				2130837523,
				2130837524};
			
			// aapt resource value: 0
			public static int ObviTro_groupBackground = 0;
			
			// aapt resource value: 1
			public static int ObviTro_groupPadding = 1;
			
			// aapt resource value: 2
			public static int ObviTro_groupStrokeColor = 2;
			
			// aapt resource value: 3
			public static int ObviTro_groupStrokeWidth = 3;
			
			// aapt resource value: 4
			public static int ObviTro_headerHeight = 4;
			
			// aapt resource value: 5
			public static int ObviTro_headerVisibility = 5;
			
			// aapt resource value: 6
			public static int ObviTro_highlightOnSelection = 6;
			
			// aapt resource value: 7
			public static int ObviTro_leafItemSettingGap = 7;
			
			// aapt resource value: 8
			public static int ObviTro_leafItemSettingOverflowMode = 8;
			
			// aapt resource value: 9
			public static int ObviTro_leafItemSettingShowLabels = 9;
			
			// aapt resource value: 10
			public static int ObviTro_leafItemSettingStrokeColor = 10;
			
			// aapt resource value: 11
			public static int ObviTro_leafItemSettingStrokeWidth = 11;
			
			// aapt resource value: 12
			public static int ObviTro_selectionMode = 12;
			
			// aapt resource value: 13
			public static int ObviTro_showTreeMapLegend = 13;
			
			// aapt resource value: 14
			public static int ObviTro_treeMapLabelColor = 14;
			
			// aapt resource value: 15
			public static int ObviTro_treeMapLabelTextSize = 15;
			
			// aapt resource value: 16
			public static int ObviTro_treeMapLegendAlignment = 16;
			
			// aapt resource value: 17
			public static int ObviTro_treeMapLegendBackground = 17;
			
			// aapt resource value: 18
			public static int ObviTro_treeMapLegendIcon = 18;
			
			// aapt resource value: 19
			public static int ObviTro_treeMapLegendIconSize = 19;
			
			// aapt resource value: 20
			public static int ObviTro_treeMapLegendPosition = 20;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
