using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Design;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Tools;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{
	/// <summary>
	/// This class is the designer class for the <see cref="Splitter"/> control
	/// </summary>
	internal class SplitterDesigner : SplitContainerControlsDesigner
	{
		#region Fields

        /// <summary>
        /// Starts true so a control loaded from existing markup never shows the hint; Initialize
        /// clears it only when the root designer is not loading, that is, when the control is newly
        /// dropped.
        /// </summary>
        private bool m_bIsInformationShown = true;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the host control
		/// </summary>
		public Splitter HostControl
		{
			get
			{
                return Component as Splitter;
			}
		}

		#endregion

		#region Methods

        /// <summary>
        /// Creates the auto format that represents the style with the given name.
        /// </summary>
        /// <param name="sName">The name for the style.</param>
        /// <returns>The auto format for the style.</returns>
        internal virtual SplitterDesignerAutoFormat CreateAutoFormat(string sName)
        {
            Splitter tsHost = Component as Splitter;
            return new SplitterDesignerAutoFormat(sName);
        }

        /// <summary>
        /// Gets AutoFormatCollection.
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                Splitter tsHost = Component as Splitter;

                // The collection is built once per designer instance and cached; later reads
                // return the same object even if the available format names change.
                if (m_dafcAutoFormats == null)
                {
                    m_dafcAutoFormats = new DesignerAutoFormatCollection();
                    // Each name returned here becomes one entry; an empty array leaves an empty,
                    // but non-null and still cached, collection.
                    string[] sFormats = Shared.Common.AutoFormatImpl.GetAutoFormats(tsHost);

                    foreach (string sName in sFormats)
                    {
                        SplitterDesignerAutoFormat frmt = this.CreateAutoFormat(sName);
                        m_dafcAutoFormats.Add(frmt);
                    }
                }
                return m_dafcAutoFormats;
            }
        }
        
        private DesignerAutoFormatCollection m_dafcAutoFormats = null;

        /// <summary>
        /// Gets Design time Html.
        /// </summary>
        /// <param name="regions">Designer regions collection</param>
        /// <returns>The Design time Html</returns>
        public override string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
            // At design time the control may have no Page yet, so the root designer's component is
            // borrowed as the page before any rendering that needs it.
            if (HostControl.Page == null)
                HostControl.Page = this.RootDesigner.Component as System.Web.UI.Page;
            
            //Get control Html
            string sHtml = string.Format(ControlDesignTimeHtmlFormat,
                ((IControlWithRootCssClass)HostControl).GetControlRootCssClass(),
                GetControlContainerDesignTimeHTML(regions) + GetDesignTypeCssStyle());

            //Return Html
            return sHtml;
        }

		/// <summary>
        /// Initializes the splitter designer
		/// </summary>
		/// <param name="component">The associating component.</param>
		public override void Initialize(IComponent component)
		{
            base.Initialize(component);

            // Ordering matters: base.Initialize must run first so RootDesigner is available before
            // its loading state is read.
            if (!RootDesigner.IsLoading)
                m_bIsInformationShown = false;
		}

        /// <summary>
        /// This is called when a splitter designer is added to the splitter control.
        /// </summary>
        public override void OnSetParent()
        {
            base.OnSetParent();

			//m_bIsInformationShown is used as a flag, 
			//so the "Information" messagebox is shown only once.
            if (!m_bIsInformationShown)
            {
                m_bIsInformationShown = true;
                //If no children, then show a messagebox to inform the user 
                //how to add child items
                if (HostControl.Items.Count == 0)
                {
                    string sMsg = @"Add one or more SplitPanes and optionally SplitterBars inbetween SplitPanes, directly in the aspx.";

                    MessageBox.Show(
                        sMsg,
                        "Information",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Returns the CSS style to be applied at design interface.
        /// </summary>
        /// <returns>The style element html with the CSS style.</returns>
        private string GetDesignTypeCssStyle()
        {
            Splitter tsControl = Component as Splitter;

            string sStyle = "";

            // Three cases: an auto format with a CSS link inlines that file, no auto format and no
            // custom CSS inlines the default sheet, and otherwise the style element stays empty.
            if (tsControl.UseAutoFormat())
            {
                string sFileName = tsControl.OwnAutoFormatImpl.GetAutoFormatCSSLink(tsControl.AutoFormat);

                if (!Utilities.IsStringEmpty(sFileName))
                {
                    Shared.Common.WebResourceManager wrmRender = tsControl.WebResourceManager;

                    //Apply AutoFormat Css in DesignInterface
                    sStyle = wrmRender.GetResourceBodyString(Shared.Common.EResourceFileType.Css, Shared.Common.EResourceScope.Private, sFileName);
                }
            }
            else if (Utilities.IsStringEmpty(tsControl.CustomCSS))
            {
                //Apply Default Css in DesignInterface
                Shared.Common.WebResourceManager wrmRender = new SplitterWebResourceManager(tsControl);
                sStyle = wrmRender.GetResourceBodyString(Shared.Common.EResourceFileType.Css, Shared.Common.EResourceScope.Private, "default.css");
            }

			// The CSS body is embedded in a style element inside the design-time HTML, so the
			// designer preview shows the styling without a link to an external file.
			HtmlStyleElement style = new HtmlStyleElement();
			style.InnerHtml = sStyle;

			string sHtml = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.GetControlHtml(style);

			return sHtml;
        }
		#endregion

        #region SplitterDesignerAutoFormat class

        internal class SplitterDesignerAutoFormat : DesignerAutoFormat
        {
            public SplitterDesignerAutoFormat(string name)
                : base(name)
            { }

            public override void Apply(System.Web.UI.Control cControl)
            {
                Splitter tsHost = cControl as Splitter;
                // Applying a format only stores its name on the control; the styling itself is
                // resolved from that name when rendering.
                tsHost.AutoFormat = Name;
            }
        }

        #endregion
	}
}
