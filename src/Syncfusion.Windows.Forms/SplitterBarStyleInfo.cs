using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The collection of properties for the style.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SplitterBarStyleInfo : StyleInfoSubObjectBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfo"/> class.
		/// </summary>
		public SplitterBarStyleInfo()
			: base(new SplitterBarStyleInfoStore())
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfo"/> class.
		/// </summary>
		/// <param name="identity">The identity of this instance.</param>
		public SplitterBarStyleInfo(StyleInfoSubObjectIdentity identity)
			: base(identity, new SplitterBarStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfo"/> class.
		/// </summary>
		/// <param name="identity">The identity of this instance.</param>
		/// <param name="store">The <see cref="StyleInfoStore"/> this instance is valid for.</param>
		public SplitterBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
			: base(identity, store)
		{
		}

		#endregion

		/// <summary>
		/// Gets a <see cref="StyleInfoBase"/> object which is used to render an element if it is not specified.
		/// </summary>
		/// <returns></returns>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Styles with no value of their own for a property fall back to this shared instance,
			// so changing it changes every splitter bar that has not set that property.
			return DefaultStyle;
		}

		/// <summary>
		/// Creates a subobject <see cref="StyleInfoSubObjectIdentity"/> for accessing the subobject from a specific style.
		/// </summary>
		/// <param name="sip"></param>
		/// <returns></returns>
		[System.Diagnostics.DebuggerStepThrough]
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			// The identity ties a nested style to this owner and property, so its changes can
			// reach the owner.
			return new SplitterControlInfoSubObjectIdentity(this, sip);
		}

		#region Members

		/// <summary>
		/// Created lazily by DefaultStyle with no locking, so two threads reading it first at the
		/// same time could each build an instance; only one is kept.
		/// </summary>
		private static SplitterBarStyleInfo defaultStyle;
		/// <summary>
		/// Gets the default style for the SplitterBarStyleInfo.
		/// </summary>
		/// <value></value>
		public static SplitterBarStyleInfo DefaultStyle
		{
			get
			{
				if (defaultStyle == null)
				{
					defaultStyle = new SplitterBarStyleInfo();
                    // Back and fore colours default to the same light grey, so by default the bar
                    // shows no contrast between them.
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
				}

				return defaultStyle;
			}
		}

		/// <summary>
		/// Gets or sets the BackColor used for drawing the background for the splitter bar
		/// </summary>
		/// <value>that returns the background color for the splitter bar</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), WinForms.Theme.ThemeStudio]
		public Color BackColor
        {
			get
            {
				// The cast assumes the store holds a Color here, as registered by
				// BackColorProperty.
				return (Color)GetValue(SplitterBarStyleInfoStore.BackColorProperty);
			}
            set 
            {
				// Goes through the store so that change notification and HasValue tracking happen,
				// unlike a plain field.
				SetValue(SplitterBarStyleInfoStore.BackColorProperty, value);
			}
        }

		/// <summary>
		/// Gets or sets the ForeColor used for drawing the background for the splitter bar
		/// </summary>
		/// <value>that returns the fore color for the splitter bar</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), WinForms.Theme.ThemeStudio]
		public Color ForeColor
        {
			get
            {
				return (Color)GetValue(SplitterBarStyleInfoStore.ForeColorProperty);
			}
            set 
            {
				SetValue(SplitterBarStyleInfoStore.ForeColorProperty, value);
			}
        }

		/// <summary>
		/// Found by name by the designer serializer; only a BackColor set on this instance is
		/// written out, never one inherited from DefaultStyle. ForeColor has no such method.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return Store.HasValue(SplitterBarStyleInfoStore.BackColorProperty);
		}

		#endregion
	}

	/// <summary>
	/// The default Store for the <see cref="SplitterBarStyleInfo"/>.
	/// </summary>
	[Serializable()]
	public class SplitterBarStyleInfoStore : VisualStyleInfoStore
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfoStore"/> class.
		/// </summary>
		public SplitterBarStyleInfoStore()		
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfoStore"/> class from the deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected SplitterBarStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
			: base(info, context)
		{
		}
		#endregion

		/// <summary>
		/// Filled by GetStaticData while the static property fields below initialise, so it is
		/// already set before any instance reads StaticDataStore.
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
		/// The property fields below call this in declaration order; the first call builds the
		/// StaticData and later calls reuse it, so every property is registered on the same table.
		/// </summary>
		private static StaticData GetStaticData()
		{
			if (staticData == null)
			{
				staticData = new StaticData(typeof (SplitterBarStyleInfoStore),
					typeof (SplitterBarStyleInfo), false);
			}

			return staticData;
		}
		
		/// <summary>
		/// Identifies the <see cref="BackColorProperty"/> property.
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

		/// <summary>
		/// Identifies the <see cref="ForeColorProperty"/> property.
		/// </summary>
		public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
	}
	
	/// <summary>
	/// An identity for sub-styles.
	/// </summary>
	public class SplitterBarStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterBarStyleInfoIdentity"/> class.
		/// </summary>
		public SplitterBarStyleInfoIdentity()
			: base(null, null)
		{
		}

		/// <summary>
		/// Gets the base styles.
		/// </summary>
		/// <param name="thisStyleInfo">Identifies this style in case of StyleInfos</param>
		/// <value></value>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// Null means there are no base styles to inherit from; lookups go straight to the
			// default style.
			return null;
		}

		/// <summary>
		/// this method will be called when a style in the stylesheet is changed. 
		/// </summary>
		/// <param name="style">Contains the <see cref="StyleInfoBase"/> instance that wants to serialize its contents.</param>
		/// <param name="sip">A <see cref="StyleInfoProperty"/> associated with the instance which contents is passed to be serialized. Use GetValue/SetValue to get and set Values</param>
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged(style, sip);
		}
	}
}
