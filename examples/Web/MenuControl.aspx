<%@ Page Language="C#" %>
<script runat="server">
    // The menu of the hierarchy-control base. Main: a click on an item without a sub menu
    // selects it and posts it back (ItemSelect); items with a sub menu open it as a popup. Side:
    // a column whose first sub level is shown in place (StaticDisplayLevels="2"), in an auto
    // format, its popups scrolled when taller than DefaultPopupHeight. Xml: the items, looks and
    // settings of Menu.xml (DataSource set to its path). Bound: items made from Sections.xml
    // through a MenuItemBinding.
    protected void Page_Init(object sender, EventArgs e)
    {
        Xml.DataSource = Server.MapPath("~/Menu.xml");
        // The look Cut is drawn in (its state data are set in code: the page parser cannot set
        // them, the look kinds hide the StateData properties of their base).
        Syncfusion.Web.UI.WebControls.Tools.MenuItemLook bold = new Syncfusion.Web.UI.WebControls.Tools.MenuItemLook();
        bold.ID = "Bold";
        bold.Reset();
        bold.StateDataDefault.ItemCSSClass = "menuPanelItem boldItem";
        Main.ItemLooks.Add(bold);
    }

    protected void Menu_ItemSelect(object sender, Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItemEventArgs e)
    {
        Clicked.Text = "Selected: " + ((Control)sender).ID + " " + e.Item.Text.Replace("&", "");
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItem selected = Main.SelectedItem;
        Result.Text = "Main selection: " + (selected == null ? "none" : selected.Text.Replace("&", ""));
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Menu (hierarchy-control base)</title></head>
<body>
  <form id="form1" runat="server">
    <mc:Menu ID="Main" runat="server" OnItemSelect="Menu_ItemSelect" ShadowStrength="3">
      <Items>
        <mc:MenuItem ID="File" Text="&amp;File">
          <Items>
            <mc:MenuItem ID="New" Text="&amp;New" KeyboardShortcut="Ctrl+N" ImagePath="new.gif" />
            <mc:MenuItem ID="Open" Text="&amp;Open">
              <Items>
                <mc:MenuItem ID="Recent" Text="Recent files" NavigateUrl="~/Default.aspx" />
                <mc:MenuItem ID="Browse" Text="Browse..." ToolTip="Pick a file" />
              </Items>
            </mc:MenuItem>
            <mc:MenuItem ItemClass="Separator" />
            <mc:MenuItem ID="Exit" Text="E&amp;xit" Disabled="true" />
          </Items>
        </mc:MenuItem>
        <mc:MenuItem ID="Edit" Text="&amp;Edit">
          <Items>
            <mc:MenuItem ID="Cut" Text="Cu&amp;t" KeyboardShortcut="Ctrl+X" Look="Bold" />
            <mc:MenuItem ID="Wrap" Text="Word wrap" Checked="true" />
          </Items>
        </mc:MenuItem>
        <mc:MenuItem ID="Help" Text="&amp;Help" ToolTip="About this page" />
      </Items>
    </mc:Menu>
    <mc:Menu ID="Side" runat="server" Layout="Vertical" StaticDisplayLevels="2" AutoFormat="BlueXP"
      ScrollingEnabled="true" DefaultPopupHeight="60px" AutoPostBack="false" ClientSideOnItemSelect="ShowItem">
      <Items>
        <mc:MenuItem ID="Colours" Text="Colours">
          <Items>
            <mc:MenuItem ID="Warm" Text="Warm">
              <Items>
                <mc:MenuItem Text="Red" /><mc:MenuItem Text="Orange" /><mc:MenuItem Text="Yellow" />
                <mc:MenuItem Text="Pink" /><mc:MenuItem Text="Brown" />
              </Items>
            </mc:MenuItem>
            <mc:MenuItem ID="Cool" Text="Cool" />
          </Items>
        </mc:MenuItem>
      </Items>
    </mc:Menu>
    <mc:Menu ID="Xml" runat="server" OnItemSelect="Menu_ItemSelect" />
    <asp:XmlDataSource ID="SectionsData" runat="server" DataFile="~/Sections.xml" XPath="/Sections/*" />
    <mc:Menu ID="Bound" runat="server" DataSourceID="SectionsData" OnItemSelect="Menu_ItemSelect">
      <DataBindings>
        <tools:MenuItemBinding TextField="Name" ToolTipField="Tip" NavigateUrlField="Url" DisabledField="Off"
          CheckedField="Checked" KeyboardShortcutField="Code" />
      </DataBindings>
    </mc:Menu>
    <script type="text/javascript">
      function ShowItem(menu, index, item) { document.title = "Item " + index; return true; }
    </script>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Clicked" runat="server" EnableViewState="false" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
