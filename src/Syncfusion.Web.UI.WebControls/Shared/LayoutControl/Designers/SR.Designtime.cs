/*
 * Supplies design-time support for layout table cells and panels. A designer renders cells with
 * the default ControlDesigner HTML, gives typed access to the hosted cell and exposes its designer
 * tag internally. Two control builders keep whitespace between tags from becoming child controls.
 */
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers
{
    /// <summary>
    /// Layout Table cell design time class
    /// </summary>
    internal class LayoutTableCellDesigner : System.Web.UI.Design.ControlDesigner
    {
        #region base overriding
        public override string GetDesignTimeHtml()
        {
            return base.GetDesignTimeHtml();
        }
        #endregion

        #region Design Members
        LayoutTableCell HostControl
        {
            get
            {
                // The "as" cast yields null when the designed component is not a LayoutTableCell,
                // so callers must check for null.
                return this.Component as LayoutTableCell;
            }
        }

        #endregion

        #region Accessors
        internal System.Web.UI.Design.IControlDesignerTag InnerTag
        {
            get
            {
                // Exposes the protected Tag so other internal design-time code can read the cell's
                // markup tag.
                return this.Tag;
            }
        }
        #endregion

    }

    /// <summary>
    /// Control build class for layout table cell
    /// </summary>
    internal class LayoutTableCellControlBuilder : System.Web.UI.ControlBuilder
    {
        #region base overriding
        public override bool AllowWhitespaceLiterals()
        {
            // Returning false makes ASP.NET drop whitespace-only literals in the cell markup
            // instead of adding them as LiteralControl children.
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Control build class for Panel
    /// </summary>
    internal class LayoutPanelControlBuilder : System.Web.UI.ControlBuilder
    {
        #region base overriding
        public override bool AllowWhitespaceLiterals()
        {
            // Same rule for panels: indentation and line breaks between child tags create no
            // literal controls.
            return false;
        }
        #endregion
    }
}
