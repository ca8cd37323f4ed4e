/*
 * Registers design-time initializers for the control library. A table maps each control's full
 * type name to a FeatureAttribute naming the DefaultInitializer subclass whose InitializeDefaults
 * fills in that control's starting properties when the designer creates it. The designer reads the
 * table through the IProvideAttributeTable interface. Each initializer then works on its own, on
 * the single ModelItem it receives.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Features;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;

namespace Syncfusion.Shared.WPF.DesignTools
{
	public class Metadata : IProvideAttributeTable
    {
		/// <summary>
		/// The table is rebuilt on every read of this property, so each access creates a new
		/// builder and a new table with the same twenty entries.
		/// </summary>
		public AttributeTable AttributeTable
		{
			get
			{
				// Entries go into the builder one by one and only become a usable table once
				// CreateTable runs at the end.
				AttributeTableBuilder attributeTableBuilder = new AttributeTableBuilder();
				// Each key is a namespace-qualified type name given as a string, drawn from both
				// the Tools.Controls and the Shared namespaces; the string is paired with the
				// typeof of the initializer that applies to that control.
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.ButtonAdv", new FeatureAttribute(typeof(ButtonAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.ComboBoxAdv", new FeatureAttribute(typeof(ComboBoAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.CurrencyTextBox", new FeatureAttribute(typeof(CurrencyTextBoxInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.IntegerTextBox", new FeatureAttribute(typeof(IntegerTextBoxInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.DoubleTextBox", new FeatureAttribute(typeof(DoubleTextBoxInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.PercentTextBox", new FeatureAttribute(typeof(PercentTextBoxInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.UpDown", new FeatureAttribute(typeof(UpDownInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.ColorPicker", new FeatureAttribute(typeof(ColorPickerInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.ColorEdit", new FeatureAttribute(typeof(ColorEditInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.ColorPickerPalette", new FeatureAttribute(typeof(ColorPickerPaletteInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.CalendarEdit", new FeatureAttribute(typeof(CalendarEditInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.DateTimeEdit", new FeatureAttribute(typeof(DateTimeEditInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.TimeSpanEdit", new FeatureAttribute(typeof(TimeSpanEditInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.MenuAdv", new FeatureAttribute(typeof(MenuAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.DropDownButtonAdv", new FeatureAttribute(typeof(DropDownButtonAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.ToolBarAdv", new FeatureAttribute(typeof(ToolBarAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.PinnableListBox", new FeatureAttribute(typeof(PinnableListBoxInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Tools.Controls.SplitButtonAdv", new FeatureAttribute(typeof(SplitButtonAdvInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.Carousel", new FeatureAttribute(typeof(CarouselInitializer)));
				attributeTableBuilder.AddCustomAttributes("Syncfusion.Windows.Shared.TileViewControl", new FeatureAttribute(typeof(TileViewControlInitializer)));
				// CreateTable turns everything registered above into the AttributeTable that the
				// designer consumes, and that table is what the getter returns.
				return attributeTableBuilder.CreateTable();
			}
		}
	}
}
