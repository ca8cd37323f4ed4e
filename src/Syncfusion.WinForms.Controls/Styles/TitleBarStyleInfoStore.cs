/*
 * Declares the style keys for a title bar: one shared StaticData record, built on first use for
 * this store type paired with TitleBarStyleInfo, and one StyleInfoProperty per setting, each
 * registered against that record with a value type and a name. The static field initializers run
 * in declaration order, and each one calls GetStaticData first, so the record exists before the
 * first key is registered. Instances hold no state of their own. The base store reaches the key
 * list through StaticDataStore.
 */
using System;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
#nullable disable



namespace Syncfusion.WinForms.Controls.Styles {
	/// <summary>
	/// The serialization attribute pairs with the protected constructor below so that stored title
	/// bar settings can be written out and read back.
	/// </summary>
	[Serializable]
	public class TitleBarStyleInfoStore : StyleInfoStore {
		/// <summary>
		/// The static field has no initializer and starts as null, so each read of it must go
		/// through GetStaticData until it has been created.
		/// </summary>
		private static StaticData staticData;
		
		public TitleBarStyleInfoStore() {
		}

		/// <summary>
		/// Deserialization constructor. It adds nothing and leaves all restoring to the base class.
		/// </summary>
		protected TitleBarStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		/// <summary>
		/// Reading the static field here starts type initialization if it has not yet run, so all
		/// keys below are registered before the base store sees this record.
		/// </summary>
		protected override StaticData StaticDataStore {
			get { return staticData; }
		}

		/// <summary>
		/// Lazy creation is what lets the first property initializer, FontProperty, get a record
		/// even though the field itself has no initializer. Later calls return the same instance,
		/// so every key lands in one record.
		/// </summary>
		private static StaticData GetStaticData() {
			if (staticData == null)
				staticData = new StaticData(typeof(TitleBarStyleInfoStore), typeof(TitleBarStyleInfo), false);

			return staticData;
		}
				 
		/// <summary>
		/// Each key is created by CreateStyleInfoProperty with a value type and a name. Values read
		/// back through a key are cast to that type, so the type passed here and the reading cast
		/// must agree.
		/// </summary>
		public readonly static StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
		/// <summary>
		/// Plain foreground colors for the four caption buttons: close, help, maximize and
		/// minimize, in that order.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonForeColor");
		public readonly static StyleInfoProperty HelpButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonForeColor");
		public readonly static StyleInfoProperty MaximizeButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonForeColor");
		public readonly static StyleInfoProperty MinimizeButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonForeColor");
		/// <summary>
		/// Foreground colors used while the pointer is over each button.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonHoverForeColor");
		public readonly static StyleInfoProperty HelpButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonHoverForeColor");
		public readonly static StyleInfoProperty MaximizeButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonHoverForeColor");
		public readonly static StyleInfoProperty MinimizeButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonHoverForeColor");
		/// <summary>
		/// Background colors used while the pointer is over each button.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonHoverBackColor");
		public readonly static StyleInfoProperty HelpButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonHoverBackColor");
		public readonly static StyleInfoProperty MaximizeButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonHoverBackColor");
		public readonly static StyleInfoProperty MinimizeButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonHoverBackColor");
		/// <summary>
		/// Pressed foreground colors. Unlike the groups above, this group lists help last: close,
		/// maximize, minimize, help.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonPressedForeColor");
		public readonly static StyleInfoProperty MaximizeButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonPressedForeColor");
		public readonly static StyleInfoProperty MinimizeButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonPressedForeColor");
		public readonly static StyleInfoProperty HelpButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonPressedForeColor");
		/// <summary>
		/// Pressed background colors, in the same order as the pressed foreground group.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonPressedBackColor");
		public readonly static StyleInfoProperty MaximizeButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MaximizeButtonPressedBackColor");
		public readonly static StyleInfoProperty MinimizeButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "MinimizeButtonPressedBackColor");
		public readonly static StyleInfoProperty HelpButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HelpButtonPressedBackColor");
		/// <summary>
		/// Colors for the bar as a whole rather than a single button: text, background and the line
		/// along the bottom edge.
		/// </summary>
		public readonly static StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
		public readonly static StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
		public readonly static StyleInfoProperty BottomBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BottomBorderColor");
		/// <summary>
		/// The bar height, stored as a whole-number int.
		/// </summary>
		public readonly static StyleInfoProperty HeightProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "Height");
		/// <summary>
		/// Icon and text placement. Vertical keys take VerticalAlignment and horizontal keys take
		/// HorizontalAlign, so the two axes use different enum types.
		/// </summary>
		public readonly static StyleInfoProperty IconVerticalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(VerticalAlignment), "IconVerticalAlignment");
		public readonly static StyleInfoProperty IconHorizontalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(HorizontalAlign), "IconHorizontalAlignment");
		public readonly static StyleInfoProperty IconBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconBackColor");
		public readonly static StyleInfoProperty TextVerticalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(VerticalAlignment), "TextVerticalAlignment");
		public readonly static StyleInfoProperty TextHorizontalAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(HorizontalAlign), "TextHorizontalAlignment");
		/// <summary>
		/// A single bool switch; no other key in this file depends on it.
		/// </summary>
		public readonly static StyleInfoProperty AllowRichTextProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "AllowRichText");
		/// <summary>
		/// Images come in sets of three per button: normal, hover and pressed. The sets follow the
		/// order close, maximize, minimize, help.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonImage");
		public readonly static StyleInfoProperty CloseButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonHoverImage");
		public readonly static StyleInfoProperty CloseButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseButtonPressedImage");
		public readonly static StyleInfoProperty MaximizeButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonImage");
		public readonly static StyleInfoProperty MaximizeButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonHoverImage");
		public readonly static StyleInfoProperty MaximizeButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeButtonPressedImage");
		public readonly static StyleInfoProperty MinimizeButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonImage");
		public readonly static StyleInfoProperty MinimizeButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonHoverImage");
		public readonly static StyleInfoProperty MinimizeButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeButtonPressedImage");
		public readonly static StyleInfoProperty HelpButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonImage");
		public readonly static StyleInfoProperty HelpButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonHoverImage");
		public readonly static StyleInfoProperty HelpButtonPressedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "HelpButtonPressedImage");
		/// <summary>
		/// An image for the caption itself; its position is held by the Point key just below.
		/// </summary>
		public readonly static StyleInfoProperty CaptionImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CaptionImage");
		/// <summary>
		/// The location the caption image is drawn at, a Point.
		/// </summary>
		public readonly static StyleInfoProperty CaptionImageLocationProperty = GetStaticData().CreateStyleInfoProperty(typeof(Point), "CaptionImageLocation");
		/// <summary>
		/// Button sizes are Size values, one per button, in the order close, help, maximize,
		/// minimize.
		/// </summary>
		public readonly static StyleInfoProperty CloseButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "CloseButtonSize");
		public readonly static StyleInfoProperty HelpButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "HelpButtonSize");
		public readonly static StyleInfoProperty MaximizeButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "MaximizeButtonSize");
		public readonly static StyleInfoProperty MinimizeButtonSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "MinimizeButtonSize");
		/// <summary>
		/// This key is registered with type Size, so any value stored under it is read back as a
		/// Size.
		/// </summary>
		public readonly static StyleInfoProperty PaddingProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "Padding");
	}
}
