/*
 * Describes checkbox appearance as a style sub-object. CheckBoxStyleInfoBase exposes typed
 * properties that read and write through StyleInfoProperty keys held in a CheckBoxStyleInfoStore.
 * The store creates each key once from a StaticData instance shared by the type and built on first
 * use. GetDefaultStyle hands the base class a lazily built Default instance. MakeCopy clones the
 * store, so a copy attached to a new owner gets its own values.
 */
namespace Syncfusion.Styles {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	using Syncfusion.Windows.Forms.Enums;

	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class CheckBoxStyleInfoBase : StyleInfoSubObjectBase {
		public static readonly CheckBoxStyleInfoBase Empty = new CheckBoxStyleInfoBase();

		/// <summary>
		/// Backing field for Default; it stays null until Default is first read.
		/// </summary>
		private static CheckBoxStyleInfoBase defaultStyle = null;

		public CheckBoxStyleInfoBase() : base( new CheckBoxStyleInfoStore() ) {}

		/// <summary>
		/// The other style's store is shared, not copied, so a value set through either object
		/// shows in both.
		/// </summary>
		public CheckBoxStyleInfoBase( CheckBoxStyleInfoBase style ) : base( style.Store ) {}

		public CheckBoxStyleInfoBase( CheckBoxStyleInfoStore store ) : base( store ) {}

		/// <summary>
		/// A fresh empty store is paired with an identity, which is built from an owner style and a
		/// property as in the StyleInfoSubObjectIdentity constructor.
		/// </summary>
		public CheckBoxStyleInfoBase( StyleInfoSubObjectIdentity identity ) : base( identity, new CheckBoxStyleInfoStore() ) {}

		public CheckBoxStyleInfoBase( StyleInfoSubObjectIdentity identity, CheckBoxStyleInfoStore store ) : base( identity, store ) {}

		public static CheckBoxStyleInfoBase Default {
			get {
				if ( defaultStyle == null ) {
					// These values match the DefaultValue attributes on the properties below, so
					// change both together. Size has no such attribute, and ShouldSerializeSize
					// decides whether it is written instead.
					defaultStyle = new CheckBoxStyleInfoBase();
					defaultStyle.UncheckedBackColor = Color.White;
					defaultStyle.UncheckedBorderColor = ColorTranslator.FromHtml( "#7a7a7a" );
					defaultStyle.CheckedBackColor = ColorTranslator.FromHtml( "#0078d7" );
					defaultStyle.CheckedBorderColor = ColorTranslator.FromHtml( "#0078d7" );
					defaultStyle.CheckedTickColor = Color.White;
					defaultStyle.IndeterminateBackColor = Color.White;
					defaultStyle.IndeterminateBorderColor = ColorTranslator.FromHtml( "#0078d7" );
					defaultStyle.IndeterminateColor = ColorTranslator.FromHtml( "#7a7a7a" );
					defaultStyle.Alignment = CheckBoxAlignment.Left;
					defaultStyle.Size = new Size( 12,12 );
				}

				return defaultStyle;
			}
		}

		public Size Size {
			get {
				// GetValue returns object, and the cast unboxes it, which throws
				// InvalidCastException if the stored value is not a Size.
				return (Size)GetValue( CheckBoxStyleInfoStore.SizeProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.SizeProperty, value );
			}
		}

		/// <summary>
		/// The designer converts this string to a Color through the Color type converter and
		/// compares the property against it to decide whether the value differs from its default.
		/// </summary>
		[DefaultValue( typeof( Color ), "#7a7a7a" )]
		public Color UncheckedBorderColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.UncheckedBorderColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.UncheckedBorderColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "White" )]
		public Color UncheckedBackColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.UncheckedBackColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.UncheckedBackColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "#0078d7" )]
		public Color CheckedBackColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.CheckedBackColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.CheckedBackColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "#0078d7" )]
		public Color CheckedBorderColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.CheckedBorderColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.CheckedBorderColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "White" )]
		public Color CheckedTickColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.CheckedTickColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.CheckedTickColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "#7a7a7a" )]
		public Color IndeterminateColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.IndeterminateColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.IndeterminateColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "#0078d7" )]
		public Color IndeterminateBorderColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.IndeterminateBorderColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.IndeterminateBorderColorProperty, value );
			}
		}

		[DefaultValue( typeof( Color ), "White" )]
		public Color IndeterminateBackColor {
			get {
				return (Color)GetValue( CheckBoxStyleInfoStore.IndeterminateBackColorProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.IndeterminateBackColorProperty, value );
			}
		}

		[DefaultValue( CheckBoxAlignment.Left )]
		public CheckBoxAlignment Alignment {
			get {
				return (CheckBoxAlignment)GetValue( CheckBoxStyleInfoStore.AlignmentProperty );
			}
			set {
				SetValue( CheckBoxStyleInfoStore.AlignmentProperty, value );
			}
		}

		/// <summary>
		/// Reports HasValue for SizeProperty on this object, and ShouldSerializeSize relies on it.
		/// </summary>
		public bool HasSize {
			get {
				return HasValue( CheckBoxStyleInfoStore.SizeProperty );
			}
		}

		/// <summary>
		/// Builds a new identity for newOwner and sip, and pairs it with a clone of this store so
		/// that edits to the copy leave this object's values untouched.
		/// </summary>
		public override IStyleInfoSubObject MakeCopy( StyleInfoBase newOwner, StyleInfoProperty sip ) {
			return new CheckBoxStyleInfoBase( newOwner.CreateSubObjectIdentity( sip ), (CheckBoxStyleInfoStore)this.Store.Clone() );
		}

		protected override StyleInfoBase GetDefaultStyle() {
			return Default;
		}

		/// <summary>
		/// Found by name through the ShouldSerialize&lt;Property&gt; designer convention. It
		/// returns false when Size was never set, so the size is then not written out.
		/// </summary>
		private bool ShouldSerializeSize() { 
			return HasSize;
		}
	}

	[Serializable]
	public class CheckBoxStyleInfoStore : StyleInfoStore {
		/// <summary>
		/// Shared by every store of this type. It has no initializer, so it keeps the instance that
		/// the first property initializer below creates through GetStaticData.
		/// </summary>
		private static StaticData sd;

		/// <summary>
		/// Static initializers run in declaration order, and each one goes through GetStaticData,
		/// so sd exists before the first key is created from it with its value type and name.
		/// </summary>
		public static readonly StyleInfoProperty UncheckedBorderColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "UncheckedBorderColor" );
		public static readonly StyleInfoProperty UncheckedBackColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "UncheckedBackColor" );

		public static readonly StyleInfoProperty CheckedBorderColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "CheckedBorderColor" );
		public static readonly StyleInfoProperty CheckedBackColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "CheckedBackColor" );
		public static readonly StyleInfoProperty CheckedTickColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "CheckedTickColor" );

		public static readonly StyleInfoProperty IndeterminateBorderColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "IndeterminateBorderColor" );
		public static readonly StyleInfoProperty IndeterminateBackColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "IndeterminateBackColor" );
		public static readonly StyleInfoProperty IndeterminateColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "IndeterminateColor" );

		public static readonly StyleInfoProperty AlignmentProperty = GetStaticData().CreateStyleInfoProperty( typeof( CheckBoxAlignment ), "Alignment" );

		public static readonly StyleInfoProperty SizeProperty = GetStaticData().CreateStyleInfoProperty( typeof( Size ), "Size" );

		public CheckBoxStyleInfoStore() {}

		/// <summary>
		/// Deserialization constructor for the Serializable store; all restoring is done by the
		/// base class.
		/// </summary>
		protected CheckBoxStyleInfoStore( SerializationInfo info, StreamingContext context ) : base( info, context ) {}

		/// <summary>
		/// Gives the base class the shared StaticData holding this type's keys.
		/// </summary>
		protected override StaticData StaticDataStore {
			get {
				return sd;
			}
		}

		/// <summary>
		/// Starts from an empty store of the same derived type and copies this store's values into
		/// it, so MakeCopy's cast to CheckBoxStyleInfoStore succeeds.
		/// </summary>
		public override object Clone() {
			StyleInfoStore newStore = new CheckBoxStyleInfoStore();
			this.CopyTo( newStore );
			return newStore;
		}

		/// <summary>
		/// Lazily creates the shared StaticData and ties it to both the store type and the style
		/// type.
		/// </summary>
		private static StaticData GetStaticData() {
			if ( sd == null ) {
				sd = new StaticData( typeof( CheckBoxStyleInfoStore ), typeof( CheckBoxStyleInfoBase ), false );
			}

			return sd;
		}
	}
}
