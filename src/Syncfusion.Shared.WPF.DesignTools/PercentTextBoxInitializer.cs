/*
 * Gives a newly placed PercentTextBox its design-time defaults: a 120 by 23 size, a PercentValue
 * of 60, null allowed, and a visible watermark prompting for a score.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.Shared.WPF.DesignTools
{
	internal class PercentTextBoxInitializer : DefaultInitializer
	{
		public override void InitializeDefaults(ModelItem item)
		{
			item.Properties["Height"].SetValue(23.0);
			item.Properties["Width"].SetValue(120.0);
			item.Properties["PercentValue"].SetValue(60.0);
			item.Properties["UseNullOption"].SetValue(value: true);
			item.Properties["WatermarkTextIsVisible"].SetValue(value: true);
			item.Properties["WatermarkText"].SetValue("Enter your score:");
		}
	}
}
