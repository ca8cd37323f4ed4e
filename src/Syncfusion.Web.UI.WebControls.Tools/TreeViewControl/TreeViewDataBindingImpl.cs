/*
 * Fills tree-specific node properties during data binding, after the base class has done the
 * common binding work. For a TreeViewItemBinding, it reads the Expanded, Value and Checked fields
 * that the binding names from each bound item. When a field gives no value, as judged by
 * Utilities.IsStringEmpty, it falls back to the binding's fixed value. ExpandMode, ShowCheckBox
 * and Selectable are copied straight from the binding.
 */
using System.ComponentModel;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	internal class TreeViewDataBindingImpl : CommonDataBindingImpl
	{
		public TreeViewDataBindingImpl(HierarchyControl hcHost) :
			base(hcHost)
		{
		}

		public override void SetupItemBindingData(HostedNode hnNode, CommonItemBinding cibBinding, object oEnumerableItem)
		{
			base.SetupItemBindingData(hnNode, cibBinding, oEnumerableItem);

			// Bindings of any other type get only the base handling.
			TreeViewItemBinding tvibBinding = cibBinding as TreeViewItemBinding;

			if (tvibBinding != null)
			{
				TreeViewNode tvnNode = hnNode as TreeViewNode;

				// The item's property descriptors are fetched once and reused for all three field
				// lookups.
				PropertyDescriptorCollection propDescCollection = TypeDescriptor.GetProperties(oEnumerableItem);

				string sExpandedField = tvibBinding.ExpandedField;
				string sExpanded = GetFieldPropertyValue(sExpandedField, propDescCollection, oEnumerableItem);
				// Example: if the expanded field yields nothing, the node takes
				// tvibBinding.Expanded; otherwise Utilities.IsBooleanValueTrue converts the text.
				tvnNode.Expanded = Utilities.IsStringEmpty(sExpanded) ? tvibBinding.Expanded : Utilities.IsBooleanValueTrue(sExpanded);

				string sValueField = tvibBinding.ValueField;
				string sValue = GetFieldPropertyValue(sValueField, propDescCollection, oEnumerableItem);
				tvnNode.Value = Utilities.IsStringEmpty(sValue) ? tvibBinding.Value : sValue;

				string sCheckedField = tvibBinding.CheckedField;
				string sChecked = GetFieldPropertyValue(sCheckedField, propDescCollection, oEnumerableItem);
				tvnNode.Checked = Utilities.IsStringEmpty(sChecked) ? tvibBinding.Checked : Utilities.IsBooleanValueTrue(sChecked);

				// These three have no per-item field, so every node bound through this binding
				// gets the same values.
				tvnNode.ExpandMode = tvibBinding.ExpandMode;
				tvnNode.ShowCheckBox = tvibBinding.ShowCheckBox;
				tvnNode.Selectable = tvibBinding.Selectable;
			}
		}

	}
}
