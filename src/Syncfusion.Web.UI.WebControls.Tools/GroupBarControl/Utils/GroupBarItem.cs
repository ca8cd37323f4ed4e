/*
 * Holds a group bar item's expanded flag, two image paths and two look IDs (default and disabled).
 * Image URLs are made against the image root of the parent node when it is an IPanelRenderingData.
 * A combined look is built on first use: it clones the host's default look for the state (or a
 * freshly reset look) and merges the item's own look, found by ID in the host's look collection,
 * over it. The result is cached per state until a look ID changes. Serialization handles the base
 * fields first and then this type's fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// An item of the Groupbar (the group bar built on the menu): a top-level item is a group
	/// whose sub items show when it is expanded. Besides the menu item's settings it keeps
	/// whether it starts expanded, its image paths and the IDs of its own looks, which are
	/// merged over the group bar's default looks (GroupBarItemLookCollection).
	/// </summary>
	[ToolboxItem(false)]
	[Serializable]
	public class GroupBarItem : PanelItemBase, IStandardPanelItemSetup, IMenuItemSetup, IGroupItemRenderingData, IMenuItemRenderingData
	{
		/// <summary>
		/// Backs both Expanded and IsExpanded; a group's item panel reads it to decide whether it
		/// shows.
		/// </summary>
		private bool m_bExpanded;
		private string m_sImagePath;
		private string m_sImageHoverPath;
		// Slot 0 holds the look ID of the default state, slot 1 that of the disabled state.
		private string[] m_asLookID;
		/// <summary>
		/// Combined looks keyed by the int value of the state. It is not serialized, so after
		/// deserialization it is null and is rebuilt on first use.
		/// </summary>
		[NonSerialized]
		private Hashtable m_htCombinedLooks;

		/// <summary>
		/// With no host, no look collection is found, and the combined looks fall back to reset
		/// defaults.
		/// </summary>
		public GroupBarItem() : this(null)
		{
		}

		internal GroupBarItem(IItemHost iHost) : base(iHost)
		{
		}

		/// <summary>
		/// Reads the base fields first, then this type's fields, matching the order used by
		/// GetObjectData.
		/// </summary>
		protected GroupBarItem(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(GroupBarItem), info, context);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			SerializeHelper.SerializeFieldsForType(this, typeof(GroupBarItem), info, context);
		}

		#region Expanded

		/// <summary>
		/// Whether the group shows its sub items when the page opens.
		/// </summary>
		[Bindable(true), DefaultValue(false)]
		[Description("Whether the group item shows its sub items when the page opens.")]
		public bool Expanded
		{
			get { return m_bExpanded; }
			set { m_bExpanded = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsExpanded
		{
			// Same field as Expanded, but read-only and hidden from the designer.
			get { return m_bExpanded; }
		}

		/// <summary>
		/// The client script run when the item is selected.
		/// </summary>
		public string GetClientSide()
		{
			string sScript = GetClientOnItemSelect();
			// A null script becomes an empty string, so callers always get a string.
			return (null == sScript) ? string.Empty : sScript;
		}

		#endregion

		#region Images

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasImage
		{
			// True when either path is set; a hover path alone counts as an image.
			get { return !Utilities.IsStringEmpty(m_sImagePath) || !Utilities.IsStringEmpty(m_sImageHoverPath); }
		}

		public void SetImagePath(string sValue)
		{
			m_sImagePath = sValue;
		}

		public string GetImagePath()
		{
			return m_sImagePath;
		}

		public void SetImageHoverPath(string sValue)
		{
			m_sImageHoverPath = sValue;
		}

		public string GetImageHoverPath()
		{
			return m_sImageHoverPath;
		}

		[Bindable(true), DefaultValue(null)]
		[Description("Image of the item. A relative path is taken from the image root of the panel holding the item.")]
		public string ImagePath
		{
			get { return GetImagePath(); }
			set { SetImagePath(value); }
		}

		[Bindable(true), DefaultValue(null)]
		[Description("Image of the item under the mouse.")]
		public string ImageHoverPath
		{
			get { return GetImageHoverPath(); }
			set { SetImageHoverPath(value); }
		}

		/// <summary>
		/// The URL of the image; empty when the item has none.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ImageFullPath
		{
			get { return GetImageFullPath(m_sImagePath); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ImageHoverFullPath
		{
			get { return GetImageFullPath(m_sImageHoverPath); }
		}

		private string GetImageFullPath(string sRelPath)
		{
			// An empty path gives an empty URL and skips the parent lookup.
			if (Utilities.IsStringEmpty(sRelPath))
			{
				return string.Empty;
			}
			IPanelRenderingData iPanel = ParentNode as IPanelRenderingData;
			// A parent that is not an IPanelRenderingData (or no parent) gives an empty root, so
			// the path is used without a prefix.
			string sRoot = (null == iPanel) ? string.Empty : iPanel.GetImagePathRoot();
			return Utilities.MakeImageURL(sRoot, sRelPath);
		}

		#endregion

		#region Looks

		public void SetLook(string sValue)
		{
			SetLookID(EDefaultLookItemState.Default, sValue);
		}

		public string GetLook()
		{
			return GetLookID(EDefaultLookItemState.Default);
		}

		public void SetLookDisabled(string sValue)
		{
			SetLookID(EDefaultLookItemState.Disabled, sValue);
		}

		public string GetLookDisabled()
		{
			return GetLookID(EDefaultLookItemState.Disabled);
		}

		[Bindable(true), DefaultValue("")]
		[Description("ID of the look of the item (from the group bar's ItemLooks).")]
		public string Look
		{
			get { return GetLook(); }
			set { SetLook(value); }
		}

		[Bindable(true), DefaultValue("")]
		[Description("ID of the look of the item when it is disabled.")]
		public string LookDisabled
		{
			get { return GetLookDisabled(); }
			set { SetLookDisabled(value); }
		}

		/// <summary>
		/// The group bar's default look with the item's own look merged over it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GroupBarControl.Styles.GroupBarItemLook CombinedLook
		{
			get { return GetCombinedLook(EDefaultLookItemState.Default); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GroupBarControl.Styles.GroupBarItemLook CombinedLookDisabled
		{
			get { return GetCombinedLook(EDefaultLookItemState.Disabled); }
		}

		private void SetLookID(EDefaultLookItemState eState, string sID)
		{
			// The array is created on the first set, with one slot per state, indexed by the enum
			// value.
			if (null == m_asLookID)
			{
				m_asLookID = new string[2];
			}
			m_asLookID[(int)eState] = sID;
			// Clears the cache for both states, so the next CombinedLook or CombinedLookDisabled
			// rebuilds from the new ID.
			m_htCombinedLooks = null;
		}

		private string GetLookID(EDefaultLookItemState eState)
		{
			// An unset slot or an unset array reads as an empty string.
			string sID = (null == m_asLookID) ? null : m_asLookID[(int)eState];
			return (null == sID) ? string.Empty : sID;
		}

		private GroupBarControl.Styles.GroupBarItemLook GetCombinedLook(EDefaultLookItemState eState)
		{
			if (null == m_htCombinedLooks)
			{
				m_htCombinedLooks = new Hashtable();
			}
			GroupBarControl.Styles.GroupBarItemLook ilCombined = (GroupBarControl.Styles.GroupBarItemLook)m_htCombinedLooks[(int)eState];
			if (null == ilCombined)
			{
				// The looks come from the host's IItemLookCollection service; with no host or no
				// service, only the fallback default is used.
				IItemLookCollection iLooks = (null == Host) ? null : Host.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
				IItemLook iDefault = null;
				if (null != iLooks)
				{
					iDefault = (EDefaultLookItemState.Default == eState) ? iLooks.DefaultItemLook : iLooks.DefaultItemLookDisabled;
				}
				GroupBarControl.Styles.GroupBarItemLook ilDefault = iDefault as GroupBarControl.Styles.GroupBarItemLook;
				// Without a default look of this type, a new look is reset for the state and used
				// instead.
				if (null == ilDefault)
				{
					ilDefault = new GroupBarControl.Styles.GroupBarItemLook();
					ilDefault.Reset(eState);
				}
				// Merges into a clone, so the shared default look is left unchanged.
				ilCombined = (GroupBarControl.Styles.GroupBarItemLook)ilDefault.Clone();
				string sOwn = GetLookID(eState);
				// The own look is merged only when its ID is set and found; an unknown ID leaves a
				// plain copy of the default.
				if (!Utilities.IsStringEmpty(sOwn) && null != iLooks)
				{
					GroupBarControl.Styles.GroupBarItemLook ilOwn = iLooks.Find(sOwn) as GroupBarControl.Styles.GroupBarItemLook;
					if (null != ilOwn)
					{
						ilCombined.MergeIn(ilOwn);
					}
				}
				// Cached until SetLookID clears it, so later edits to the looks in the collection
				// are not seen until then.
				m_htCombinedLooks[(int)eState] = ilCombined;
			}
			return ilCombined;
		}

		#endregion

		/// <summary>
		/// The parent item when this is a sub item; null for a group.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GroupBarItem ParentItem
		{
			// Null when the base parent is not a GroupBarItem, as for a top-level group.
			get { return base.ParentItem as GroupBarItem; }
		}

		/// <summary>
		/// The look IDs and the look cache are not copied, so the copy keeps its own looks.
		/// </summary>
		protected internal override void CopyShallow(MenuNode mnSrc)
		{
			base.CopyShallow(mnSrc);
			GroupBarItem src = mnSrc as GroupBarItem;
			if (null != src)
			{
				m_bExpanded = src.m_bExpanded;
				m_sImagePath = src.m_sImagePath;
				m_sImageHoverPath = src.m_sImageHoverPath;
			}
		}
	}
}
