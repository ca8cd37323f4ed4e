/*
 * Adds a design-time smart-tag item that registers the spell-check HTTP handler for a
 * SpellCheckControl. ActionLists merges the base designer lists with a nested action list. That
 * list offers the item only when the control uses HTTP handler channel mode and no handler is
 * found yet. Choosing it runs AddHandlers, which wraps the registration in a designer transaction
 * under a wait cursor.
 */
using System.Web;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <exclude/>
	internal class SpellCheckControlDesigner : System.Web.UI.Design.ControlDesigner
	{
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				// Base lists go in first so the standard designer actions stay available next to
				// the spell-check one.
				actionLists.AddRange(base.ActionLists);
				actionLists.Add(new SpellCheckDesignerActionList(this, this.Component));
				return actionLists;
			}
		}

		internal class SpellCheckDesignerActionList : DesignerActionList
		{
			private AddHttpHandlerAction m_AddSpellHandlerAction;
			SpellCheckControlDesigner m_designer;

			public SpellCheckDesignerActionList(SpellCheckControlDesigner designer,IComponent component) :
				base(component)
			{
				m_designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection actionItemCollection = new DesignerActionItemCollection();

				// In any other channel mode the returned collection is empty, so no spell-check
				// item shows.
				if ((this.Component as SpellCheckControl).ChannelMode == ChannelMode.HttpHandlers)
				{
					if (!AddSpellHandlerAction.HandlerExists)
					{
						// The designer framework finds "AddHandlers" by name through reflection,
						// so renaming that private method would break this item.
						actionItemCollection.Add(new DesignerActionMethodItem(this, "AddHandlers",
						"Add SpellCheck Http Handler", "Spell Check", true));
					}
				}
				return actionItemCollection;

			}

			private void AddHandlers()
			{
				// The current cursor is saved so the finally block restores it even if the
				// transaction throws.
				System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;

				try
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					System.Web.UI.Design.ControlDesigner.InvokeTransactedChange(Component, new
					TransactedChangeCallback(AddHandlersCallback), "AddSpellCheckHandlers", null);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = cursor;
				}
			}

			private bool AddHandlersCallback(object context)
			{
				// Existence is checked again at run time so invoking the item twice adds the
				// handler only once; returning true lets the transaction commit.
				if (!AddSpellHandlerAction.HandlerExists)
					AddSpellHandlerAction.AddHttpHandler();
				return true;
			}

			private AddHttpHandlerAction AddSpellHandlerAction
			{
				get
				{
					// Built once and cached, so HttpHandlerUrl is read only on first access and
					// later URL changes are not seen by this list.
					if (m_AddSpellHandlerAction == null)
					{
						m_AddSpellHandlerAction = new AddHttpHandlerAction(Component,
							(Component as SpellCheckControl).HttpHandlerUrl,typeof(SpellCheckHandler));
					}
					return m_AddSpellHandlerAction;
				}
			}
		}
	}
}
