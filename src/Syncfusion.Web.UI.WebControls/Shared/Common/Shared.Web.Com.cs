namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Collections.Concurrent;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Reflection;
    using System.Web.Script.Serialization;
    using System.ComponentModel;
    using Syncfusion.Web.UI;
    using Syncfusion.Web.UI.Collections;
    using Syncfusion.Web.UI.HTML;
    /// <summary>
    /// The ClientScriptDataWriter component collects custom attributes for server controls (or client IDs) and serializes them for the client codebase.
    /// Attribute values can only contain string data. A value that is not set in code falls back to the attribute declared in the markup of the control.
    /// Serialize returns an array with one entry (ID and Attributes) for every registered control that has attributes and belongs to a page, or that was registered by its client ID.
    /// The values are serialized with the JavaScriptSerializer, so the result can be consumed as JSON by the client codebase.
    /// </summary>
    public class ClientScriptDataWriter
    {
        #region attributes data management
        /// <summary>
        /// One list holds two kinds of keys, Control instances and client ID strings. A control and
        /// its client ID string are therefore separate entries.
        /// </summary>
        private HashList m_arrAttributes;
        private HashList Attributes
        {
            get
            {
                // Created lazily, so a writer that never receives an attribute allocates no list.
                if (m_arrAttributes == null)
                {
                    m_arrAttributes = new HashList();
                }
                return m_arrAttributes;
            }
        }

        /// <summary>
        /// Returns the existing entry or registers a new one. Repeated calls for the same control
        /// always share one AttributeData, so attributes accumulate.
        /// </summary>
        private AttributeData EnsureCreate(Control ctrl)
        {
            AttributeData ctrlAttributeData = Attributes[ctrl] as AttributeData;
            if (ctrlAttributeData == null)
            {
                ctrlAttributeData = new AttributeData(ctrl);
                Attributes[ctrl] = ctrlAttributeData;
            }
            return ctrlAttributeData;
        }

        /// <summary>
        /// Same as the Control overload, but the entry carries only the client ID. Such an entry is
        /// serialized even if no control with that ID exists.
        /// </summary>
        private AttributeData EnsureCreate(String sClientID)
        {
            AttributeData ctrlAttributeData = Attributes[sClientID] as AttributeData;
            if (ctrlAttributeData == null)
            {
                ctrlAttributeData = new AttributeData(sClientID);
                Attributes[sClientID] = ctrlAttributeData;
            }
            return ctrlAttributeData;
        }

        /// <summary>
        /// Holds the name/value pairs for one target, which is either a control or a raw client ID.
        /// Setting a name again overwrites its value, since the indexer replaces existing keys.
        /// </summary>
        private class AttributeData
        {
            private Hashtable m_htAttributes;
            private Control m_ctrl;
            private String m_sClientID = "";

            public AttributeData(Control ctrl)
            {
                m_ctrl = ctrl;
            }

            public AttributeData(String sClientID)
            {
                m_sClientID = sClientID;
            }

            /// <summary>
            /// Reached only through the chaining constructor below. It stores the pair before the
            /// control is assigned.
            /// </summary>
            private AttributeData(String sAttName, String sAttVal)
            {
                AddAttribute(sAttName, sAttVal);
            }

            public AttributeData(Control ctrl, String sAttName, String sAttVal)
                : this(sAttName, sAttVal)
            {
                m_ctrl = ctrl;
            }

            public void AddAttribute(String sAttName, String sAttVal)
            {
                Attributes[sAttName] = sAttVal;
            }

            public void RemoveAttribute(String sAttName)
            {
                // Removing a name that is not present does nothing.
                Attributes.Remove(sAttName);
            }

            public Hashtable Attributes
            {
                get
                {
                    if (m_htAttributes == null)
                    {
                        m_htAttributes = new Hashtable();
                    }
                    return m_htAttributes;
                }
            }

            public Control Control
            {
                get
                {
                    return m_ctrl;
                }
                set
                {
                    m_ctrl = value;
                }
            }

            public String ClientID
            {
                get
                {
                    String sResult = m_sClientID;
                    return sResult;
                }
                set
                {
                    m_sClientID = value;
                }
            }

            /// <summary>
            /// Produces the same text as one array element of ClientScriptDataWriter.Serialize,
            /// using the default serializer limits. It is empty when there are no attributes.
            /// </summary>
            public override String ToString()
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                StringBuilder sb = new StringBuilder();
                Serialize(js, sb);
                String sResult = sb.ToString();
                return sResult;
            }

            internal void Serialize(JavaScriptSerializer serializer, StringBuilder output)
            {
                // Entries with no attributes write nothing, so callers must handle the separators
                // themselves. For ID "ctl00_Tab" with name="a", the output is
                // {ID:"ctl00_Tab",Attributes:{name:"a"}}.
                if (0 < Attributes.Count)
                {
                    // A bound control takes priority and its ClientID is read at serialization
                    // time, not at registration. The stored client ID is used only for entries
                    // registered by string.
                    String sID = Control != null ? Control.ClientID : ClientID;
                    // The braces are doubled because this is a format string. This writes
                    // {ID:"…",Attributes:{ and leaves two objects open.
                    output.AppendFormat("{{ID:\"{0}\",Attributes:{{", sID);
                    // bFirst becomes true once a pair has been written. From then on each later
                    // pair is preceded by a comma, so no leading or trailing comma appears.
                    Boolean bFirst = false;
                    foreach (DictionaryEntry de in Attributes)
                    {
                        String sKey = (String)de.Key;
                        Object oValue = de.Value;
                        // Null values are skipped but still count toward Attributes.Count. If
                        // every value is null, the entry still writes Attributes:{}.
                        if (oValue != null)
                        {
                            if (bFirst)
                            {
                                output.Append(",");
                            }
                            else
                            {
                                bFirst = true;
                            }
                            // Keys are appended as given, without quotes or escaping. Only the
                            // values pass through the serializer.
                            output.Append(sKey);
                            output.Append(":");
                            serializer.Serialize(oValue, output);
                        }
                    }
                    // This is Append, not AppendFormat, so both braces are literal. They close the
                    // Attributes object and then the entry object.
                    output.Append("}}");
                }
            }
        }
        #endregion

        #region management
        public String GetCustomAttribute(Control ctrl, String sAttName)
        {
            String sResult = "";
            Object oValue = null;
            // Lookup does not create an entry, unlike EnsureCreate. Reading never registers a
            // control for serialization.
            AttributeData ctrlAttributeData = Attributes[ctrl] as AttributeData;
            if (ctrlAttributeData != null)
            {
                oValue = ctrlAttributeData.Attributes[sAttName];
            }
            // A stored null or missing value falls back to the markup attribute, so setting null
            // reads back the declared value. The cast holds because AddAttribute only stores
            // strings.
            sResult = oValue != null ? (String)oValue : HtmlGenericControlEx.GetCustomAttribute(ctrl, sAttName);
            return sResult;
        }

        public void SetName(Control ctrl, String sName)
        {
            SetCustomAttribute(ctrl, "name", sName);
        }

        public void SetCustomAttribute(Control ctrl, String sAttName, Boolean bVal)
        {
            // Convert.ToString gives "True" or "False" with a capital letter. Client code must
            // compare against those exact strings.
            SetCustomAttribute(ctrl, sAttName, Convert.ToString(bVal));
        }

        public void SetCustomAttribute(Control ctrl, String sAttName, int nAtrVal)
        {
            // For example, 5 becomes "5". The value is stored as a string like any other
            // attribute.
            SetCustomAttribute(ctrl, sAttName, Convert.ToString(nAtrVal));
        }

        public void SetCustomAttribute(String sClientID, String sAttName, String sAttVal)
        {
            AttributeData ctrlAttributeData = EnsureCreate(sClientID);
            ctrlAttributeData.AddAttribute(sAttName, sAttVal);
        }

        public void SetCustomAttribute(Control ctrl, String sAttName, String sAttrVal)
        {
            AttributeData ctrlAttributeData = EnsureCreate(ctrl);
            ctrlAttributeData.AddAttribute(sAttName, sAttrVal);
        }

        /// <summary>
        /// This registers an empty entry if none exists. Serialize skips entries with zero
        /// attributes, so nothing extra is emitted.
        /// </summary>
        public void ClearCustomAttribute(Control ctrl, String sAttrName)
        {
            AttributeData ctrlAttributeData = EnsureCreate(ctrl);
            ctrlAttributeData.RemoveAttribute(sAttrName);
        }

        public void SetSrcClientDataAttributeValue(Control control, String sAttrName, String sSrcData)
        {
            // The control itself is the host, so URLs resolve relative to the control's own
            // location.
            SetSrcClientDataAttributeValue(control, sAttrName, sSrcData, control);
        }

        public void SetSrcClientDataAttributeValue(Control control, String sAttrName, String sSrcData, Control ctrlHostControl)
        {
            // Empty values are stored unresolved. Non-empty ones are resolved against the host
            // control, so "~/img/a.gif" becomes a path relative to the requesting page.
            if (!Utilities.IsStringEmpty(sSrcData))
            {
                sSrcData = ctrlHostControl.ResolveClientUrl(sSrcData);
            }
            SetCustomAttribute(control, sAttrName, sSrcData);
        }

        public String Serialize()
        {
            String sResult = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The serializer's default length limit would throw on large attribute values. Raising
            // it to Int32.MaxValue lifts that limit for each value written.
            serializer.MaxJsonLength = Int32.MaxValue;
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            Boolean bFirst = false;
            // Entries are written in the iteration order of HashList, not necessarily in
            // registration order. With no qualifying entries, the result is "[]".
            foreach (DictionaryEntry de in Attributes)
            {
                AttributeData ctrlAttributeData = de.Value as AttributeData;
                if (ctrlAttributeData != null && 0 < ctrlAttributeData.Attributes.Count)
                {
                    // Entries registered by client ID are always written. Entries bound to a
                    // control are written only while that control still has a Page.
                    if (!Utilities.IsStringEmpty(ctrlAttributeData.ClientID) || (ctrlAttributeData.Control != null && ctrlAttributeData.Control.Page != null))
                    {
                        if (bFirst)
                        {
                            sb.Append(",");
                        }
                        else
                        {
                            bFirst = true;
                        }
                        ctrlAttributeData.Serialize(serializer, sb);
                    }
                }
            }
            sb.Append("]");
            sResult = sb.ToString();
            return sResult;
        }
        #endregion
    }

    /// <summary>
    /// ClientControlTypeAttribute marks the client object as constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ClientControlTypeAttribute : Attribute
    {
        private String _type;

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="sClientControlType">The type name of the corresponding JavaScript object.</param>
        public ClientControlTypeAttribute(string sClientControlType)
        {
            // Empty names fail too, with ArgumentNullException, so ClientControlType is never
            // empty.
            if (Utilities.IsStringEmpty(sClientControlType))
            {
                throw new ArgumentNullException("sClientControlType");
            }
            _type = sClientControlType;
        }

        /// <summary>
        /// Gets the type name of the client object as constructor.
        /// </summary>
        public string ClientControlType
        {
            get
            {
                return _type;
            }
        }
    }

    /// <summary>
    /// ClientCssResourceAttribute marks the control which is having this attribute to get the CSS file and registers with ScriptManager.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ClientCssResourceAttribute : Attribute
    {
        private string _resourcePath;
        private int _loadOrder;

        /// <summary>
        /// Public constructor to initialize the ClientCssResourceAttribute class.
        /// </summary>
        /// <param name="baseType">The owner type.</param>
        /// <param name="resourceName">The relative path of the resource file within the assembly.</param>
        public ClientCssResourceAttribute(Type baseType, string resourceName)
        {
            if (baseType == null)
            {
                throw new ArgumentNullException("baseType");
            }
            if (resourceName == null)
            {
                throw new ArgumentNullException("resourceName");
            }
            // The resource is placed in the namespace of baseType. For A.B.Grid and "Grid.css"
            // this gives "A.B.Grid.css", and a nested type A.B.Outer+Inner also yields the
            // namespace "A.B".
            string parentFullName = baseType.FullName;
            int lastDelimiter = parentFullName.LastIndexOf('.');
            // A type in the global namespace has no dot, so its full name is kept. Grid with
            // "x.css" gives "Grid.x.css".
            if (lastDelimiter != -1)
            {
                parentFullName = parentFullName.Substring(0, lastDelimiter);
            }
            _resourcePath = parentFullName + '.' + resourceName;
        }

        /// <summary>
        /// Public constructor to initialize the ClientCssResourceAttribute class.
        /// </summary>
        /// <param name="fullResourceName"> The full resource name including the assembly name. </param>
        public ClientCssResourceAttribute(string fullResourceName)
        {
            if (fullResourceName == null)
            {
                throw new ArgumentNullException("fullResourceName");
            }
            // Taken verbatim, with no namespace prefix added.
            _resourcePath = fullResourceName;
        }

        /// <summary>
        /// Gets the full path of the css resource file.
        /// </summary>
        public string ResourcePath
        {
            get
            {
                return _resourcePath;
            }
        }

        /// <summary>
        /// Gets or sets the load order of this attribute. The default is 0.
        /// </summary>
        public int LoadOrder
        {
            get
            {
                return _loadOrder;
            }
            set
            {
                _loadOrder = value;
            }
        }
    }

    /// <summary>
    /// RequiredScriptAttribute marks the required dependent script(s).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequiredScriptAttribute : Attribute
    {
        private int _order;
        private Type _extenderType;
        private string _scriptName;

        /// <summary>
        /// RequiredScriptAttribute constructor to initialize the ExtenderType property with a null value.
        /// </summary>
        public RequiredScriptAttribute()
        {
        }

        /// <summary>
        /// RequiredScriptAttribute constructor to initialize the ScriptName property.
        /// </summary>
        /// <param name="scriptName">The required script file name.</param>
        public RequiredScriptAttribute(string scriptName)
        {
            _scriptName = scriptName;
        }

        /// <summary>
        /// RequiredScriptAttribute constructor to initialize the ExtenderType property.
        /// </summary>
        /// <param name="extenderType"> The required script type to include.</param>
        public RequiredScriptAttribute(Type extenderType)
            : this(extenderType, 0)
        {
        }

        /// <summary>
        /// RequiredScriptAttribute constructor to initialize the ExtenderType property.
        /// </summary>
        /// <param name="extenderType"> The required script type to include.</param>
        /// <param name="loadOrder"> The load order.</param>
        public RequiredScriptAttribute(Type extenderType, int loadOrder)
        {
            _extenderType = extenderType;
            _order = loadOrder;
        }

        /// <summary>
        /// Gets the script type.
        /// </summary>
        public Type ExtenderType
        {
            get
            {
                return _extenderType;
            }
        }

        /// <summary>
        /// Gets the script file name.
        /// </summary>
        public string ScriptName
        {
            get
            {
                return _scriptName;
            }
        }

        /// <summary>
        /// Gets the load order.
        /// </summary>
        public int LoadOrder
        {
            get
            {
                return _order;
            }
        }

        /// <summary>
        /// Checks the ExtenderType property value. If the value is not set then returns the true else returns the false.
        /// </summary>
        /// <returns>
        /// true if the ExtenderType is not specified; otherwise false.
        /// </returns>
        public override bool IsDefaultAttribute()
        {
            // Attributes built from a script name alone, or with no arguments, count as default
            // because only ExtenderType is checked.
            return _extenderType == null;
        }
    }

    /// <summary>
    /// ClientPropertyNameAttribute marks the control property for the inclusion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ClientPropertyNameAttribute : Attribute
    {
        private string _propertyName;

        /// <summary>
        /// ClientPropertyNameAttribute constructor to initialize the PropertyName property with a null value.
        /// </summary>
        public ClientPropertyNameAttribute()
        {
        }

        /// <summary>
        /// ClientPropertyNameAttribute constructor to initialize the PropertyName property with the corresponding client property name.
        /// </summary>
        /// <param name="propertyName"> The corresponding client property name.</param>
        public ClientPropertyNameAttribute(string propertyName)
        {
            _propertyName = propertyName;
        }

        /// <summary>
        /// Gets the client object property name associsted with the .NET control's property.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }

        /// <summary>
        /// Checks the PropertyName is set on the control property or not.
        /// </summary>
        /// <returns> true if the PropertyName is not set; otherwise false.</returns>
        public override bool IsDefaultAttribute()
        {
            // Both null and "" count as unset.
            return string.IsNullOrEmpty(PropertyName);
        }
    }

    /// <summary>
    /// Marks the client object as DOM element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ElementReferenceAttribute : Attribute
    {
        /// <summary>
        /// ElementReferenceAttribute constructor.
        /// </summary>
        public ElementReferenceAttribute()
        {
        }
    }

    /// <summary>
    /// ListIDReferencesPropertyAttribute marks the collection of reference controls those are changed.
    /// For example, this attribute marks the outcollection of self control and its child controls from the collection of selected and disabled child controls.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListIDReferencesPropertyAttribute : Attribute
    {
        private Boolean m_bIncludeControlUniqueID;

        /// <summary>
        /// ListIDReferencesPropertyAttribute constructor.
        /// </summary>
        public ListIDReferencesPropertyAttribute()
        {
        }

        /// <summary>
        /// ListIDReferencesPropertyAttribute constructor.
        /// </summary>
        /// <param name="bIncludeControlUniqueID">Indicates whether it has to include self or not.</param>
        public ListIDReferencesPropertyAttribute(Boolean bIncludeControlUniqueID)
        {
            m_bIncludeControlUniqueID = bIncludeControlUniqueID;
        }

        /// <summary>
        /// Indicates whether it has to include self or not.
        /// </summary>
        public Boolean IncludeControlUniqueID
        {
            get
            {
                return m_bIncludeControlUniqueID;
            }
        }
    }


    /// <summary>
    /// ExtenderControlPropertyAttribute marks the control property for the inclusion. This attribute also indicates that it is a script property or not.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExtenderControlPropertyAttribute : Attribute
    {
        private static ExtenderControlPropertyAttribute Yes = new ExtenderControlPropertyAttribute(true);
        private static ExtenderControlPropertyAttribute No = new ExtenderControlPropertyAttribute(false);
        /// <summary>
        /// Static initializers run in textual order, so No must be declared above this line.
        /// Otherwise Default would be null, and IsDefaultAttribute would always return false.
        /// </summary>
        private static ExtenderControlPropertyAttribute Default = No;

        private bool _isScriptProperty;

        /// <summary>
        /// ExtenderControlPropertyAttribute constructor to initialize the IsScriptProperty property with true value.
        /// </summary>
        public ExtenderControlPropertyAttribute() : this(true)
        {
        }

        /// <summary>
        /// ExtenderControlPropertyAttribute constructor, to initialize the IsScriptProperty property with the appropriate value.
        /// </summary>
        /// <param name="isScriptProperty">Indicates whether it is a script property or not.</param>
        public ExtenderControlPropertyAttribute(bool isScriptProperty)
        {
            _isScriptProperty = isScriptProperty;
        }

        /// <summary>
        /// Indicates whether the control property is a script property or not.
        /// </summary>
        public bool IsScriptProperty
        {
            get
            {
                return _isScriptProperty;
            }
        }

        /// <summary>
        /// Compares the current attribute instance with the specified attribute instance.
        /// </summary>
        /// <param name="obj"> The attribute instance to compare.</param>
        /// <returns> true if the attribute instance is compatible with the current instance; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }
            ExtenderControlPropertyAttribute other = obj as ExtenderControlPropertyAttribute;
            // Equality depends only on the flag, so any two instances with the same flag are
            // equal. GetHashCode hashes the same flag to stay consistent.
            return (other != null && other._isScriptProperty == _isScriptProperty);
        }

        /// <summary>
        /// Generates the hash code of the control attribute instance.
        /// </summary>
        /// <returns>The hash code of the current instance.</returns>
        public override int GetHashCode()
        {
            return _isScriptProperty.GetHashCode();
        }

        /// <summary>
        /// Checks whether the control attribute is default attribute or not.
        /// </summary>
        /// <returns>true if the control attribute is default; otherwise false.</returns>
        public override bool IsDefaultAttribute()
        {
            // True only for instances built with false.
            return Equals(Default);
        }
    }

    /// <summary>
    /// ExtenderControlMethodAttribute marks the control method for the inclusion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class ExtenderControlMethodAttribute : Attribute
    {
        private static ExtenderControlMethodAttribute Yes = new ExtenderControlMethodAttribute(true);
        private static ExtenderControlMethodAttribute No = new ExtenderControlMethodAttribute(false);
        /// <summary>
        /// As with the property attribute, No must be initialized before this line or Default would
        /// be null.
        /// </summary>
        private static ExtenderControlMethodAttribute Default = No;

        private bool _isScriptMethod;

        /// <summary>
        /// ExtenderControlMethodAttribute constructor to initialize the IsScriptMethod property with true value.
        /// </summary>
        public ExtenderControlMethodAttribute() : this(true)
        {
        }
        /// <summary>
        /// ExtenderControlMethodAttribute constructor, to initialize the IsScriptMethod property with the specified value.
        /// </summary>
        /// <param name="isScriptMethod"> Indicates whether it is a script method or not.</param>
        public ExtenderControlMethodAttribute(bool isScriptMethod)
        {
            _isScriptMethod = isScriptMethod;
        }
        /// <summary>
        /// Indicates whether it is a script method or not.
        /// </summary>
        public bool IsScriptMethod
        {
            get
            {
                return _isScriptMethod;
            }
        }

        /// <summary>
        /// Compares the method attribute instance with the current method attribute instance.
        /// </summary>
        /// <param name="obj">The attribute instance to compare.</param>
        /// <returns> true if the attribute instance is compatible with the current instance; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }
            ExtenderControlMethodAttribute other = obj as ExtenderControlMethodAttribute;
            return (other != null && other._isScriptMethod == _isScriptMethod);
        }

        /// <summary>
        /// Generates the hash code of the control method attribute instance.
        /// </summary>
        /// <returns>The hash code of the current instance.</returns>
        public override int GetHashCode()
        {
            return _isScriptMethod.GetHashCode();
        }

        /// <summary>
        /// Checks whether the control method attribute is default attribute or not.
        /// </summary>
        /// <returns>true if control method attribute is default; otherwise false.</returns>
        public override bool IsDefaultAttribute()
        {
            // True only for instances built with false.
            return Equals(Default);
        }
    }

    /// <summary>
    /// ExtenderControlEventAttribute marks the control event for the inclusion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class ExtenderControlEventAttribute : Attribute
    {
        private static ExtenderControlEventAttribute Yes = new ExtenderControlEventAttribute(true);
        private static ExtenderControlEventAttribute No = new ExtenderControlEventAttribute(false);
        /// <summary>
        /// No must precede this field in declaration order for Default to be non-null.
        /// </summary>
        private static ExtenderControlEventAttribute Default = No;

        private bool _isScriptEvent;

        /// <summary>
        /// ExtenderControlEventAttribute constructor to initialize the IsScriptEvent property.
        /// </summary>
        public ExtenderControlEventAttribute() : this(true)
        {
        }

        /// <summary>
        /// ExtenderControlEventAttribute constructor to initialize the IsScriptEvent property as the specified value.
        /// </summary>
        /// <param name="isScriptEvent"> Indicates whether it is a script event or not.</param>
        public ExtenderControlEventAttribute(bool isScriptEvent)
        {
            _isScriptEvent = isScriptEvent;
        }

        /// <summary>
        /// Indicates whether it is a script event or not.
        /// </summary>
        public bool IsScriptEvent
        {
            get
            {
                return _isScriptEvent;
            }
        }

        /// <summary>
        /// Compares the event attribute instance with the current event attribute instance.
        /// </summary>
        /// <param name="obj">The attribute instance to compare.</param>
        /// <returns> true if the attribute instance is compatible with the current instance; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }
            ExtenderControlEventAttribute other = obj as ExtenderControlEventAttribute;
            return (other != null && other._isScriptEvent == _isScriptEvent);
        }

        /// <summary>
        /// Generates the hash code of the control event attribute instance.
        /// </summary>
        /// <returns>The hash code of the current instance.</returns>
        public override int GetHashCode()
        {
            return _isScriptEvent.GetHashCode();
        }

        /// <summary>
        /// Checks whether the control event attribute is default attribute or not.
        /// </summary>
        /// <returns>true if the control event attribute is default; otherwise false.</returns>
        public override bool IsDefaultAttribute()
        {
            // True only for instances built with false.
            return Equals(Default);
        }
    }

    /// <summary>
    /// ComponentReferenceAttribute marks the client object containing the ID of another component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ComponentReferenceAttribute : System.Attribute
    {
        /// <summary>
        /// ComponentReferenceAttribute constructor
        /// </summary>
        public ComponentReferenceAttribute()
        {
        }
    }

    /// <summary>
    /// What a control's client component is described with: its properties and its events.
    /// </summary>
    public interface IScriptDescriptor
    {
        void AddProperty(string name, object value);
        void AddEvent(string name, string handler);
    }

    /// <summary>
    /// CommonScriptControlDescriptor is a ScriptControlDescriptor with helper members and use to generate the client script component.
    /// </summary>
    public class CommonScriptControlDescriptor : ScriptControlDescriptor, IScriptDescriptor
    {
        /// <summary>
        /// CommonScriptControlDescriptor constructor to initialize this class.
        /// </summary>
        /// <param name="ctrlHost"> The host control instance.</param>
        public CommonScriptControlDescriptor(WebControl ctrlHost) : this("Sys.UI.Control", ctrlHost)
        {
            Type = ScriptObjectBuilder.GetClientControlType(ctrlHost);
        }

        /// <summary>
        /// CommonScriptControlDescriptor constructor to initialize this class.
        /// </summary>
        /// <param name="type"> The client object type created by this descriptor.</param>
        /// <param name="ctrlHost">The host control instance.</param>
        public CommonScriptControlDescriptor(String type, Control ctrlHost)
            : base(type, ctrlHost.ClientID)
        {
        }
        /// <summary>
        /// CommonScriptControlDescriptor constructor to initialize this class.
        /// </summary>
        /// <param name="type"> The client object type created by this descriptor.</param>
        /// <param name="sClientID">The string variable that contains the client ID of the host control.</param>
        public CommonScriptControlDescriptor(String type, String sClientID)
            : base(type, sClientID)
        {
        }

        /// <summary>
        /// Gets the client script to register in the callback script.
        /// </summary>
        /// <returns>The string variable that contains the client script to register in the callback script.</returns>
        public String GetCallbackScript()
        {
            return base.GetScript();
        }

        /// <summary>
        /// Gets the client script for this descriptor.
        /// </summary>
        /// <returns>The string variable that contains the client script of this descriptor.</returns>
        protected override string GetScript()
        {
            String sResult = GetCallbackScript();
            // Every occurrence of "$get" in the script text is replaced, including occurrences
            // inside string values. GetCallbackScript returns the text without this rewrite.
            sResult = sResult.Replace("$get", "document.getElementById");
            return sResult;
        }
    }

    /// <summary>
    /// CommonObjectAsStringConverterBase defines a base type converter that converts object to and from a string representation.
    /// </summary>
    public abstract class CommonObjectAsStringConverterBase : StringConverter
    {
        /// <summary>
        /// Gets the object list IDs from the specified object instance.
        /// </summary>
        /// <param name="oInstance">The instance object.</param>
        /// <returns>The object list IDs from the specified object instance.</returns>
        protected abstract string[] GetObjectListIDs(object oInstance);

        /// <summary>
        /// Checks whether the context for this type converter supports a standard set of values that can be picked from a list.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext object that provides a format context.</param>
        /// <returns>true if it is a standard value; otherwise false.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Checks whether the collection of standard values returned from the GetStandardValues method is an exclusive list.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a format context.</param>
        /// <returns>true if the collection of standard values returned from GetStandardValues is exclusive list; FALSE, otherwise.</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // A non-exclusive list lets the designer accept typed values that are not among the
            // listed IDs.
            return false;
        }

        /// <summary>
        /// Gets the collection of standard values for the data type.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a format context.</param>
        /// <returns>A StandardValuesCollection that holds a standard set of valid values, or null if the data type does not support a standard set of values.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ICollection collection = null;
            // With no context, or when no IDs are returned, the collection is built from null.
            if (context != null)
            {
                string[] objectListID = GetObjectListIDs(context.Instance);
                if (objectListID != null)
                {
                    collection = objectListID;
                }
            }
            StandardValuesCollection values = new StandardValuesCollection(collection);
            return values;
        }
    }
}
