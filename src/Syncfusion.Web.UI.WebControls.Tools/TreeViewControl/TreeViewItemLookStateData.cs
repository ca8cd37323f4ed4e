using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// The CSS classes of a node's elements in one state: the common item classes, and those of
	/// the node's row and check box.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class TreeViewItemLookStateData : CommonItemLookStateData
	{
		private string m_sItemRowCSSClass;
		private string m_sCheckBoxCellCSSClass;
		private string m_sCheckBoxCSSClass;

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ItemRowCSSClass
		{
			get { return m_sItemRowCSSClass; }
			set { m_sItemRowCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CheckBoxCellCSSClass
		{
			get { return m_sCheckBoxCellCSSClass; }
			set { m_sCheckBoxCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CheckBoxCSSClass
		{
			get { return m_sCheckBoxCSSClass; }
			set { m_sCheckBoxCSSClass = value; }
		}

		public override void Reset()
		{
			base.Reset();
			m_sItemRowCSSClass = string.Empty;
			m_sCheckBoxCellCSSClass = string.Empty;
			m_sCheckBoxCSSClass = string.Empty;
		}
	}
}
