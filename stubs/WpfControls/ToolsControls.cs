// Stand-ins for the tools controls and their parts (not in these parts, and not among the stand-ins
// that 027 holds), named by type by 035's designer metadata. They carry no members: the metadata only
// hides them from the toolbox or names them as the new item type of a collection.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// AutoComplete has an empty body in this stub. The library's control of this name has
	/// properties and behavior of its own, so code here can rely only on what the stub's
	/// ItemsControl base gives.
	/// </summary>
	public class AutoComplete : ItemsControl
	{
	}

	public class AutoCompleteListBox : ListBox
	{
	}

	public class CheckedListBox : ListBox
	{
	}

	public class CheckedListBoxItem : ListBoxItem
	{
	}

	public class CloseButton : Button
	{
	}

	public class ComboBoxItemAdv : ComboBoxItem
	{
	}

	public class CustomPanelLabel : Panel
	{
	}

	public class CustomPanelTicks : Panel
	{
	}

	public class DayCell : ContentControl
	{
	}

	public class DayGrid : Grid
	{
	}

	public class DayNameCell : ContentControl
	{
	}

	public class DragMarker : Control
	{
	}

	public class FileUploadControl : Control
	{
	}

	public class GroupBar : ItemsControl
	{
	}

	public class GroupBarItem : HeaderedContentControl
	{
	}

	public class HierarchyNavigatorBarContent : ContentControl
	{
	}

	public class HierarchyNavigatorDropDownItem : ContentControl
	{
	}

	public class HierarchyNavigatorHistoryControl : Control
	{
	}

	public class HierarchyNavigatorHistoryListBox : ListBox
	{
	}

	public class HierarchyNavigatorItem : ContentControl
	{
	}

	public class MenuButton : Button
	{
	}

	public class MonthCell : ContentControl
	{
	}

	public class MonthGrid : Grid
	{
	}

	public class NavigationToolTip : ToolTip
	{
	}

	public class NavigationToolbar : ItemsControl
	{
	}

	public class NavigationToolbarItem : ContentControl
	{
	}

	public class NonStackGrid : Grid
	{
	}

	public class PopupMenu : ItemsControl
	{
	}

	public class PopupMenuItem : MenuItem
	{
	}

	public class ScrollingButton : RepeatButton
	{
	}

	public class ScrollingPanel : Panel
	{
	}

	public class StackGrid : Grid
	{
	}

	public class TabContentPanel : Panel
	{
	}

	public class TabControlPanel : Panel
	{
	}

	public class TabItemAdvBorder : Border
	{
	}

	public class TabItemAdvBorderAero : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderBlend : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderClassic : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderIE : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderOffice2003 : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderOffice2007 : TabItemAdvBorder
	{
	}

	public class TabItemAdvBorderVS2008 : TabItemAdvBorder
	{
	}

	public class TabLayoutPanel : Panel
	{
	}

	public class TabNavigationItem : ContentControl
	{
	}

	public class TabPanelAdv : Panel
	{
	}

	public class TabPopupMenu : ContextMenu
	{
	}

	public class TabPopupMenuItem : MenuItem
	{
	}

	public class WeekNumberCell : ContentControl
	{
	}

	public class WeekNumbersGrid : Grid
	{
	}

	public class YearCell : ContentControl
	{
	}

	public class YearGrid : Grid
	{
	}

	public class YearRangeCell : ContentControl
	{
	}

	public class GradientCollection : Collection<GradientStop>
	{
	}

	public class HierarchyNavigatorModel
	{
	}
}
