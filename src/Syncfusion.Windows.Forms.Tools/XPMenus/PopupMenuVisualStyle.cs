/*
 * Describes a popup menu's look as a style object whose border color and nested bar-item and
 * combo-box-item styles live in a PopupMenuStyleInfoStore. Each property reads and writes through
 * GetValue and SetValue, keyed by a static StyleInfoProperty that the store registers in one
 * shared StaticData. A lazily built DefaultStyle is given to the base class through
 * GetDefaultStyle. Nested styles get identities that tie them back to their owner and property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PopupMenuVisualStyle : VisualStyleBase
	{
		private static PopupMenuVisualStyle defaultStyle;

		public PopupMenuVisualStyle() : base(new PopupMenuStyleInfoStore())
		{
		}

		public PopupMenuVisualStyle(PopupMenuStyleInfoStore store) : base(store)
		{
		}

		public PopupMenuVisualStyle(PopupMenuStyleInfoIdentity identity)
			: base(identity, new PopupMenuStyleInfoStore())
		{
		}

		public PopupMenuVisualStyle(PopupMenuStyleInfoIdentity identity, PopupMenuStyleInfoStore store)
			: base(identity, store)
		{
		}

		public static PopupMenuVisualStyle DefaultStyle
		{
			get 
			{
				// Only the first call builds and fills the default. Later calls return the same
				// instance, so any change made to it is seen by every caller.
				if(defaultStyle == null) {
					defaultStyle = new PopupMenuVisualStyle();
					defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
					defaultStyle.BarItemStyle = BarItemStyleInfo.DefaultStyle;
					defaultStyle.ComboBoxBarItemStyle = ComboBoxBarItemStyleInfo.DefaultStyle;
				}
				return defaultStyle;
			}
		}


		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Syncfusion.WinForms.Theme.ThemeStudio]
		public Color BorderColor {
			// The cast relies on the store holding a Color here, the type this property was
			// registered with.
			get {return(Color)GetValue(PopupMenuStyleInfoStore.BorderColorProperty);}
			set { SetValue(PopupMenuStyleInfoStore.BorderColorProperty, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Syncfusion.WinForms.Theme.ThemeStudio]
		public BarItemStyleInfo BarItemStyle {
			get{return (BarItemStyleInfo)GetValue(PopupMenuStyleInfoStore.BarItemStyleProperty);}
			set{SetValue(PopupMenuStyleInfoStore.BarItemStyleProperty, value);}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Syncfusion.WinForms.Theme.ThemeStudio]
		public ComboBoxBarItemStyleInfo ComboBoxBarItemStyle {
			get{return (ComboBoxBarItemStyleInfo)GetValue(PopupMenuStyleInfoStore.ComboBoxBarItemStyleProperty);}
			set{SetValue(PopupMenuStyleInfoStore.ComboBoxBarItemStyleProperty, value);}
		}


		#endregion Properties

		#region Style info IDs

		/// <summary>
		/// Gives a nested style object, such as the BarItemStyle value, an identity bound to this
		/// style and to the property that holds it.
		/// </summary>
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip) {
			return new PopupMenuStyleInfoSubObjectIdentity(this, sip);
		}

		protected override StyleInfoBase GetDefaultStyle() {
			return DefaultStyle;
		}
		#endregion Style info IDs

		#region ShouldSerialize
		/// <summary>
		/// The designer finds this method by its name. BorderColor is written out only when the
		/// store holds a value set for it.
		/// </summary>
		private bool ShouldSerializeBorderColor() { 
			 return Store.HasValue(PopupMenuStyleInfoStore.BorderColorProperty); 
		}
		#endregion ShouldSerialize

	}

	public class PopupMenuStyleInfoIdentity : StyleInfoSubObjectIdentity {
		private PopupMenu menu;

		public PopupMenuStyleInfoIdentity(PopupMenu popupMenu) : base (null, null){
			this.menu = popupMenu;
		}

		/// <summary>
		/// Returning null means this identity supplies no base styles to inherit from.
		/// </summary>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			return null;
		}
		
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			base.OnStyleChanged (style, sip);
		}

	}

	[Serializable]
	public class PopupMenuStyleInfoStore : VisualStyleInfoStore {
		public PopupMenuStyleInfoStore() {}

		/// <summary>
		/// This deserialization constructor passes the serialized data on to the base store.
		/// </summary>
		protected PopupMenuStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base (info, context) {}

		protected override Syncfusion.Styles.StaticData StaticDataStore { 
			get { return staticData; }
		}

		private static StaticData staticData;

		/// <summary>
		/// These initializers run in textual order, and every GetStaticData call returns the same
		/// StaticData. All three properties therefore register in one table, which StaticDataStore
		/// also returns.
		/// </summary>
		public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
		public static readonly StyleInfoProperty BarItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(BarItemStyleInfo), "BarItemStyle");
		public static readonly StyleInfoProperty ComboBoxBarItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ComboBoxBarItemStyleInfo), "ComboBoxBarItemStyle");

		private static StaticData GetStaticData() {
			// The first property initializer makes the first call and creates the table. The field
			// has no initializer of its own, so nothing resets it afterwards.
			if(staticData == null) {
				staticData = new StaticData(typeof(PopupMenuStyleInfoStore), typeof(PopupMenuVisualStyle), false);
			}
			return staticData;
		}
	}

	public class PopupMenuStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
	{
		public PopupMenuStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip){}
	}
}
