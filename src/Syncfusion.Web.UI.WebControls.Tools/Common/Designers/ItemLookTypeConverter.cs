using System;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using Utils = Syncfusion.Web.UI.WebControls.Shared.Utilities;


namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
/// <summary>
/// Converts between a look's ID string and the look object. IDs are resolved through the edited
/// object's IItemLookCollection service, and unresolved IDs become new looks from its factory
/// (so a string converts only with a context).
/// </summary>
internal class ItemLookTypeConverter : ItemLookAsStringConverterBase
{
    #region Data converter

    #region ConvertTo 

    public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType)
    {
       
		// Accepts ItemLookBase and any type derived from it.
		if( IsTypeItemLook( destinationType ) )
			return true;
		
        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo (ITypeDescriptorContext context, CultureInfo culture, object oValue, Type destinationType)
    {
        object retValue = null;
        
        // There are four possible cases how to convert value

        // 1. Convert to the concrete structure - e.g. actual class ItemLookEx
		
		if( IsTypeItemLook( destinationType ) && (oValue is string))
        {
            // A string converted to a look type is resolved by ID, as in ConvertFrom.
            retValue = ConvertFromString( context, culture, (string)oValue );
        }

        // 2. Convert structure to string

        else if (destinationType == typeof(string))
        {
            retValue = ConvertToString(context, culture, oValue);
        }

        // 3. convert the structure to InstanceDescriptor
		
		else if( ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) ) )
        {
            // A look is created only to learn the concrete type the factory produces.
            // Serialization then uses that type's public parameterless constructor with no
            // arguments.
            IFactory factory	    = GetFactoryService( context.Instance );
            IItemLook itemLook	    = factory.CreateItemLook( DefaultLookItemState.Max );

            ConstructorInfo memberInfo	= itemLook.GetType().GetConstructor( new Type[] {} );
            retValue					= new System.ComponentModel.Design.Serialization.InstanceDescriptor(memberInfo, new object[]{} );
        }

        // 4. Leave the rest do the default converter - will throw exception

        else
        {
            retValue = base.ConvertTo(context, culture, oValue, destinationType);        
        }

        return retValue;
    }
    #endregion end ConvertTo

    #region ConvertFrom 

    /// <summary> Indicates whether this type converter can convert a value 
    /// using the specified context and source type.
    /// </summary>
    public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
    {
        if( sourceType == typeof(string) )
            return true;
        
        return base.CanConvertFrom(context, sourceType);
    }

    /// <summary> Converts the given value to an item look
    ///  using the specified context and culture.
    /// </summary>
    public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object oValue)
    {
        object retValue = null;
		        
		// Only an exact string is handled here. Null and other types go to the base converter.
		if( oValue != null && typeof(string) == oValue.GetType() )
		{
        	retValue = ConvertFromString( context, culture, (string)oValue );
		}
		else
		{
		    retValue = base.ConvertFrom(context, culture, oValue);
		}
        
        return retValue;
    }
    #endregion end ConvertFrom

  	#region ConvertFromString

    public object ConvertFromString( ITypeDescriptorContext context, CultureInfo culture, string sValue )
    {
		object retValue = null;
		
		if( null != context )
		{
			// Lookup happens only with a context whose instance exposes a look collection. A Find
			// result is returned as is.
			System.Collections.ICollection objectIDs = GetObjectListIDs( context.Instance );
			IServiceProvider serviceProvider = GetServiceProvider( context.Instance );
			if( null != objectIDs && null != serviceProvider )
			{
				IItemLookCollection itemLooks = serviceProvider.GetService( typeof(IItemLookCollection) ) as IItemLookCollection;
				if( null != itemLooks )
					retValue = itemLooks.Find( sValue );
			}
		}
		
		// Finally check did we find it, if not create new one

		if( null == retValue )
		{
            // A look that is not found is created with the given text as its ID and is not added
            // to any collection. Without a context there is no instance to give the factory, so
            // the text cannot become a look.
            if( null == context )
                throw GetConvertFromException( sValue );
            IFactory factory    = GetFactoryService( context.Instance );
            IItemLook itemLook  = factory.CreateItemLook( DefaultLookItemState.Max );
			
            itemLook.ID         = sValue;
            retValue            = itemLook;
		}


        return retValue;
    }

        

    /// <summary>
    /// A look becomes its ID, and a string passes through unchanged. Any other value yields null.
    /// </summary>
    public string ConvertToString( ITypeDescriptorContext context, CultureInfo culture, object oValue )
    {
       string retString = oValue as string;
		IItemLook itemLook	= oValue as IItemLook;
		if( null != itemLook )
		{
			retString	= itemLook.ID;				
		}
		return retString;        
    }

	#endregion ConvertToString

	#region Helpers

    /// <summary>
    ///    Check is the given type the class or child class
    ///    of the class ItemLookBase
    /// </summary>
    protected static bool IsTypeItemLook( Type type )
    {
        Type tLookBase  = typeof(ItemLookBase);
        
        // True for ItemLookBase itself and for every subclass.
        bool bRet       = tLookBase.IsAssignableFrom( type );
        return bRet;
    }

	#endregion Helpers
    #endregion Data converter 

}
}
