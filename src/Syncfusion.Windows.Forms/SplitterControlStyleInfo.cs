using System;
using System.Drawing.Design;
using System.ComponentModel;

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The collection of properties for rendering.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SplitterControlVisualStyle : VisualStyleBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlVisualStyle"/> class.
		/// </summary>
		public SplitterControlVisualStyle() : base(new SplitterControlStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlVisualStyle"/> class.
		/// </summary>
		/// <param name="store">The StyleInfoStore this instance is valid for.</param>
		public SplitterControlVisualStyle(SplitterControlStyleInfoStore store) : base(store)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlVisualStyle"/> class.
		/// </summary>
		/// <param name="identity">The identity of this instance.</param>
		public SplitterControlVisualStyle(SplitterControlStyleInfoIdentity identity)
			: base(identity, new SplitterControlStyleInfoStore())
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlVisualStyle"/> class.
		/// </summary>
		/// <param name="identity">The identity of this instance.</param>
		/// <param name="store">The StyleInfoStore this instance is valid for.</param>
		public SplitterControlVisualStyle(SplitterControlStyleInfoIdentity identity, SplitterControlStyleInfoStore store)
			: base(identity, store)
		{
		}
		#endregion

		/// <summary>
		/// Creates a subobject <see cref="StyleInfoSubObjectIdentity"/> for accessing this info via a specific style.
		/// </summary>
		/// <param name="sip">A <see cref="StyleInfoProperty"/> value</param>
		/// <returns>A new <see cref="StyleInfoSubObjectIdentity"/> instance</returns>
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			// Same identity type as the splitter bar style uses, so nested styles of either owner
			// report back in the same way.
			return new SplitterControlInfoSubObjectIdentity(this, sip);
		}

		#region Members

		/// <summary>
		/// Gets the default style for the <see cref="SplitterControlVisualStyle"/>.
		/// </summary>
		/// <value></value>
		static private SplitterControlVisualStyle defaultStyle;
		/// <summary>
		/// Built once on first access, with no locking. The vertical and horizontal scroll bars
		/// both get the one shared ScrollBarStyleInfo.DefaultStyle, and the splitter bar gets
		/// SplitterBarStyleInfo.DefaultStyle.
		/// </summary>
		static public SplitterControlVisualStyle DefaultStyle
		{
			get
			{
				if(defaultStyle == null)
				{
					defaultStyle = new SplitterControlVisualStyle();
					// These assignments run inside the null check, so the nested default styles
					// are created the first time this getter runs.
					defaultStyle.SplitterStyle = SplitterBarStyleInfo.DefaultStyle;
					defaultStyle.VerticalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
					defaultStyle.HorizontalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
				}
				
				return defaultStyle;
			}
		}
				
		/// <summary>
		/// Gets a <see cref="StyleInfoBase"/> object which is used to render an element if it is not specified.
		/// </summary>
		/// <returns></returns>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Used for any property this style has not set itself, such as a missing scroll bar
			// style.
			return DefaultStyle;
		}

		/// <summary>
		/// Gets or sets the horizontal scroll bar style.
		/// </summary>
		/// <value></value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), WinForms.Theme.ThemeStudio]
		[Description("Specifies the ScrollBarStyleInfo for the horizontal scrollbar of the scroll control.")]
		public ScrollBarStyleInfo HorizontalScrollBarStyle
		{
			get
			{
				// The cast assumes the stored object is a ScrollBarStyleInfo, the type
				// HorizontalScrollBarStyleProperty was registered with.
				return (ScrollBarStyleInfo)GetValue(SplitterControlStyleInfoStore.HorizontalScrollBarStyleProperty);
			}
			set
			{
				SetValue(SplitterControlStyleInfoStore.HorizontalScrollBarStyleProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the vertical scroll bar style.
		/// </summary>
		/// <value></value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), WinForms.Theme.ThemeStudio]
		[Description("Specifies the ScrollBarStyleInfo for the vertical scrollbar of the scroll control.")]
		public ScrollBarStyleInfo VerticalScrollBarStyle
		{
			get
			{
				return (ScrollBarStyleInfo)GetValue(SplitterControlStyleInfoStore.VerticalScrollBarStyleProperty);
			}
			set
			{
				SetValue(SplitterControlStyleInfoStore.VerticalScrollBarStyleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the SplitterBarStyle used for drawing the splitter bar
		/// </summary>
		/// <value>that returns the style for the splitter bar</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), WinForms.Theme.ThemeStudio]
		public SplitterBarStyleInfo SplitterStyle
		{
			get
			{
				// Stored under the key "SplitterBarStyle" while the public name is SplitterStyle,
				// so serialized data uses the store key.
				return (SplitterBarStyleInfo)GetValue(SplitterControlStyleInfoStore.SplitterBarStyleProperty);
			}

			set 
			{
				SetValue(SplitterControlStyleInfoStore.SplitterBarStyleProperty, value);
			}
		}

		/// <summary>
		/// Designer serializer hook, found by name; true only when a splitter style is stored on
		/// this instance.
		/// </summary>
		private bool ShouldSerializeSplitterStyle()
		{
			return Store.HasValue(SplitterControlStyleInfoStore.SplitterBarStyleProperty);
		}
		/// <summary>
		///	Tests whether we should serialize our own horizontal scrollbar.
		/// </summary>
		/// <returns>returns true if HorizontalScrollBar style is not null</returns>
		public bool ShouldSerializeHorizontalScrollBar()
		{
			// The name ends in HorizontalScrollBar, not HorizontalScrollBarStyle, so the
			// designer's naming rule does not pair it with the property.
			return HasValue(SplitterControlStyleInfoStore.HorizontalScrollBarStyleProperty);
		}

		/// <summary>
		/// Tests whether we should serialize our vertical scrollbar
		/// </summary>
		/// <returns>returns true if Vertical ScrollBar style is not null</returns>
		public bool ShouldSerializeVerticalScrollBar()
		{
			return HasValue(SplitterControlStyleInfoStore.VerticalScrollBarStyleProperty);
		}
		#endregion
	}

	/// <summary>
	/// The default Store for the <see cref="SplitterControlVisualStyle"/>.
	/// </summary>
	[Serializable()]
	public class SplitterControlStyleInfoStore : VisualStyleInfoStore
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlStyleInfoStore"/> class.
		/// </summary>
		public SplitterControlStyleInfoStore()		
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlStyleInfoStore"/> class from the deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected SplitterControlStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
			: base(info, context)
		{
		}
		#endregion

		/// <summary>
		/// Set by GetStaticData while the static property fields initialise;
		/// SplitterControlVisualStyle reads it through StaticDataStore.
		/// </summary>
		static private StaticData staticData;
		/// <summary>
		/// Gets the StaticData store.
		/// </summary>
		/// <value></value>
		protected override StaticData StaticDataStore
		{
			get
			{
				return staticData;
			}
		}

		/// <summary>
		/// Gets the StaticData for the visual store.
		/// </summary>
		/// <returns></returns>
		protected static StaticData GetStaticData()
		{
			// Lazy creation without a lock; static field initialisers run once per type, so the
			// first field to initialise creates it.
			if(staticData == null)
			{
				staticData = new StaticData(typeof(SplitterControlStyleInfoStore),
					typeof(SplitterControlVisualStyle), false);				
			}

			return staticData;
		}
		
		/// <summary>
		/// Identifies the <see cref="SplitterBarStyleProperty"/> property.
		/// </summary>
		public static readonly StyleInfoProperty SplitterBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(Syncfusion.Windows.Forms.SplitterBarStyleInfo), "SplitterBarStyle");

		/// <summary>
		/// Identifies the <see cref="HorizontalScrollBarStyleProperty"/> property.
		/// </summary>
		public static readonly StyleInfoProperty HorizontalScrollBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(Syncfusion.Windows.Forms.ScrollBarStyleInfo), "HorizontalScrollBarStyle");

		/// <summary>
		/// Identifies the <see cref="VerticalScrollBarStyleProperty"/> property.
		/// </summary>
		public static readonly StyleInfoProperty VerticalScrollBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(Syncfusion.Windows.Forms.ScrollBarStyleInfo), "VerticalScrollBarStyle");
	}
	
	/// <summary>
	/// An identity for sub-styles.
	/// </summary>
	public class SplitterControlStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		/// <summary>
		/// May be null; OnStyleChanged then skips the repaint.
		/// </summary>
		private SplitterControl splitterControl;

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterControlStyleInfoIdentity"/> class.
		/// </summary>
		/// <param name="splitterControl">The splitter control.</param>
		public SplitterControlStyleInfoIdentity(SplitterControl splitterControl) : base(null, null)
		{
			this.splitterControl = splitterControl;
		}
		
		/// <summary>
		/// Gets the base styles.
		/// </summary>
		/// <param name="thisStyleInfo">Identifies this style in case of StyleInfos</param>
		/// <returns></returns>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}

		/// <summary>
		/// this method will be called when a style in the stylesheet is changed. 
		/// </summary>
		/// <param name="style">Contains the <see cref="StyleInfoBase"/> instance that wants to serialize its contents.</param>
		/// <param name="sip">A <see cref="StyleInfoProperty"/> associated with the instance which contents is passed to be serialized. Use GetValue/SetValue to get and set Values</param>
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			// Repaints the control when any style changes, before the base class handles the
			// change.
			if (splitterControl != null)
			{
				splitterControl.Refresh();
			}

			base.OnStyleChanged(style, sip);
		}
	}

	/// <summary>
	/// The identity used to access the nested stylesheet.
	/// </summary>
	public class SplitterControlInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Represents an identity used to access the nested stylesheet.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="sip"></param>
		public SplitterControlInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
			: base(owner, sip)
		{			
		}
	}
}
