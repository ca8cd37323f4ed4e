namespace Syncfusion.Styles
{
	/// <summary>
	/// A style whose values can be read by property key: what base styles offer to the styles that inherit from them.
	/// </summary>
	public interface IStyleInfo
	{
		/// <summary>
		/// True when no value is set on the style itself.
		/// </summary>
		bool IsEmpty { get; }

		/// <summary>
		/// True when the value is set on the style itself.
		/// </summary>
		bool HasValue( StyleInfoProperty sip );

		/// <summary>
		/// The value, from the style itself or else from where it inherits from.
		/// </summary>
		object GetValue( StyleInfoProperty sip );
	}

	/// <summary>
	/// A style nested in the property of another style (its owner); it belongs to that owner.
	/// </summary>
	public interface IStyleInfoSubObject
	{
		/// <summary>
		/// The identity that ties the nested style to its owner and property.
		/// </summary>
		StyleInfoSubObjectIdentity Identity { get; }

		/// <summary>
		/// A copy of the nested style that belongs to the new owner under the given property.
		/// </summary>
		IStyleInfoSubObject MakeCopy( StyleInfoBase newOwner, StyleInfoProperty sip );
	}
}
