
namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Provides access to the localized resources of the tools assembly.
    /// </summary>
    public class ToolsLocalizationResourceAccessor : LocalizationResourceAccessor
    {

        #region Constructor
		/// <summary>
        /// Constructor
        /// </summary>
        public ToolsLocalizationResourceAccessor()
        {
        }

        #endregion

        /// <summary>
        /// Access using a singleton.
        /// </summary>
        public static ToolsLocalizationResourceAccessor Instance = new ToolsLocalizationResourceAccessor();

        #region Overrides

        /// <summary>
        /// Returns the assembly that contains the control. 
        /// </summary>
        /// <returns>Control assembly</returns>
        protected override System.Reflection.Assembly GetControlAssembly()
        {
            // GetType returns the runtime type, so a subclass in another assembly would resolve
            // resources from its own assembly instead of this one.
            return this.GetType().Assembly;
        }

        /// <summary>
        /// Returns the default namespace of the assembly. 
        /// </summary>
        /// <returns>Assembly default namespace</returns>
        protected override string GetControlAssemblyDefaultNamespace()
        {
            // The base class combines this namespace with resource names, so it must match the
            // namespace the resource files were embedded under.
            return "Syncfusion.Windows.Forms.Tools";
        }
        #endregion  //Overrides
    }
}
