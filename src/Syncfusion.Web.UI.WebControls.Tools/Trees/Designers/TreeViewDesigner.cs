/*
 * Gives the tree control its design-time behaviour: one context verb that opens the tree-building
 * editor, and design-surface HTML. When the tree has no items, or rendering throws, a placeholder
 * prompt is shown instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Designers
{
    /// <summary>
    /// Summary description for TreeViewDesigner
    /// </summary>
    [Documentation .DocumentationExcludeAttribute()]
    public class TreeViewDesigner : System.Web.UI.Design.ControlDesigner
    {
        public TreeViewDesigner()
        {
        }

        #region Verb and Verb Handler

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The verb collection is built on first access and cached in _verbs, so later
                // reads return the same instance and the same handler.
                if (_verbs == null)
                {
                    DesignerVerb[] verbs = new DesignerVerb[1];
                    verbs[0] = new DesignerVerb("Build TreeView...", new EventHandler(OnBuildTreeView));
                    _verbs = new DesignerVerbCollection(verbs);
                }
                return _verbs;
            }
        }

        DesignerVerbCollection _verbs;

        private void OnBuildTreeView(object sender, EventArgs e)
        {
            TreeViewEditor tvEditor = new TreeViewEditor();
            // EditComponent comes from the base editor class, and TreeViewEditor supplies the
            // dialog and transaction name through its overrides.
            tvEditor.EditComponent(this.Component);
        }

        #endregion

        public override string GetDesignTimeHtml()
        {
            try
            {
                string designTimeHtml = String.Empty;
                // A component that is not a TreeView yields the empty string; a tree with zero
                // items gets the placeholder instead of the base rendering.
                if (this.Component is TreeView)
                {
                    TreeView tree = new TreeView();
                    tree = this.Component as TreeView;
                    if (tree.Items.Count > 0)
                    {
                        designTimeHtml = base.GetDesignTimeHtml();
                    }
                    else
                    {
                        designTimeHtml = this.GetEmptyDesignTimeHtml();
                    }
                }
                return designTimeHtml;
            }
            catch (Exception ex)
            {
                // Any exception thrown while rendering is turned into a fixed error placeholder,
                // and the exception's details are not shown.
                return this.GetErrorDesignTimeHtml(ex);
            }
        }

        protected override string GetEmptyDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml("Right-click and select Build Tree for a quick start");
        }

        protected override string GetErrorDesignTimeHtml(Exception e)
        {
            return CreatePlaceHolderDesignTimeHtml("There was an error rendering the Tree control");
        }
    }
}
