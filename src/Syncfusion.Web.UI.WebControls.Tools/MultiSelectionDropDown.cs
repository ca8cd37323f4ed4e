/*
 * Keeps the items, their data binding and their checked state in a CheckBoxList held inside the
 * popup of GenericDropDown. Most list and data properties simply forward to that list. The list is
 * created on first access, and its SelectedIndexChanged is wired to rebuild Text and raise
 * ItemCheckChanged. OnInit names the list and places it in the popup. OnPreRender rebuilds Text
 * from the checked items and registers the script. Render then writes the client attributes and
 * the startup code that builds the client-side object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.MultiSelectionDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A drop-down whose popup holds a list of check boxes: the text box shows the texts of the
	/// items checked, joined by the text separator. The items come from the markup or from a data
	/// source; the checked ones come back with the form, and a change of them raises
	/// <see cref="ItemCheckChanged"/> (at once, with AutoPostBackOnItemCheckChanged).
	/// </summary>
	[
	ToolboxData("<{0}:MultiSelectionDropDown runat=server Width=\"150px\"></{0}:MultiSelectionDropDown>"),
	DefaultProperty("Items"),
	ParseChildren(true),
	PersistChildren(false)
	]
	public class MultiSelectionDropDown : GenericDropDown
	{
		#region Constants
		/// <summary>
		/// The name must equal an embedded resource in the assembly of MultiSelectionDropDown,
		/// because OnPreRender registers it through that type.
		/// </summary>
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.MultiSelectionDropDown.Scripts." + MultiSelectionDropDownDefaults.ScriptMultiSelectionDropDownControlLink;
		/// <summary>
		/// The same suffix names both the list control and the client script object. For example,
		/// ID "ddColors" gives list ID "ddColors_Items".
		/// </summary>
		private const string c_sListSuffix = "_Items";
		#endregion

		#region Fields
		private CheckBoxList m_cblItems = null;
		private ClientScriptDataWriter m_oDataWriter = null;
		#endregion

		#region Properties
		/// <summary>
		/// The check boxes of the popup.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CheckBoxList CheckBoxList
		{
			get
			{
				// The list is created once, so the handler is attached only once. Any forwarding
				// property, such as Items or DataSourceID, can trigger the creation, even before
				// OnInit.
				if (m_cblItems == null)
				{
					m_cblItems = new CheckBoxList();
					m_cblItems.SelectedIndexChanged += OnCheckBoxListSelectedIndexChanged;
				}
				return m_cblItems;
			}
		}

		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), Description("The items of the drop-down.")]
		public ListItemCollection Items
		{
			get { return CheckBoxList.Items; }
		}

		/// <summary>
		/// The checked items.
		/// </summary>
		[Browsable(false)]
		public IList<ListItem> CheckedItems
		{
			get
			{
				// Each call builds a new read-only snapshot in the order of Items. It is empty
				// when nothing is checked.
				List<ListItem> arrItems = new List<ListItem>();
				foreach (ListItem item in Items)
					if (item.Selected)
						arrItems.Add(item);
				return arrItems.AsReadOnly();
			}
		}

		[Category("Behavior"), DefaultValue(false)]
		public override bool AllowTextEditing
		{
			// The setting is stored under its own view-state key with a default of false, so text
			// editing stays off unless it is set.
			get { return (bool)GetViewStateValue("MultiSelectionAllowTextEditing", false); }
			set { SetViewStateValue("MultiSelectionAllowTextEditing", value, false); }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.TextSeparator), Description("The text between the texts of the checked items.")]
		public string TextSeparator
		{
			get { return (string)GetViewStateValue("TextSeparator", MultiSelectionDropDownDefaults.TextSeparator); }
			set { SetViewStateValue("TextSeparator", value, MultiSelectionDropDownDefaults.TextSeparator); }
		}

		[Category("Behavior"), DefaultValue(MultiSelectionDropDownDefaults.AutoPostBackOnItemCheckChanged), Description("Whether checking an item posts the page back.")]
		public bool AutoPostBackOnItemCheckChanged
		{
			// This forwards to the list's AutoPostBack and keeps no state of its own.
			get { return CheckBoxList.AutoPostBack; }
			set { CheckBoxList.AutoPostBack = value; }
		}

		[Category("Behavior"), DefaultValue(MultiSelectionDropDownDefaults.ClientSideOnItemCheckChanged), Description("Client-side function called when an item is checked or unchecked.")]
		public string ClientSideOnItemCheckChanged
		{
			get { return (string)GetViewStateValue("ClientSideOnItemCheckChanged", MultiSelectionDropDownDefaults.ClientSideOnItemCheckChanged); }
			set { SetViewStateValue("ClientSideOnItemCheckChanged", value, MultiSelectionDropDownDefaults.ClientSideOnItemCheckChanged); }
		}

		[Category("Data"), DefaultValue(""), IDReferenceProperty(typeof(DataSourceControl)), Description("The ID of the data source of the items.")]
		public string DataSourceID
		{
			// The data properties forward to the list, so the list itself binds and holds the
			// resulting items.
			get { return CheckBoxList.DataSourceID; }
			set { CheckBoxList.DataSourceID = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get { return CheckBoxList.DataSource; }
			set { CheckBoxList.DataSource = value; }
		}

		[Category("Data"), DefaultValue(MultiSelectionDropDownDefaults.DataMember)]
		public string DataMember
		{
			get { return CheckBoxList.DataMember; }
			set { CheckBoxList.DataMember = value; }
		}

		[Category("Data"), DefaultValue(MultiSelectionDropDownDefaults.DataTextField)]
		public string DataTextField
		{
			get { return CheckBoxList.DataTextField; }
			set { CheckBoxList.DataTextField = value; }
		}

		[Category("Data"), DefaultValue(MultiSelectionDropDownDefaults.DataValueField)]
		public string DataValueField
		{
			get { return CheckBoxList.DataValueField; }
			set { CheckBoxList.DataValueField = value; }
		}

		[Category("Data"), DefaultValue(MultiSelectionDropDownDefaults.AppendDataBoundItems)]
		public bool AppendDataBoundItems
		{
			get { return CheckBoxList.AppendDataBoundItems; }
			set { CheckBoxList.AppendDataBoundItems = value; }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.CheckBoxListCssClass)]
		public string CheckBoxListCssClass
		{
			get { return CheckBoxList.CssClass; }
			set { CheckBoxList.CssClass = value; }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.CheckBoxListCellSpacing)]
		public int CheckBoxListCellSpacing
		{
			get { return CheckBoxList.CellSpacing; }
			set { CheckBoxList.CellSpacing = value; }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.CheckBoxListCellPadding)]
		public int CheckBoxListCellPadding
		{
			get { return CheckBoxList.CellPadding; }
			set { CheckBoxList.CellPadding = value; }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.CheckBoxListRepeatColumns)]
		public int CheckBoxListRepeatColumns
		{
			get { return CheckBoxList.RepeatColumns; }
			set { CheckBoxList.RepeatColumns = value; }
		}

		[Category("Appearance"), DefaultValue(MultiSelectionDropDownDefaults.CheckBoxListRepeatDirection)]
		public RepeatDirection CheckBoxListRepeatDirection
		{
			get { return CheckBoxList.RepeatDirection; }
			set { CheckBoxList.RepeatDirection = value; }
		}

		/// <summary>
		/// The data the check-list script reads.
		/// </summary>
		internal ClientScriptDataWriter ScriptDataWriter
		{
			get
			{
				if (m_oDataWriter == null)
					m_oDataWriter = new ClientScriptDataWriter();
				return m_oDataWriter;
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the checked items changed between post backs.
		/// </summary>
		public event EventHandler<MultiSelectionDropDownEventArgs> ItemCheckChanged;

		protected virtual void OnItemCheckChanged(MultiSelectionDropDownEventArgs e)
		{
			// With no handlers attached, raising the event does nothing.
			if (ItemCheckChanged != null)
				ItemCheckChanged(this, e);
		}

		/// <summary>
		/// Text is rebuilt before the handlers run, so they see the text that matches the new
		/// checks.
		/// </summary>
		private void OnCheckBoxListSelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateText();
			OnItemCheckChanged(new MultiSelectionDropDownEventArgs(this));
		}

		/// <summary>
		/// The text shows the checked items.
		/// </summary>
		private void UpdateText()
		{
			// For example, with "Red" and "Blue" checked and the separator ", ", Text becomes
			// "Red, Blue". With nothing checked, Text becomes "".
			List<string> arrTexts = new List<string>();
			foreach (ListItem item in CheckedItems)
				arrTexts.Add(item.Text);
			Text = string.Join(TextSeparator, arrTexts.ToArray());
		}
		#endregion

		#region Overrides
		/// <summary>
		/// The check-box list stands in the popup from the start, so that it takes part in view state
		/// and post backs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The list's ID comes from the control's ID; a null ID gives "_Items".
			CheckBoxList.ID = ID + c_sListSuffix;
			// At design time the list is not added to the popup.
			if (!Utilities.IsDesignTime())
				PopupControl.Controls.Add(CheckBoxList);
		}

		/// <summary>
		/// The text shows the checked items.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// Text is rebuilt before base.OnPreRender, so checks set in the markup or in code
			// since the last change event are shown as well.
			UpdateText();
			base.OnPreRender(e);
			// RegisterClientScriptResource emits a resource only once per type and name, so
			// several drop-downs on a page share a single script reference.
			if (Page != null && !Utilities.IsDesignTime())
				Page.ClientScript.RegisterClientScriptResource(typeof(MultiSelectionDropDown), c_sScriptResource);
		}

		/// <summary>
		/// After the drop-down, the check-list's client object, handed the text box, the list, the
		/// separator and the page's handler.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
			// The client data is added only after the base drop-down has rendered, and never at
			// design time.
			if (Page == null || Utilities.IsDesignTime()) return;
			// The attributes are keyed by the control's ClientID. The client object receives the
			// text box ID, the list ID, the separator and the handler name.
			ScriptDataWriter.SetCustomAttribute(ClientID, "textId", TextControl.ClientID);
			ScriptDataWriter.SetCustomAttribute(ClientID, "listId", CheckBoxList.ClientID);
			ScriptDataWriter.SetCustomAttribute(ClientID, "separator", TextSeparator);
			ScriptDataWriter.SetCustomAttribute(ClientID, "onItemCheckChanged", ClientSideOnItemCheckChanged);
			// The script object's name is built from ClientID plus the list suffix, so each
			// instance gets its own object.
			MultiSelectionDropDownClientScriptManager mgrScript = new MultiSelectionDropDownClientScriptManager(this,
				CommonClientScriptManager.BuildScriptObjectName(ClientID + c_sListSuffix));
			// The startup script is keyed by UniqueID, so every instance registers its own
			// construction code, and a repeated registration with the same key is ignored.
			Page.ClientScript.RegisterStartupScript(typeof(MultiSelectionDropDown), UniqueID, mgrScript.ControlConstructionCode, true);
			CommonRendererBase.WriteScriptAtributes(this, ScriptDataWriter, mgrScript);
		}
		#endregion
	}
}
