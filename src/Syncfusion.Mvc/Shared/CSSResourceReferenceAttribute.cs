/*
 * Class-level attribute that names a CSS resource a control depends on. AllowMultiple lets one
 * class carry several, and IResourceAttribute exposes the name through ResourceName in the same
 * way as the script counterpart.
 */
namespace Syncfusion.Mvc.Shared
{
    using System;

    /// <summary>
    /// Attribute to Refernece CSS.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CSSResourceReferenceAttribute : Attribute, IResourceAttribute
    {
        #region CSS ResourceReferenceAttribute Properties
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
        /// CSSResourceReferenceAttribute Constructor
        /// </summary>
        public CSSResourceReferenceAttribute(string resourceName)
        {
            // The name is stored as given, and null or empty is not rejected.
            this.ResourceName = resourceName;
        }
    }
}
