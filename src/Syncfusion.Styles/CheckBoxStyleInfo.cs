namespace Syncfusion.Styles {
	using System.ComponentModel;

	/// <summary>
	/// The check box style of a control's visual style (a tool strip's check boxes, for one): the
	/// colours, size and alignment of <see cref="CheckBoxStyleInfoBase"/> (unset values fall back to
	/// its Default), with a default instance that the owner's default style points at.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class CheckBoxStyleInfo : CheckBoxStyleInfoBase {
		private static CheckBoxStyleInfo defaultStyle;

		public CheckBoxStyleInfo() : base() {}

		public CheckBoxStyleInfo( StyleInfoSubObjectIdentity identity ) : base( identity ) {}

		public CheckBoxStyleInfo( StyleInfoSubObjectIdentity identity, CheckBoxStyleInfoStore store ) : base( identity, store ) {}

		/// <summary>
		/// The shared default: a copy of the base's default values, built once on first use.
		/// </summary>
		public static CheckBoxStyleInfo DefaultStyle {
			get {
				if ( defaultStyle == null ) {
					defaultStyle = new CheckBoxStyleInfo( null, (CheckBoxStyleInfoStore)CheckBoxStyleInfoBase.Default.Store.Clone() );
				}
				return defaultStyle;
			}
		}

		public override IStyleInfoSubObject MakeCopy( StyleInfoBase newOwner, StyleInfoProperty sip ) {
			return new CheckBoxStyleInfo( newOwner.CreateSubObjectIdentity( sip ), (CheckBoxStyleInfoStore)this.Store.Clone() );
		}
	}
}
