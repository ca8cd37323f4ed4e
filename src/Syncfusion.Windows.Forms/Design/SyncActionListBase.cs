using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syncfusion.Windows.Forms.Design
{
	/// <summary>
	/// The smart-tag list of a designer for a control of type <typeparamref name="TControl"/>: the
	/// derived list names its headers and properties in <see cref="InitializeActionList"/>, and a
	/// value set through the list goes through the property's descriptor, so that the designer
	/// records it (undo, generated code).
	/// </summary>
	public abstract class SyncActionListBase<TControl> : DesignerActionList where TControl : class
	{
		private readonly DesignerActionItemCollection items = new DesignerActionItemCollection();

		protected SyncActionListBase( IComponent component ) : base( component )
		{
		}

		/// <summary>
		/// Gets the control the list edits.
		/// </summary>
		protected TControl Control
		{
			get { return Component as TControl; }
		}

		/// <summary>
		/// Adds the list's headers and properties.
		/// </summary>
		protected abstract void InitializeActionList();

		protected void AddDesignerActionHeaderItem( string category )
		{
			items.Add( new DesignerActionHeaderItem( category ) );
		}

		protected void AddDesignerActionPropertyItem( string memberName, string displayName, string category, string description )
		{
			items.Add( new DesignerActionPropertyItem( memberName, displayName, category, description ) );
		}

		/// <summary>
		/// Adds a link that runs the list's method of the given name.
		/// </summary>
		protected void AddDesignerActionMethodItem( string memberName, string displayName, string category, string description )
		{
			items.Add( new DesignerActionMethodItem( this, memberName, displayName, category, description ) );
		}

		/// <summary>
		/// Sets the control's property through its descriptor.
		/// </summary>
		protected void SetValue( string propertyName, object value )
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties( Component )[propertyName];
			if ( property != null )
			{
				property.SetValue( Component, value );
			}
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			if ( items.Count == 0 )
			{
				InitializeActionList();
			}
			return items;
		}
	}
}
