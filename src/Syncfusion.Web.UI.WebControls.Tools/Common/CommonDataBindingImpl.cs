using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Makes the items of a hierarchy control from its data source. Hierarchical data (XML, a
	/// site map) gives an item per data item, with the items of its children under it; flat data
	/// (rows, objects) gives an item per data item, put under the item whose ID its ParentIDField
	/// names, or at the top. Each item takes its settings from the binding that applies to its
	/// data item (SetupItemBindingData; the controls' implementations add their own settings).
	/// </summary>
	internal class CommonDataBindingImpl
	{
		private HierarchyControl m_hcHost;

		public CommonDataBindingImpl(HierarchyControl hcHost)
		{
			m_hcHost = hcHost;
		}

		protected HierarchyControl Host
		{
			get { return m_hcHost; }
		}

		/// <summary>
		/// Puts the items made from ieData in place of the host's items.
		/// </summary>
		public void BindItems(IEnumerable ieData, CommonItemBindingCollection cibcBindings)
		{
			IList ilRoot = m_hcHost.RootNodes;
			ilRoot.Clear();
			if (null == ieData)
			{
				return;
			}
			IHierarchicalEnumerable iheData = ieData as IHierarchicalEnumerable;
			if (null != iheData)
			{
				BindHierarchical(iheData, ilRoot, cibcBindings);
			}
			else
			{
				BindFlat(ieData, ilRoot, cibcBindings);
			}
		}

		private void BindHierarchical(IHierarchicalEnumerable iheData, IList ilTarget, CommonItemBindingCollection cibcBindings)
		{
			foreach (object oItem in iheData)
			{
				IHierarchyData ihdData = iheData.GetHierarchyData(oItem);
				HostedNode hnNode = CreateNode(null == ihdData ? null : ihdData.Type, ihdData ?? oItem, cibcBindings);
				ilTarget.Add(hnNode);
				if (null != ihdData && ihdData.HasChildren)
				{
					ICommonItemWithSubItems iParent = hnNode as ICommonItemWithSubItems;
					IHierarchicalEnumerable iheChildren = ihdData.GetChildren();
					if (null != iParent && null != iheChildren)
					{
						BindHierarchical(iheChildren, iParent.Items, cibcBindings);
					}
				}
			}
		}

		private void BindFlat(IEnumerable ieData, IList ilRoot, CommonItemBindingCollection cibcBindings)
		{
			ArrayList alNodes = new ArrayList();
			ArrayList alParentIDs = new ArrayList();
			Hashtable htByID = new Hashtable();
			foreach (object oItem in ieData)
			{
				HostedNode hnNode = CreateNode(string.Empty, oItem, cibcBindings);
				CommonItemBinding cibBinding = FindBinding(cibcBindings, string.Empty);
				string sParentID = (null == cibBinding) ? string.Empty
					: GetFieldPropertyValue(cibBinding.ParentIDField, TypeDescriptor.GetProperties(oItem), oItem);
				alNodes.Add(hnNode);
				alParentIDs.Add(sParentID);
				if (!Utilities.IsStringEmpty(hnNode.ID) && !htByID.ContainsKey(hnNode.ID))
				{
					htByID[hnNode.ID] = hnNode;
				}
			}
			for (int i = 0; i < alNodes.Count; i++)
			{
				string sParentID = (string)alParentIDs[i];
				ICommonItemWithSubItems iParent = Utilities.IsStringEmpty(sParentID) ? null : htByID[sParentID] as ICommonItemWithSubItems;
				if (null != iParent && iParent != alNodes[i])
				{
					iParent.Items.Add(alNodes[i]);
				}
				else
				{
					ilRoot.Add(alNodes[i]);
				}
			}
		}

		private HostedNode CreateNode(string sDataMember, object oDataItem, CommonItemBindingCollection cibcBindings)
		{
			HostedNode hnNode = (HostedNode)((IFactory)m_hcHost.Core).CreateItem();
			CommonItemBinding cibBinding = FindBinding(cibcBindings, sDataMember);
			if (null != cibBinding)
			{
				SetupItemBindingData(hnNode, cibBinding, oDataItem);
			}
			else
			{
				ICommonItem iItem = hnNode as ICommonItem;
				if (null != iItem)
				{
					iItem.Text = oDataItem.ToString();
				}
			}
			return hnNode;
		}

		private static CommonItemBinding FindBinding(CommonItemBindingCollection cibcBindings, string sDataMember)
		{
			return (null == cibcBindings) ? null : cibcBindings.Find(sDataMember);
		}

		/// <summary>
		/// Gives the item the settings of the binding: each from its field of the data item when
		/// the binding names one and the data item has it, else the binding's value.
		/// </summary>
		public virtual void SetupItemBindingData(HostedNode hnNode, CommonItemBinding cibBinding, object oEnumerableItem)
		{
			ICommonItem iItem = hnNode as ICommonItem;
			if (null == iItem)
			{
				return;
			}
			PropertyDescriptorCollection pdcProps = TypeDescriptor.GetProperties(oEnumerableItem);
			string sID = GetFieldPropertyValue(cibBinding.IDField, pdcProps, oEnumerableItem);
			if (!Utilities.IsStringEmpty(sID))
			{
				iItem.ID = sID;
			}
			iItem.Text = GetValue(cibBinding.TextField, cibBinding.Text, pdcProps, oEnumerableItem);
			iItem.NavigateUrl = GetValue(cibBinding.NavigateUrlField, cibBinding.NavigateUrl, pdcProps, oEnumerableItem);
			iItem.ToolTip = GetValue(cibBinding.ToolTipField, cibBinding.ToolTip, pdcProps, oEnumerableItem);
			iItem.ImagePath = GetValue(cibBinding.ImagePathField, cibBinding.ImagePath, pdcProps, oEnumerableItem);
			iItem.ImageHoverPath = GetValue(cibBinding.ImageHoverPathField, cibBinding.ImageHoverPath, pdcProps, oEnumerableItem);
			iItem.TemplateID = GetValue(cibBinding.TemplateIDField, cibBinding.TemplateID, pdcProps, oEnumerableItem);
			iItem.Look = GetValue(cibBinding.LookField, cibBinding.Look, pdcProps, oEnumerableItem);
			iItem.LookDisabled = GetValue(cibBinding.LookDisabledField, cibBinding.LookDisabled, pdcProps, oEnumerableItem);
			string sDisabled = GetFieldPropertyValue(cibBinding.DisabledField, pdcProps, oEnumerableItem);
			iItem.Disabled = Utilities.IsStringEmpty(sDisabled) ? cibBinding.Disabled : Syncfusion.Web.UI.WebControls.Tools.Utilities.IsBooleanValueTrue(sDisabled);
		}

		private string GetValue(string sField, string sDefault, PropertyDescriptorCollection pdcProps, object oItem)
		{
			string sValue = GetFieldPropertyValue(sField, pdcProps, oItem);
			return Utilities.IsStringEmpty(sValue) ? sDefault : sValue;
		}

		/// <summary>
		/// The value of the data item's field sFieldName as a string; empty when no field is named
		/// or the data item has no such field.
		/// </summary>
		public string GetFieldPropertyValue(string sFieldName, PropertyDescriptorCollection pdcProps, object oItem)
		{
			string sValue = string.Empty;
			if (!Utilities.IsStringEmpty(sFieldName))
			{
				PropertyDescriptor pdField = pdcProps.Find(sFieldName, true);
				object oValue = (null == pdField) ? null : pdField.GetValue(oItem);
				if (null != oValue && DBNull.Value != oValue)
				{
					sValue = oValue.ToString();
				}
			}
			return sValue;
		}
	}
}
