/*
 * Describes one BackStage tab for accessibility clients and takes its name from the tab's Name.
 * Its screen bounds are found by scanning the BackStage renderer list for a renderer whose tab
 * data text equals the tab's Text. The BackStage is then asked for the tab rectangle at that
 * renderer's position.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="BackStageTab"/>.
    /// </summary>
    internal class BackStageTabAccessibility : AccessibleObject
    {
        private Syncfusion.Windows.Forms.BackStageTab m_backstageTab = null;

        private Syncfusion.Windows.Forms.BackStage m_backstage = null;

        /// <summary>
        /// Position of the tab in the BackStage Controls collection, as supplied by the panel
        /// object.
        /// </summary>
        private int m_index = -1;

        /// <summary>
        /// Accessible Object for <see cref="BackStageTab"/>.
        /// </summary>
        public BackStageTabAccessibility(Syncfusion.Windows.Forms.BackStageTab backstagetab, 
        Syncfusion.Windows.Forms.BackStage backstage, int index) 
            : base()
        {
            this.m_backstageTab = backstagetab;
            this.m_backstage = backstage;
            this.m_index = index; 
        }

        public override string Name
        {
            get
            {
                return this.m_backstageTab.Name;
            }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // The renderer position, not the Controls index, is passed to GetTabRect. Example:
                // if the renderer at i = 1 is a BackStage2016Renderer whose text equals this tab's
                // Text, the result is GetTabRect(1) in screen coordinates. Only the first match
                // counts, so two tabs with the same Text both report the first one's rectangle.
                for (int i = 0; i < m_backstage.Renderer.Renderers.Count; i++)
                {
                    if (m_backstage.Renderer.Renderers[i] is BackStage2016Renderer)
                    {
                        if ((m_backstage.Renderer.Renderers[i] as BackStage2016Renderer).TabData.Text == m_backstageTab.Text)
                        {
                            int idx = i;
                            return this.m_backstage.RectangleToScreen(this.m_backstage.GetTabRect(idx)); ;
                        }
                    }
                    else if (m_backstage.Renderer.Renderers[i] is BackStageThemeRenderer && (m_backstage.Renderer.Renderers[i] as BackStageThemeRenderer).TabData.Text == m_backstageTab.Text)
                    {
                        int idx = i;
                        return this.m_backstage.RectangleToScreen(this.m_backstage.GetTabRect(idx));
                    }
                }
                // When no renderer of either type has matching text, the base AccessibleObject
                // bounds are returned.
                return base.Bounds;
            }
        }
    }
}
