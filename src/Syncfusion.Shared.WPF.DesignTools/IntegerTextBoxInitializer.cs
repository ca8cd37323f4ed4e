/*
 * Gives a newly placed IntegerTextBox its design-time defaults: a 120 by 23 size, a starting Value
 * of 25, null allowed, and a visible watermark prompting for an age.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.Shared.WPF.DesignTools
{
	internal class IntegerTextBoxInitializer : DefaultInitializer
	{
		public override void InitializeDefaults(ModelItem item)
		{
			item.Properties["Height"].SetValue(23.0);
			item.Properties["Width"].SetValue(120.0);
			item.Properties["Value"].SetValue(25.0);
			item.Properties["UseNullOption"].SetValue(value: true);
			item.Properties["WatermarkTextIsVisible"].SetValue(value: true);
			item.Properties["WatermarkText"].SetValue("Enter your age:");
		}
	}
}
