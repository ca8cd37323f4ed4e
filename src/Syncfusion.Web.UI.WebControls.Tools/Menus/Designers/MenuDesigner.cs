/*
 * Gives the menu control its design-time behaviour. A Build Menu verb opens MenuDesignerEditor on
 * the component, and the design-time HTML shows a placeholder message while the menu has no items.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using System.Web.UI.Design;
    using System.ComponentModel.Design;

    internal class MenuDesigner : ControlDesigner
    {
        private const string c_sEmptyDesignTimeHtmlMessage =
            "Right-click and select Build Menu for a quick start.";
        private const string c_sMenuItemText_BuildMenu = "Build Menu...";

        private DesignerVerbCollection m_dvcVerbs;

        public MenuDesigner()
        {
            DesignerVerb[] verbs =
            new DesignerVerb[]
            {
                new DesignerVerb(c_sMenuItemText_BuildMenu, new EventHandler(OnBuildMenu))
            };

            // The verb collection is built once per designer, so Verbs always returns the same
            // instance.
            m_dvcVerbs = new DesignerVerbCollection(verbs);
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                return m_dvcVerbs;
            }
        }

        /// <summary>
        /// Returns an empty string when the component is not a Menu. Otherwise it gives the normal
        /// rendering only when Items holds at least one entry.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            string sHtml = String.Empty;

            if (Component is Menu)
            {
                Menu Container = Component as Menu;

                if (Container.Items.Count > 0)
                {
                    sHtml = base.GetDesignTimeHtml();
                }
                else
                {
                    sHtml = GetEmptyDesignTimeHtml();
                }
            }

            return sHtml;
        }

        protected override string GetEmptyDesignTimeHtml()
        {
            return(CreatePlaceHolderDesignTimeHtml(c_sEmptyDesignTimeHtmlMessage));
        }

        private void OnBuildMenu(object sender, EventArgs e)
        {
            MenuDesignerEditor editor = new MenuDesignerEditor();
            // The editor works on a clone of the menu and attaches it back only when its dialog
            // closes with OK.
            editor.EditComponent(Component);
        }
    }
}
