/*
 * Declares a form whose window is created with zero size, and a TreeViewAdv subclass whose
 * left-button press selects and activates a disabled node under the pointer before normal handling
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Syncfusion.Windows.Forms.Tools
{
#region DragTargetControlForm
	 internal class DragTargetControlForm : Form
	{
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams  cp = base.CreateParams;
				// Zeroing both sizes gives the window no visible area.
				cp.Width = 0;
				cp.Height = 0;
				return cp;
			}
		}      
	}
#endregion
#region TreeViewAdvDesigner

	internal class TreeViewAdvDesigner : TreeViewAdv
	{
		// *** Constructor ***
		internal TreeViewAdvDesigner()
		{
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(MouseButtons == MouseButtons.Left)
			{
				TreeNodeAdv node = GetNodeAtPoint(e.X,e.Y);
				// Only disabled, unselected nodes other than Root are handled here; base handling
				// covers enabled ones.
				if(node != null && node != Root && !node.Enabled && 
					!SelectedNodes.Contains(node) && SetSelectedNode(node,SelectedNodes,TreeViewAdvAction.ByMouse))
				{
					ActiveNode = node;
				}
			}

			// Runs for every press, after any selection above.
			base.OnMouseDown(e);
		}
	}
	#endregion
}
