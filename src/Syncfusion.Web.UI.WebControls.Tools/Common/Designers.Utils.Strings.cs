#region Using directives
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Base implementation of <typeref kind="type" path="8$AD4CD2$ACADDB" scope="1$14FF596A$ACADDB" /> that handles the case of converting a string to a <typeref kind="type" path="8$AD4CD2$ACEEBB" scope="1$14FF596A$ACADDB" />
	/// that can store a reference to an element. 
	/// </summary>
	public abstract class StringTypeConverterBase : StringConverter
	{
		//--------- protected methods ---------

		/// <summary>
		/// Creates a <typeref kind="type" path="8$AD4CD2$AD56DB" scope="1$14FF596A$ACADDB" /> that can be used to specify this property's possible values. 
		/// </summary>
		/// <remarks>
		/// It basically handles the "standard value" the Property window can display 
		/// </remarks>
		protected abstract ICollection GetCollectionService( object oInstance );


		public StringTypeConverterBase()
		{
		}

		//--------- overrides ---------
		
		public override bool GetStandardValuesSupported(	ITypeDescriptorContext context	)
		{
			// returns true; our GetStandardValuesCollection will return the know 
			//elements that can be given for this property
			return true;
		}

		/// <summary>
		/// Returning false lets the property grid accept any typed string, not only the values in
		/// the standard list.
		/// </summary>
		public override bool GetStandardValuesExclusive(	ITypeDescriptorContext context	) 
		{
            //notifies the PropertyGrid that the user can specify his own values
			return false;
		}

		/// <summary>
		/// Falls back to an empty standard value list when there is no context or the derived class
		/// returns null.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(	ITypeDescriptorContext context	) 
		{
			ICollection collection = null;
       
			if( context != null)
			{	
				ICollection s = GetCollectionService(context.Instance );
				if( s != null)
				{
					collection = s;
				}  
			}

			// With a null collection the grid shows no values but still takes free text, because
			// the list is not exclusive.
			StandardValuesCollection stdValuesCollection = new StandardValuesCollection( collection );
			return stdValuesCollection;
        }

	}
}
