/*
 * Design-time support for the ToolBar control. Two editors open modal forms and write their
 * results back only when the dialog returns OK. One edits a clone of the whole toolbar and
 * attaches it; the other edits the item-look collection and copies the result into the toolbar's
 * existing collection. A converter links the item-look CSS sets to property-grid expansion, and an
 * action list adds a smart-tag command that launches the toolbar designer editor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers;


namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers
{
	#region class ItemCollectionEditor
	public class ItemCollectionEditor : Syncfusion.Web.UI.WebControls.Tools.Common.UITypeEditorBase
	{
		#region constructors...
		public ItemCollectionEditor()
		{
		
		}
		#endregion

		#region Methods...

		#region ShowDesignerEditorForm
		/// <summary>
		/// Always show the designer form.
		/// </summary>
		/// <param name="ctrlControl">The toolbar being edited.</param>
		/// <returns>True if the toolbar was changed.</returns>
		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			bool bChanged = false;

			ToolBar tbmControl = ctrlControl as ToolBar;
			// Working on a clone keeps a cancelled dialog from touching the live toolbar; the
			// edits reach it only through AttachCore after OK.
			ToolBar tbmControlClone = tbmControl.Clone();

			ToolBarDesignerEditorForm dw = new ToolBarDesignerEditorForm(tbmControlClone);
			if(DialogResult.OK == dw.ShowDialog())
			{
				bChanged = true;
				tbmControl.AttachCore(tbmControlClone);
			}

			return bChanged;
		}
		#endregion
		#endregion
	}
	#endregion

	#region class ItemLookCSSExpandableObjectConverter
	public class ItemLookCSSExpandableObjectConverter : ExpandableObjectConverterBase
	{
		#region Properties...

		protected override Type Type
		{
			get
			{
				// The item-look CSS set classes declare this converter through their TypeConverter
				// attribute, so it is keyed to their shared base type.
				return typeof(Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.ToolBarItemLookCSSSet);
			}
		}

		#endregion
	}
	#endregion

	#region class ItemLookTypeEditor
	public class ItemLookTypeEditor: UITypeEditorBase
	{ 
		#region constructors...
		public ItemLookTypeEditor()
		{

		}
		#endregion

		#region Methods...

		#region ShowDesignerEditorForm
		/// <summary>
		/// Always show the designer form.
		/// </summary>
		/// <param name="ctrlControl">The toolbar being edited.</param>
		/// <returns>True if the item looks were changed.</returns>
		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			bool bChanged=false;

			ToolBar gcToolBar			=	ctrlControl as ToolBar;
			IItemLookCollection ewitlc	=	gcToolBar.ItemLooks;
			
			// With no look collection the method returns false and shows no form.
			if(ewitlc!=null)
			{
				#region ...then show editor
				ItemLooksCollectionEditorForm ewitf= new ItemLooksCollectionEditorForm(gcToolBar.Core);
				ewitf.StartPosition = FormStartPosition.CenterParent;
				ewitf.ItemLooks = ewitlc;
				if(DialogResult.OK == ewitf.ShowDialog())
				{
					// The result is copied into the existing collection object; the toolbar's
					// ItemLooks property itself is never reassigned.
					ewitlc.CopyFrom(ewitf.ItemLooks);
					bChanged = true;
				}
				#endregion
			}

			return bChanged;
		}
		#endregion
		#endregion

	}
	#endregion

	#region class ToolBarDesignerActionList
	internal class ToolBarDesignerActionList : DesignerActionList
	{
		public ToolBarDesignerActionList(IComponent component) : base(component)
		{

		}

		public void BuildToolBar()
		{
			ToolBarDesignerEditor designerEditor = new ToolBarDesignerEditor();
			designerEditor.EditComponent(this.Component);
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// The method name string is resolved by reflection, so renaming BuildToolBar breaks
			// this entry; the final true also lists it as a designer verb.
			items.Add(new DesignerActionMethodItem(this, "BuildToolBar", "Build ToolBar...", "Brings up the ToolBar Wizard to help you build the tree.", true));
			return items;
		}
	}
	#endregion
}
