/*
 * Copies group-bar-specific values from one bound data object onto its GroupBarItem, after the
 * base class has applied the common binding. Each value is read from a field named by the binding.
 * When that field yields an empty string, the binding's fixed value is used instead.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Tools.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	internal class GroupBarDataBindingImpl : CommonDataBindingImpl
	{
		#region Constructors and Destructors

		public GroupBarDataBindingImpl(HierarchyControl hcHost) : base(hcHost)
		{
		}

		#endregion

		#region Public Members

		 public override void SetupItemBindingData(HostedNode hnNode, CommonItemBinding cibBinding, Object oEnumerableItem) {
			base.SetupItemBindingData(hnNode, cibBinding, oEnumerableItem);

			// Only a GroupBarItemBinding adds these extra values; any other binding gets just the
			// base setup.
			var gibBinding = cibBinding as GroupBarItemBinding;

			if (gibBinding != null) {
				var gbiItem = hnNode as GroupBarItem;

				// The descriptors are fetched once and reused for every field lookup below.
				var pdcProps = TypeDescriptor.GetProperties(oEnumerableItem);

				// ExpandImageUrlField
				string strName = gibBinding.ExpandImageUrlField;
				var strValue = GetFieldPropertyValue(strName, pdcProps, oEnumerableItem);
				gbiItem.ExpandImageURL = Utilities.IsStringEmpty(strValue) ? gibBinding.ExpandImageUrl : strValue;

				// CollapseImageUrlField
				strName = gibBinding.CollapseImageUrlField;
				strValue = GetFieldPropertyValue(strName, pdcProps, oEnumerableItem);
				gbiItem.CollapseImageURL = Utilities.IsStringEmpty(strValue) ? gibBinding.CollapseImageUrl : strValue;

				// KeyboardShortcutField
				strName = gibBinding.KeyboardShortcutField;
				strValue = GetFieldPropertyValue(strName, pdcProps, oEnumerableItem);
				// An empty shortcut value leaves the item's current KeyboardShortcut untouched
				// rather than falling back to a binding default.
				if (!Utilities.IsStringEmpty(strValue)) {
					gbiItem.KeyboardShortcut = strValue;
				}

				// TextPosition
				gbiItem.TextPosition = gibBinding.TextPosition;

				// ExpandedField
				strName = gibBinding.ExpandedField;
				strValue = GetFieldPropertyValue(strName, pdcProps, oEnumerableItem);
				// An empty field gives the binding's Expanded setting; any other text is turned
				// into a boolean by IsBooleanValueTrue.
				gbiItem.Expanded = Utilities.IsStringEmpty(strValue) ? gibBinding.Expanded : Utilities.IsBooleanValueTrue(strValue);
			}
		}

		#endregion
	}
}
