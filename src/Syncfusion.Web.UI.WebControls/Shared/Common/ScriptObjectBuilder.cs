namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Web.UI;

    /// <summary>
    /// Describes a control to its client object from the attributes on its class and properties:
    /// the client type from ClientControlType, and one entry for each property marked
    /// ExtenderControlProperty or ExtenderControlEvent whose value is not its default.
    /// </summary>
    public static class ScriptObjectBuilder
    {
        private const string c_sDefaultClientControlType = "Sys.UI.Control";

        /// <summary>
        /// The client type named by the control's ClientControlType attribute, else Sys.UI.Control.
        /// </summary>
        public static string GetClientControlType( Control ctrl )
        {
            ClientControlTypeAttribute attr = (ClientControlTypeAttribute)Attribute.GetCustomAttribute( ctrl.GetType(), typeof( ClientControlTypeAttribute ), true );
            return ( attr != null && !String.IsNullOrEmpty( attr.ClientControlType ) ) ? attr.ClientControlType : c_sDefaultClientControlType;
        }

        public static CommonScriptControlDescriptor DescribeComponent( Control ctrl )
        {
            CommonScriptControlDescriptor descriptor = new CommonScriptControlDescriptor( GetClientControlType( ctrl ), ctrl );

            foreach( PropertyInfo prop in ctrl.GetType().GetProperties( BindingFlags.Public | BindingFlags.Instance ) )
            {
                if( !prop.CanRead || prop.GetIndexParameters().Length > 0 ) continue;

                ExtenderControlPropertyAttribute propAttr = (ExtenderControlPropertyAttribute)Attribute.GetCustomAttribute( prop, typeof( ExtenderControlPropertyAttribute ), true );
                ExtenderControlEventAttribute eventAttr = (ExtenderControlEventAttribute)Attribute.GetCustomAttribute( prop, typeof( ExtenderControlEventAttribute ), true );
                bool bProperty = propAttr != null && propAttr.IsScriptProperty;
                bool bEvent = eventAttr != null && eventAttr.IsScriptEvent;
                if( !bProperty && !bEvent ) continue;

                object oValue = prop.GetValue( ctrl, null );
                DefaultValueAttribute defAttr = (DefaultValueAttribute)Attribute.GetCustomAttribute( prop, typeof( DefaultValueAttribute ), true );
                if( oValue == null || ( defAttr != null && Object.Equals( defAttr.Value, oValue ) ) ) continue;

                ClientPropertyNameAttribute nameAttr = (ClientPropertyNameAttribute)Attribute.GetCustomAttribute( prop, typeof( ClientPropertyNameAttribute ), true );
                string sName = ( nameAttr != null && !String.IsNullOrEmpty( nameAttr.PropertyName ) ) ? nameAttr.PropertyName : prop.Name;

                if( bEvent )
                {
                    string sHandler = oValue.ToString();
                    if( sHandler.Length > 0 ) descriptor.AddEvent( sName, sHandler );
                }
                else if( Attribute.IsDefined( prop, typeof( ElementReferenceAttribute ), true ) )
                {
                    descriptor.AddElementProperty( sName, ResolveClientID( ctrl, oValue.ToString() ) );
                }
                else if( Attribute.IsDefined( prop, typeof( ComponentReferenceAttribute ), true ) )
                {
                    descriptor.AddComponentProperty( sName, ResolveClientID( ctrl, oValue.ToString() ) );
                }
                else
                {
                    descriptor.AddProperty( sName, oValue is Enum ? oValue.ToString() : oValue );
                }
            }
            return descriptor;
        }

        /// <summary>
        /// The client ID of the control an ID names, looked up from the control's naming container
        /// outward; an ID that names no control is used as it is.
        /// </summary>
        private static string ResolveClientID( Control ctrl, string sID )
        {
            if( sID.Length == 0 ) return sID;
            Control found = Utilities.FindControl( null, ctrl, sID );
            return ( found != null ) ? found.ClientID : sID;
        }
    }
}
