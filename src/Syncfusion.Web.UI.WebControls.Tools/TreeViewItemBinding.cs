/*
 * Declares the tree view item's binding contracts: default values for expansion, value, checking,
 * expand mode, checkbox and selectability on top of the common ones, and data field names for
 * expanded, value and checked.
 */
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    internal interface ITreeViewItemDefaultBinding : ICommonItemDefaultBinding
    {
        bool Expanded { get; set; }
 
        string Value { get; set; }
 
        bool Checked { get; set; }
 
        TreeViewNodeExpandMode ExpandMode { get; set; }

        bool ShowCheckBox { get; set; }
    
        bool Selectable { get; set; }

    }
    internal interface ITreeViewItemDataBinding : ICommonItemDataBinding
    {
        string ExpandedField { get; set; }

        string ValueField { get; set; }

        string CheckedField { get; set; }
    }
}
