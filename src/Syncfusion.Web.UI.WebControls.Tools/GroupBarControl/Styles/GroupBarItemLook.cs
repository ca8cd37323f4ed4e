using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles
{
	/// <summary>
	/// The look of a Groupbar item (the group bar built on the menu): the style classes of the
	/// item in its normal, hover and expanded states and of its text cell and images, the image
	/// URLs, image sizes and text paddings. Sizes and paddings are kept as strings, the empty
	/// string meaning "not set", so MergeIn takes from a source only what the source sets; the
	/// defaults and cleared values are those of GroupItemLookDefaults.
	/// </summary>
	[Serializable]
	public class GroupBarItemLook : ItemLookBase, ICloneable
	{
		private bool m_bGroupID;

		private string m_sItemCSS;
		private string m_sItemHoverCSS;
		private string m_sItemExpandedCSS;
		private string m_sTextCellCSSClass;
		private string m_sLeftImageCSS;
		private string m_sRightImageCSS;
		private string m_sLeftImageUrl;
		private string m_sRightImageUrl;

		private string m_sLeftImageHeight;
		private string m_sLeftImageWidth;
		private string m_sRightImageHeight;
		private string m_sRightImageWidth;
		private string m_sTextPaddingLeft;
		private string m_sTextPaddingRight;
		private string m_sTextPaddingTop;
		private string m_sTextPaddingBottom;

		/// <summary>
		/// A new look starts cleared: every setting unset, so merged into a default it changes
		/// nothing until something is set.
		/// </summary>
		public GroupBarItemLook()
		{
			Clear();
		}

		#region Style classes

		/// <summary>
		/// Marks a look of the group bar's own collection (its default looks).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GroupID
		{
			get { return m_bGroupID; }
			set { m_bGroupID = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.ItemCSS)]
		[Description("Style class of the item.")]
		public string ItemCSS
		{
			get { return m_sItemCSS; }
			set { m_sItemCSS = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.ItemHoverCSS)]
		[Description("Style class of the item under the mouse.")]
		public string ItemHoverCSS
		{
			get { return m_sItemHoverCSS; }
			set { m_sItemHoverCSS = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.ItemExpandedCSS)]
		[Description("Style class added to a group item while it is expanded.")]
		public string ItemExpandedCSS
		{
			get { return m_sItemExpandedCSS; }
			set { m_sItemExpandedCSS = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.TextCellCssClass)]
		[Description("Style class of the cell holding the item's text.")]
		public string TextCellCSSClass
		{
			get { return m_sTextCellCSSClass; }
			set { m_sTextCellCSSClass = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.LeftImageCSS)]
		[Description("Style class of the image left of the text.")]
		public string LeftImageCSS
		{
			get { return m_sLeftImageCSS; }
			set { m_sLeftImageCSS = value; }
		}

		[Bindable(true), DefaultValue(GroupItemLookDefaults.GroupCSSDefaults.RightImageCSS)]
		[Description("Style class of the image right of the text.")]
		public string RightImageCSS
		{
			get { return m_sRightImageCSS; }
			set { m_sRightImageCSS = value; }
		}

		#endregion

		#region Images

		/// <summary>
		/// Image shown left of the text when the item has none of its own; null for none.
		/// </summary>
		[Bindable(true), DefaultValue(null)]
		[Description("Image shown left of the text of items without an image of their own.")]
		public string LeftImageUrl
		{
			get { return m_sLeftImageUrl; }
			set { m_sLeftImageUrl = value; }
		}

		/// <summary>
		/// Image shown right of the text; null for none.
		/// </summary>
		[Bindable(true), DefaultValue(null)]
		[Description("Image shown right of the text.")]
		public string RightImageUrl
		{
			get { return m_sRightImageUrl; }
			set { m_sRightImageUrl = value; }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit LeftImageHeight
		{
			get { return Utilities.ConvertStringToUnit(m_sLeftImageHeight); }
			set { m_sLeftImageHeight = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit LeftImageWidth
		{
			get { return Utilities.ConvertStringToUnit(m_sLeftImageWidth); }
			set { m_sLeftImageWidth = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit RightImageHeight
		{
			get { return Utilities.ConvertStringToUnit(m_sRightImageHeight); }
			set { m_sRightImageHeight = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit RightImageWidth
		{
			get { return Utilities.ConvertStringToUnit(m_sRightImageWidth); }
			set { m_sRightImageWidth = Utilities.ConvertUnitToString(ref value); }
		}

		#endregion

		#region Text paddings

		[Bindable(true), DefaultValue(typeof(Unit), GroupItemLookDefaults.TextPaddingLeft)]
		public Unit TextPaddingLeft
		{
			get { return Utilities.ConvertStringToUnit(m_sTextPaddingLeft); }
			set { m_sTextPaddingLeft = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingRight
		{
			get { return Utilities.ConvertStringToUnit(m_sTextPaddingRight); }
			set { m_sTextPaddingRight = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingTop
		{
			get { return Utilities.ConvertStringToUnit(m_sTextPaddingTop); }
			set { m_sTextPaddingTop = Utilities.ConvertUnitToString(ref value); }
		}

		[Bindable(true), DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingBottom
		{
			get { return Utilities.ConvertStringToUnit(m_sTextPaddingBottom); }
			set { m_sTextPaddingBottom = Utilities.ConvertUnitToString(ref value); }
		}

		#endregion

		#region IItemLook

		/// <summary>
		/// The defaults of GroupItemLookDefaults (the same for the enabled and disabled looks).
		/// </summary>
		public override void Reset(EDefaultLookItemState eItemState)
		{
			ID = GroupItemLookDefaults.ID;
			m_sLeftImageWidth = GroupItemLookDefaults.LeftImageWidth;
			m_sLeftImageHeight = GroupItemLookDefaults.LeftImageHeight;
			m_sRightImageWidth = GroupItemLookDefaults.RightImageWidth;
			m_sRightImageHeight = GroupItemLookDefaults.RightImageHeight;
			m_sTextPaddingLeft = GroupItemLookDefaults.TextPaddingLeft;
			m_sTextPaddingRight = GroupItemLookDefaults.TextPaddingRight;
			m_sTextPaddingTop = GroupItemLookDefaults.TextPaddingTop;
			m_sTextPaddingBottom = GroupItemLookDefaults.TextPaddingBottom;
			m_sItemCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemCSS;
			m_sItemHoverCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemHoverCSS;
			m_sItemExpandedCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemExpandedCSS;
			m_sTextCellCSSClass = GroupItemLookDefaults.GroupCSSDefaults.TextCellCssClass;
			m_sLeftImageCSS = GroupItemLookDefaults.GroupCSSDefaults.LeftImageCSS;
			m_sRightImageCSS = GroupItemLookDefaults.GroupCSSDefaults.RightImageCSS;
			m_sLeftImageUrl = null;
			m_sRightImageUrl = null;
		}

		/// <summary>
		/// The cleared values of GroupItemLookDefaults: nothing set.
		/// </summary>
		public override void Clear()
		{
			m_sLeftImageWidth = GroupItemLookDefaults.LeftImageWidthCleared;
			m_sLeftImageHeight = GroupItemLookDefaults.LeftImageHeightCleared;
			m_sRightImageWidth = GroupItemLookDefaults.RightImageWidthCleared;
			m_sRightImageHeight = GroupItemLookDefaults.RightImageHeightCleared;
			m_sTextPaddingLeft = GroupItemLookDefaults.TextPaddingLeftCleared;
			m_sTextPaddingRight = GroupItemLookDefaults.TextPaddingRightCleared;
			m_sTextPaddingTop = GroupItemLookDefaults.TextPaddingTopCleared;
			m_sTextPaddingBottom = GroupItemLookDefaults.TextPaddingBottomCleared;
			m_sItemCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemCSSCleared;
			m_sItemHoverCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemHoverCSSCleared;
			m_sItemExpandedCSS = GroupItemLookDefaults.GroupCSSDefaults.ItemExpandedCSSCleared;
			m_sTextCellCSSClass = GroupItemLookDefaults.GroupCSSDefaults.TextCellCssCleared;
			m_sLeftImageCSS = GroupItemLookDefaults.GroupCSSDefaults.LeftImageCSSCleared;
			m_sRightImageCSS = GroupItemLookDefaults.GroupCSSDefaults.RightImageCSSCleared;
			m_sLeftImageUrl = null;
			m_sRightImageUrl = null;
		}

		public override object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Takes every setting the source sets (a non-empty string, an image URL that is not
		/// null); the ID and the enabled flag stay this look's.
		/// </summary>
		public override void MergeIn(IItemLook ilSource)
		{
			GroupBarItemLook src = ilSource as GroupBarItemLook;
			if (null == src)
			{
				return;
			}
			Merge(ref m_sItemCSS, src.m_sItemCSS);
			Merge(ref m_sItemHoverCSS, src.m_sItemHoverCSS);
			Merge(ref m_sItemExpandedCSS, src.m_sItemExpandedCSS);
			Merge(ref m_sTextCellCSSClass, src.m_sTextCellCSSClass);
			Merge(ref m_sLeftImageCSS, src.m_sLeftImageCSS);
			Merge(ref m_sRightImageCSS, src.m_sRightImageCSS);
			Merge(ref m_sLeftImageHeight, src.m_sLeftImageHeight);
			Merge(ref m_sLeftImageWidth, src.m_sLeftImageWidth);
			Merge(ref m_sRightImageHeight, src.m_sRightImageHeight);
			Merge(ref m_sRightImageWidth, src.m_sRightImageWidth);
			Merge(ref m_sTextPaddingLeft, src.m_sTextPaddingLeft);
			Merge(ref m_sTextPaddingRight, src.m_sTextPaddingRight);
			Merge(ref m_sTextPaddingTop, src.m_sTextPaddingTop);
			Merge(ref m_sTextPaddingBottom, src.m_sTextPaddingBottom);
			if (null != src.m_sLeftImageUrl)
			{
				m_sLeftImageUrl = src.m_sLeftImageUrl;
			}
			if (null != src.m_sRightImageUrl)
			{
				m_sRightImageUrl = src.m_sRightImageUrl;
			}
		}

		private static void Merge(ref string sTarget, string sSource)
		{
			if (!string.IsNullOrEmpty(sSource))
			{
				sTarget = sSource;
			}
		}

		/// <summary>
		/// The default looks keep their fixed IDs and are always enabled.
		/// </summary>
		protected override Pair[] HideProperties
		{
			get
			{
				bool bDefault = m_bGroupID;
				return new Pair[] { new Pair(bDefault, "ID"), new Pair(bDefault, "Enabled") };
			}
		}

		#endregion
	}
}
