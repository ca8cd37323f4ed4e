// Stand-ins for the item types of the XP menus that the WinForms group does not hold and that the tool
// bar's collection editor (037 XPToolBarCollectionEditor) offers by type: plain bar items, nothing more.
namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    public class DropDownBarItem : BarItem
    {
    }

    public class ListBarItem : BarItem
    {
    }

    public class MdiListBarItem : ListBarItem
    {
    }

    public class ToolbarListBarItem : ListBarItem
    {
    }
}
