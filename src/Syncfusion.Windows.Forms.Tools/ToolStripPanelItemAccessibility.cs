/*
 * Presents a ToolStripPanelItem to accessibility clients as a pane whose children are the panel's
 * own items. Name and visibility come straight from the panel. Bounds and Parent are both resolved
 * through the panel's current parent tool strip, and Value reports the item count as text.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Drawing;

	internal class ToolStripPanelItemAccessibility : AccessibleObject
	{
		private ToolStripPanelItem m_panel;

        public ToolStripPanelItemAccessibility(ToolStripPanelItem panel)
		{
			this.m_panel = panel;
        }

		public override string Name 
		{
            get
            {
                return this.m_panel.Name;
            }
        }

		public override Rectangle Bounds 
		{
            get 
            {
                // The panel's Bounds are relative to its owning tool strip, so they are mapped
                // through that parent into screen coordinates.
                return this.m_panel.GetCurrentParent().RectangleToScreen(this.m_panel.Bounds);
            }
        }

		public override int GetChildCount() 
		{
			return this.m_panel.Items.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
			// Nested panel items and extended split buttons answer with their own accessibility
			// objects, so their children stay reachable; any other item uses its standard
			// AccessibilityObject.
			if(this.m_panel.Items[index] is ToolStripPanelItem)
                return (this.m_panel.Items[index] as ToolStripPanelItem).ToolStripPanelItemAccessibility;
            if(this.m_panel.Items[index] is ToolStripSplitButtonEx)
                return (this.m_panel.Items[index] as ToolStripSplitButtonEx).ToolStripSplitButtonExAccessibility; 
			return this.m_panel.Items[index].AccessibilityObject;
        }

        public override string DefaultAction
        {
            get 
            {
                return "Contains the ToolStripItems inside it";
            }
        }

        public override string Description
        {
            get 
            {
                return "ToolStripPanelItem can be used to allocate the ToolStripItems is different layouts";
            }
        }

        public override AccessibleRole Role
        {
            get 
            {
                return AccessibleRole.Pane;
            }
        }

        public override AccessibleObject Parent 
        {
            get 
            {
                return this.m_panel.GetCurrentParent().AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get 
            {
                // Only visibility is reported, so a visible panel exposes no states at all.
                if(!this.m_panel.Visible)
                   return AccessibleStates.Invisible;
                return AccessibleStates.None;
            }
        }

        public override string Value 
        {
            get 
            {
                // Three items give the value "3".
                return this.m_panel.Items.Count.ToString();
            }
        }  
    }
}
