/*
 * Builds client-side initialization script for a control. Named properties, stored as Expression
 * objects, and event handlers are collected first. GetScript then writes them into a creation
 * call: an ASP.NET AJAX $create, an sf.Create, or a jQuery plugin call. A property value is raw
 * script, an object serialized to JSON or written raw, or an element lookup formatted with the
 * subclass's FindElementString. JavaScriptQuoteString escapes keys and ids so they can sit inside
 * double-quoted JavaScript strings within inline script blocks. ScriptControlPropertyAttribute
 * marks properties with an optional client-side name.
 */
namespace Syncfusion.Mvc.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using System.Text;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.Script.Services;
    using System.Collections;

    /// <summary>
    /// An abstract class to attach client side scripts to the controls
    /// </summary>
    public abstract class MvcScriptDescriptor
    {
        /// <summary>
        /// Field to store control id in Control Descriptor.
        /// </summary>
        private string _controlId;

        /// <summary>
        /// SortedList To Store the Control Event
        /// </summary>
        private SortedList<string, string> _events;

        /// <summary>
        /// SortedList To Store Control Properties
        /// </summary>
        private SortedList<string, Expression> _properties;

        /// <summary>
        /// JavaScriptSerializer
        /// </summary>
        private JavaScriptSerializer _serializer;

        /// <summary>
        /// Type of the Control
        /// </summary>
        private string _type;

        #region Constructor
        /// <summary>
        /// MvcScriptDescriptor constructor
        /// </summary>
        public MvcScriptDescriptor()
            : base()
        {
            // Events uses the default culture-aware string comparer, while Properties uses ordinal
            // order. Sorted order sets the key order in the output; ordinally, "A" comes before
            // "b" because uppercase sorts before lowercase.
            Events = new SortedList<string, string>();
            Properties = new SortedList<string, Expression>(StringComparer.Ordinal);
            // One serializer is shared by every ObjectReference of this descriptor, and each of
            // them raises its MaxJsonLength.
            Serializer = new JavaScriptSerializer();
        }

        /// <summary>
        /// MvcScriptDescriptor constructor
        /// </summary>
        /// <param name="type">Type of the control</param>
        /// <param name="elementID">Id of the HTML Element</param>
        internal MvcScriptDescriptor(string type, string elementID)
            : this()
        {
            // Subclasses pass both values through this constructor. ControlId may be null, and the
            // Ajax and Sf GetScript methods then leave out the disposal and element arguments.
            this.ControlId = elementID;
            this.Type = type;       
        }
        #endregion
        
        #region Abstract Methods and Properties
        /// <summary>
        /// Format string with a {0} slot for the escaped element id, used by ElementReference to
        /// turn an id into a lookup expression.
        /// </summary>
        public abstract string FindElementString
        {
            get;
        }

        /// <summary>
        /// Returns the complete creation statement that the resource manager wraps in its
        /// document-ready template.
        /// </summary>
        public abstract string GetScript();
        #endregion Abstract
        #region Properties

        /// <summary>
        /// Gets or sets ControlId as string.
        /// </summary>
        public string ControlId
        {
            get
            {
                return _controlId;
            }
            set
            {
                _controlId = value;
            }
        }

        /// <summary>
        /// Gets or sets Events as SortedList.
        /// </summary>
        public SortedList<string, string> Events
        {
            get
            {
                return _events;
            }
            set
            {
                _events = value;
            }
        }

        /// <summary>
        /// Gets or sets Properties as SortedList
        /// </summary>
        public SortedList<string, Expression> Properties
        {
            get
            {
                return _properties;
            }
            set
            {
                _properties = value;
            }
        }
        
        /// <summary>
        /// Gets or sets Serializer - JavaScriptSerializer
        /// </summary>
        public JavaScriptSerializer Serializer
        {
            get
            {
                return _serializer;
            }
            // The private setter fixes the serializer at construction.
            private set
            {
                _serializer = value;
            }
        }

        /// <summary>
        /// Gets or sets Type of the control as string.
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        #endregion

        #region public Methods
        /// <summary>
        /// Adds element property
        /// </summary>
        /// <param name="name">Name of the element</param>
        /// <param name="elementID">Id of the HTML Element</param>
        public void AddElementProperty(string name, string elementID)
        {
            // ElementReference captures the FindElementString in force when the property is added.
            if (string.IsNullOrEmpty(elementID))
            {
                throw new ArgumentException("elementID");
            }
            AddProperty(name, new ElementReference(elementID, FindElementString));
        }
        
        /// <summary>
        /// Adds Event
        /// </summary>
        /// <param name="name">Event Name</param>
        /// <param name="handler">Code to be added on the handler</param>
        public void AddEvent(string name, string handler)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }
            if (string.IsNullOrEmpty(handler))
            {
                throw new ArgumentException("handler");
            }
      
            // Assigning through the indexer replaces an existing handler of the same name, so the
            // last call wins.
            this.Events[name] = handler;
        }
        
        /// <summary>
        /// Adds object properties to the control
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="value">Object of the class having property values</param>
        public void AddProperty(string name, object value)
        {
            // This overload always serializes the value to JSON.
            AddProperty(name, new ObjectReference(value));
        }

        /// <summary>
        /// Adds object properties to the control
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="value">Object of the class having property values</param>
        /// <param name="serialize">True - if the value need to be serialized for the property values</param>
        public void AddProperty(string name, object value, bool serialize)
        {
            // With serialize false, the value is appended through its ToString as raw script text.
            AddProperty(name, new ObjectReference(value, serialize));
        }

        /// <summary>
        /// Adds control properties to the control
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="value">Object of the property</param>
        public void AddProperty(string name, Expression value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }
            // An existing property name is overwritten, so a name appears once in the output.
            this.Properties[name] = value;
        }
                        
        /// <summary>
        /// Adds function properties to the control
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="script">Function value on the property</param>
        public void AddScriptProperty(string name, string script)
        {
            if (string.IsNullOrEmpty(script))
            {
                throw new ArgumentException("script");
            }
            // The script is emitted verbatim, so it must already be a valid JavaScript expression.
            AddProperty(name, new ScriptExpression(script));
        }
        #endregion public Methods

        #region protected Methods
        /// <summary>
        /// Appends the char value as Unicode notation
        /// </summary>
        /// <param name="builder">A field holds string data</param>
        /// <param name="c">Character value to be appended as Unicode notation</param>
        protected static void AppendCharAsUnicode(StringBuilder builder, char c)
        {
            builder.Append("\\u");
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0:x4}", new object[] { (int)c });
        }

        /// <summary>
        /// Converts to Javascript encoding for non alphanumeric character
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Returns javascript formatted string</returns>
        protected static string JavaScriptQuoteString(string value)
        {
            // The builder is allocated only when the first character that needs escaping is found,
            // so input without such characters costs no copy.
            StringBuilder stringBuilder = null;
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            // startIndex and count describe the current run of plain characters not yet copied.
            // The run is flushed before each escape and once more at the end.
            int startIndex = 0;
            int count = 0;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // This test repeats the switch's special cases so the builder exists and the
                // pending run is copied before the escape is appended. Trace "a\"b": 'a' gives
                // count 1; '"' creates the builder, copies "a", sets startIndex to 2 and appends
                // \"; 'b' gives count 1; the end copies "b", giving a\"b.
                if (c == '\r' || c == '\t' || c == '"' || c == '\'' || c == '<' || c == '>' || c == '\\' || c == '\n' || c == '\b' || c == '\f' || c < ' ')
                {
                    if (stringBuilder == null)
                    {
                        stringBuilder = new StringBuilder(value.Length + 5);
                    }
                    if (count > 0)
                    {
                        stringBuilder.Append(value, startIndex, count);
                    }
                    startIndex = i + 1;
                    count = 0;
                }
                switch (c)
                {
                    case '\b':
                        stringBuilder.Append("\\b");
                        break;
                    case '\t':
                        stringBuilder.Append("\\t");
                        break;
                    case '\n':
                        stringBuilder.Append("\\n");
                        break;
                    case '\f':
                        stringBuilder.Append("\\f");
                        break;
                    case '\r':
                        stringBuilder.Append("\\r");
                        break;
                    case '"':
                        stringBuilder.Append("\\\"");
                        break;
                    case '\'':
                    case '<':
                    case '>':
                        MvcScriptDescriptor.AppendCharAsUnicode(stringBuilder, c);
                        break;
                    case '\\':
                        stringBuilder.Append("\\\\");
                        break;
                    default:
                        if (c < ' ')
                        {
                            MvcScriptDescriptor.AppendCharAsUnicode(stringBuilder, c);
                        }
                        else
                        {
                            count++;
                        }
                        break;
                }
            }
            // When nothing needed escaping, the original string instance is returned.
            if (stringBuilder == null)
            {
                return value;
            }
            if (count > 0)
            {
                stringBuilder.Append(value, startIndex, count);
            }
            return stringBuilder.ToString();

        }

        /// <summary>
        /// Appends Events script
        /// </summary>
        /// <param name="builder">An data storing field</param>
        protected void AppendEventsScript(StringBuilder builder)
        {
            // Writes an object literal with quoted keys and raw handler code, for example
            // {"click":onClick}. A null or empty collection writes null.
            if (Events != null && Events.Count > 0)
            {
                builder.Append('{');
                Boolean first = true;
                foreach (KeyValuePair<string, string> event_ in Events)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        builder.Append(',');
                    }
                    builder.Append('\"');
                    builder.Append(JavaScriptQuoteString(event_.Key));
                    builder.Append('\"');
                    builder.Append(':');
                    // The handler is not quoted, so it must be a JavaScript expression such as a
                    // function name or an inline function.
                    builder.Append(event_.Value);
                }
                builder.Append("}");
            }
            else
            {
                builder.Append("null");
            }
        }

        /// <summary>
        /// Appends Properties script
        /// </summary>
        /// <param name="builder">An data storing field</param>
        protected void AppendPropertiesScript(StringBuilder builder)
        {
            // first also records whether any property qualified. The brace opens lazily, so a list
            // without Script-typed entries writes null rather than {}.
            Boolean first = true;
            if (this.Properties != null && this.Properties.Count > 0)
            {
                foreach (KeyValuePair<string, Expression> property in this.Properties)
                {
                    // Only Script-typed expressions belong to this section. Every Expression type
                    // defined in this file reports Script, so with these types alone every
                    // property is written here.
                    if (property.Value.Type != ExpressionType.Script)
                    {
                        continue;
                    }
                    if (first)
                    {
                        builder.Append('{');
                        first = false;
                    }
                    else
                    {
                        builder.Append(',');
                    }
                    builder.Append('\"');
                    builder.Append(JavaScriptQuoteString(property.Key));
                    builder.Append('\"');
                    builder.Append(':');
                    property.Value.AppendValue(this.Serializer, builder);
                }
            }

            if (first)
            {
                builder.Append("null");
            }
            else
            {
                builder.Append("}");
            }
        }
        /// <summary>
        /// Appends references script
        /// </summary>
        /// <param name="builder">An data storing field</param>
        protected void AppendReferencesScript(StringBuilder builder)
        {

            // Same pattern as AppendPropertiesScript, but it selects ComponentReference entries,
            // producing the references argument of the creation call.
            Boolean first = true;
            if (this.Properties != null && this.Properties.Count > 0)
            {
                foreach (KeyValuePair<string, Expression> property in this.Properties)
                {
                    if (property.Value.Type != ExpressionType.ComponentReference)
                    {
                        continue;
                    }
                    if (first)
                    {
                        builder.Append('{');
                        first = false;
                    }
                    else
                    {
                        builder.Append(',');
                    }
                    builder.Append('\"');
                    builder.Append(JavaScriptQuoteString(property.Key));
                    builder.Append('\"');
                    builder.Append(':');
                    property.Value.AppendValue(this.Serializer, builder);
                }
            }

            if (first)
            {
                builder.Append("null");
            }
            else
            {
                builder.Append("}");
            }
        }
        #endregion Protected Methods

        #region Inner Classes

        /// <summary>
        /// An abstract class to allow to set the control properties using Element Reference or component referece
        /// </summary>
        public abstract class Expression
        {
            #region Constructor
            /// <summary>
            /// Expression Constructor
            /// </summary>
            protected Expression()
            {
            }
            #endregion
            /// <summary>
            /// Decides which section of the creation call, properties or references, an expression
            /// is written into.
            /// </summary>
            public abstract ExpressionType Type
            {
                get;
            }

            /// <summary>
            /// Writes the expression's JavaScript text straight into the builder being assembled.
            /// </summary>
            public abstract void AppendValue(JavaScriptSerializer serializer, StringBuilder builder);
        }

        /// <summary>
        /// To Create a reference element
        /// </summary>
        public sealed class ElementReference : Expression
        {
            #region field
            /// <summary>
            /// String data storing fields 
            /// </summary>
            private string elementID;

            /// <summary>
            /// String data storing fields 
            /// </summary>
            private string findElementString;
            #endregion field
            #region Constructor
            /// <summary>
            /// ElementReference Constructor
            /// </summary>
            /// <param name="elementID">Element Id as string</param>
            public ElementReference(string elementID, string findEleString)
            {
                this.elementID = elementID;
                // findEleString is a format string such as "$get(\"{0}\")" taken from the owning
                // descriptor.
                this.findElementString = findEleString;
            }
            #endregion Constructor
            /// <summary>
            /// Getting Type of the Expression - Script
            /// </summary>
            public override ExpressionType Type
            {
                get
                {
                    return ExpressionType.Script;
                }
            }
            /// <summary>
            /// Method to Append Value
            /// </summary>
            public override void AppendValue(JavaScriptSerializer serializer, StringBuilder builder)
            {
                // The id is escaped first, so "grid1" with the Ajax format yields $get("grid1").
                builder.AppendFormat(findElementString, JavaScriptQuoteString(elementID));
            }
        }

        /// <summary>
        /// To reference the Object
        /// </summary>
        public sealed class ObjectReference : Expression
        {
            #region field
            /// <summary>
            /// String data storing fields 
            /// </summary>
            private object value;
            /// <summary>
            /// String data storing fields 
            /// </summary>
            private bool serialize;
            #endregion
            #region Constructors
            /// <summary>
            /// Constructor for ObjectReference
            /// </summary>
            /// <param name="value">Property value as object</param>
            public ObjectReference(object value)
            {
                this.value = value;
                this.serialize = true;
            }

            /// <summary>
            /// Constructor for ObjectReference
            /// </summary>
            /// <param name="value">Property value as object</param>
            /// <param name="serialize">Indicate serialize the value or not.</param>
            public ObjectReference(object value, bool serialize)
            {
                this.value = value;
                this.serialize = serialize;
            }
            #endregion Constructors
            /// <summary>
            /// Getting Type of the Expression - Script
            /// </summary>
            public override ExpressionType Type
            {
                get
                {
                    return ExpressionType.Script;
                }
            }
            /// <summary>
            /// Method to append value
            /// </summary>
            public override void AppendValue(JavaScriptSerializer serializer, StringBuilder builder)
            {
                // Raising MaxJsonLength on the shared serializer lifts its length limit for this
                // value and for every later value serialized through it.
                serializer.MaxJsonLength = int.MaxValue;
                if (serialize)
                {
                    
                    // Serialize writes the JSON directly into the builder, so no intermediate
                    // string is created.
                    serializer.Serialize(value, builder);
                }
                else
                {
                    
                    // The value's ToString output is inserted unchanged, and a null value adds
                    // nothing.
                    builder.Append(value);
                }
            }
        }

        /// <summary>
        /// To reference the Script
        /// </summary>
        public sealed class ScriptExpression : Expression
        {
            #region Fields
            /// <summary>
            /// String data storing fields 
            /// </summary>
            private string script;
            #endregion fields
            #region Constructor
            /// <summary>
            /// Constructor for ScriptExpression with script
            /// </summary>
            /// <param name="script">Javascript function</param>
            public ScriptExpression(string script)
            {
                this.script = script;
            }
            #endregion constructor
            /// <summary>
            /// Get type of the Expression - Script
            /// </summary>
            public override ExpressionType Type
            {
                get
                {
                    return ExpressionType.Script;
                }
            }
            /// <summary>
            /// Method to Append Script
            /// </summary>
            public override void AppendValue(JavaScriptSerializer serializer, StringBuilder builder)
            {
                // The stored script is written exactly as given, with no escaping.
                builder.Append(script);
            }
        }
        #endregion Inner Classes
    }

     public class MvcAjaxScriptDescriptor : MvcScriptDescriptor
    {
        /// <summary>
        /// Constructor for Control's ScripDescriptor
        /// </summary>
        /// <param name="type">Control's type as string</param>
        /// <param name="controlId">Control's Id as string</param>
        public MvcAjaxScriptDescriptor(string type, string controlId) : base(type, controlId) { }

        /// <summary>
        /// Property to Get the Element String - $get
        /// </summary>
        public override string FindElementString
        {
            // Ajax element lookup template; {0} receives the escaped id.
            get { return "$get(\"{0}\")"; }
        }

        /// <summary>
        /// Method to Get the Script.
        /// </summary>
        /// <returns>Returns script string.</returns>
        public override string GetScript()
        {
            StringBuilder descriptorBuilder = new StringBuilder();
        
            if (ControlId != null)
            {
                // Any component already registered under this id is disposed before it is created
                // again, so a repeated init does not leave the earlier instance alive.
                descriptorBuilder.Append("var obj = $find('" + ControlId + "'); if(obj!=null){ obj.dispose(); obj = null; }");
            }

            // Type is written raw, so it must name the client constructor. With Type MyNs.Ctl, one
            // property p=1, no events and id c1, the output ends in $create(MyNs.Ctl, {"p":1},
            // null, null, $get("c1"));
            descriptorBuilder.Append("$create(");
            descriptorBuilder.Append(Type);
            descriptorBuilder.Append(", ");

            AppendPropertiesScript(descriptorBuilder);

            descriptorBuilder.Append(", ");

            AppendEventsScript(descriptorBuilder);

            descriptorBuilder.Append(", ");

            AppendReferencesScript(descriptorBuilder);

            // Without an id, the element argument is left out and the call ends after the
            // references argument.
            if (ControlId != null)
            {
                descriptorBuilder.Append(", ");

                descriptorBuilder.Append("$get(\"");
                descriptorBuilder.Append(JavaScriptQuoteString(ControlId));
                descriptorBuilder.Append("\")");
            }

            descriptorBuilder.Append(");");

            return descriptorBuilder.ToString();
        }


    }

    /// <summary>
    /// Will create the Control Script of Sf.
    /// </summary>
    public class SfScriptDescriptor : MvcScriptDescriptor
    {
        /// <summary>
        /// Constructor of client descriptor Sf for control initializing script
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="controlId">ControlID</param>
        public SfScriptDescriptor(string type, string controlId)
            : base(type, controlId)
        {
        }
        
        /// <summary>
        /// Getting string to find element reference.
        /// </summary>
        public override string FindElementString
        {
            // Plain DOM lookup template; {0} receives the escaped id.
            get { return "document.getElementById(\"{0}\")"; }
        }

        /// <summary>
        /// Method to preapare control initialize script.
        /// </summary>
        /// <returns>Returns control initializing script</returns>
        public override string GetScript()
        {
            StringBuilder descriptorBuilder = new StringBuilder();

            if (ControlId != null)
            {
                // Same disposal step as the Ajax descriptor, run before the component is created
                // again.
                descriptorBuilder.Append("var obj = $find('" + ControlId + "'); if(obj!=null){ obj.dispose(); obj = null; }");
            }

            // The argument order matches the Ajax form: type, properties, events, references, then
            // the optional element lookup.
            descriptorBuilder.Append("sf.Create(");
            descriptorBuilder.Append(Type);
            descriptorBuilder.Append(", ");

            AppendPropertiesScript(descriptorBuilder);

            descriptorBuilder.Append(", ");

            AppendEventsScript(descriptorBuilder);

            descriptorBuilder.Append(", ");

            AppendReferencesScript(descriptorBuilder);

            if (ControlId != null)
            {
                descriptorBuilder.Append(", ");

                descriptorBuilder.Append("document.getElementById(\"");
                descriptorBuilder.Append(JavaScriptQuoteString(ControlId));
                descriptorBuilder.Append("\")");
            }

            descriptorBuilder.Append(");");

            return descriptorBuilder.ToString();
        }
    }

    /// <summary>
    /// Script Descriptor class to prepare the Script for JQuery.
    /// </summary>
    public class MvcJQueryScriptDescriptor : MvcScriptDescriptor
    {
        /// <summary>
        /// Constructor of client descriptor JQuery for control initializing script
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="controlId">ControlID</param>
        public MvcJQueryScriptDescriptor(string type, string controlId) : base(type, controlId) { }

        /// <summary>
        /// Not Implemeted for JQuery Descriptor
        /// </summary>
        public override string FindElementString
        {
            // Returns null because this descriptor looks up its element through a jQuery selector
            // instead.
            get { return null; }
        }

        /// <summary>
        /// Prepare Control Initialize Script.
        /// </summary>
        /// <returns>Returns control initializing script.</returns>
        public override string GetScript()
        {
            StringBuilder descriptorBuilder = new StringBuilder();

            // Writes a jQuery plugin call on the element with this id, for example
            // $("#menu1").myPlugin({"width":200}); events and references are not included.
            descriptorBuilder.Append("$(\"#");
            descriptorBuilder.Append(ControlId);
            descriptorBuilder.AppendFormat("\").{0}(", Type);

            // With no properties the call has no arguments, as in $("#menu1").myPlugin();
            // properties that are all non-Script still write null.
            if (Properties.Count > 0)
                AppendPropertiesScript(descriptorBuilder);

            descriptorBuilder.Append(");");

            return descriptorBuilder.ToString();
        }
    }
    /// <summary>
    /// Attribute to Return the Control's Script.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ScriptControlPropertyAttribute : Attribute
    {

        /// <summary>
        /// ScriptControlPropertyAttribute Constructor
        /// </summary>
        public ScriptControlPropertyAttribute()
            : this(null)
        {
        }

        /// <summary>
        /// ScriptControlPropertyAttribute Constructor
        /// </summary>
        public ScriptControlPropertyAttribute(string propertyName)
        {
            // The parameterless constructor passes null, which leaves PropertyName unset.
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Property to mention the Property name of the Control.
        /// </summary> 
        private string propertyName;
        public string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                propertyName = value;
            }
        }
    }  
}
