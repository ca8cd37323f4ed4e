#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Provides base auto format design class for the GroupBar control.
	/// </summary>
	internal class GroupBarAutoFormatSettingBase : CommonAutoFormatSettingBase 
	{
		/// <summary>
		/// Cached looks for top-level items, built once on first request and reused for every later
		/// root item. The cache does not look at IsRTL again, so a direction change after the first
		/// build keeps the old class names.
		/// </summary>
		private GroupBarItemLookBase m_gbilRootItemLookDefault;
		private GroupBarItemLookBase m_gbilRootItemLookDisabled;

		public GroupBarAutoFormatSettingBase(IAutoFormat iHost)
			:base(iHost)
		{
		}

		public GroupBar GroupBar
		{
			get
			{
				return AutoFormatControl as GroupBar;
			}
		}

		#region Auto Format Look Properties

		/// <summary>
		/// Access the CSS class name for the root element of the control.
		/// </summary>
		/// <remarks>
		/// To be easy in maintaining css style for the controls these are done through CSS
		/// classes for the fundamental attribute elements, then using these elements in
		/// defining css class for the main table of the control.
		/// </remarks>
		public override string ControlRootCssClass
		{
			get
			{
				return "groupBarRootCSSClass";
			}
		}

		/// <summary>
		/// Access string CSS class for the root panel
		/// </summary>
		public virtual string ControlRootPanelCSSClass
		{
			get
			{
				return "ControlRootPanelCSSClass";
			}
		}

		/// <summary>
		/// Access the default top item spacing value
		/// </summary>
		/// <remarks>Access the default top item spacing value</remarks>
		public virtual int DefaultTopItemSpacing
		{
			get
			{
				return GroupBar.DefaultTopItemSpacing;
			}
		}

		/// <summary>
		/// Access the default width of the groupbar control
		/// </summary>
		public virtual Unit Width
		{
			get
			{
				return GroupBar.Width;
			}
		}

		/// <summary>
		/// Access string CSS class for the sub panels
		/// </summary>
		public virtual string ControlSubPanelCSSClass
		{
			get
			{
				return "ControlSubPanelCSSClass";
			}
		}

		

		#endregion
	
		#region Utilities

		/// <summary>
		/// Top-level items (ParentItem == null) get a cloned base look with the top-item CSS
		/// classes, but only when NeedToCreateRootLook is true. Child items always get the plain
		/// base look, which the caller receives uncloned.
		/// </summary>
		internal virtual GroupBarItemLookBase GetAutoFormatItemLook(GroupBarItem gbItem, bool 
			bDisabled)
		{
			IFactory ifFactory = gbItem.Host as IFactory;
			GroupBarItemLookBase gbilAutoFormatLook = null;

			if (gbItem.ParentItem == null && NeedToCreateRootLook())
			{
				if (bDisabled)
				{
					if (m_gbilRootItemLookDisabled == null)
					{
						// The clone keeps the shared base look unchanged. Writing the class names
						// straight into it would restyle child items as well.
						IItemLook iItemLook = base.GetAutoFormatItemLook(true, ifFactory);
						m_gbilRootItemLookDisabled = iItemLook.Clone() as GroupBarItemLookBase;
						if (GroupBar.IsRTL)
						{
							// A disabled top item uses the same class for default and hover, so
							// hovering over it changes nothing.
							m_gbilRootItemLookDisabled.StateDataDefault.ItemCSSClass="groupBarTopItemDisabled_rtl";
							m_gbilRootItemLookDisabled.StateDataHover.ItemCSSClass="groupBarTopItemDisabled_rtl";
						}
						else
						{
							m_gbilRootItemLookDisabled.StateDataDefault.ItemCSSClass="groupBarTopItemDisabled";
							m_gbilRootItemLookDisabled.StateDataHover.ItemCSSClass="groupBarTopItemDisabled";
						}
					}

					gbilAutoFormatLook = m_gbilRootItemLookDisabled;
				}
				else
				{
					if (m_gbilRootItemLookDefault == null)
					{
						IItemLook iItemLook = base.GetAutoFormatItemLook(false, ifFactory);
						m_gbilRootItemLookDefault = iItemLook.Clone() as GroupBarItemLookBase;
						if (GroupBar.IsRTL)
						{
							m_gbilRootItemLookDefault.StateDataDefault.ItemCSSClass="groupBarTopItemDef_rtl";
							m_gbilRootItemLookDefault.StateDataHover.ItemCSSClass="groupBarTopItemHover_rtl";
							m_gbilRootItemLookDefault.StateDataExpanded.ItemCSSClass="groupBarTopItemExp_rtl";
							m_gbilRootItemLookDefault.StateDataPushed.ItemCSSClass="groupBarTopItemPushed_rtl";
						}
						else
						{
							m_gbilRootItemLookDefault.StateDataDefault.ItemCSSClass="groupBarTopItemDef";
							m_gbilRootItemLookDefault.StateDataHover.ItemCSSClass="groupBarTopItemHover";
							m_gbilRootItemLookDefault.StateDataExpanded.ItemCSSClass="groupBarTopItemExp";
							m_gbilRootItemLookDefault.StateDataPushed.ItemCSSClass="groupBarTopItemPushed";
						}
					}

					gbilAutoFormatLook = m_gbilRootItemLookDefault;
				}
			}
			else
				gbilAutoFormatLook = base.GetAutoFormatItemLook(bDisabled, ifFactory) as GroupBarItemLookBase;

			return gbilAutoFormatLook;
		
		}
		/// <summary>
		/// Returns whether top-level items need their own look. The Default theme turns this off so
		/// its root items use the base look.
		/// </summary>
		internal virtual bool NeedToCreateRootLook()
 		{
			return true;
 		}

		#endregion
 	}
}
