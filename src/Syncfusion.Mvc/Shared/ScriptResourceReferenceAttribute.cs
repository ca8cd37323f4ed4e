/*
 * Class-level attribute that names a script resource a control depends on. AllowMultiple lets one
 * class list several, and ResourceName is exposed through IResourceAttribute in the same way as
 * the CSS counterpart.
 */
namespace Syncfusion.Mvc.Shared
{
    using System;

    /// <summary>
    /// Attribute to Refernece Scripts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ScriptResourceReferenceAttribute : Attribute, IResourceAttribute
    {
        #region Script ResourceReferenceAttribute Properties
        /// <summary>
        /// Gets or sets ResourceName property to indicate the Resource Name.
        /// </summary>
        private string resourceName;
        public string ResourceName
        {
            get
            {
                return resourceName;
            }
            set
            {
                resourceName = value;
            }
        }
        #endregion

        /// <summary>
        /// ScriptResourceReferenceAttribute constructor
        /// </summary>
        public ScriptResourceReferenceAttribute(string resourceName)
        {
            // The name is stored as given, and null or empty is not rejected.
            this.ResourceName = resourceName;
        }
    }
}
