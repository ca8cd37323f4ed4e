<%@ Page Language="C#" %>
<script runat="server">
    // A click on a tab selects it on the client, and (AutoPostBack) posts back at once, which
    // raises ItemClick; the selected tabs also go back with any other post back of the form. The
    // second strip scrolls its tabs inside a box 150px wide, between two scroll buttons.
    protected void Tabs_ItemClick(object sender, Syncfusion.Web.UI.WebControls.Tools.TabStripCommandEventArgs e)
    {
        Clicked.Text = "Clicked: " + e.StripItem.Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        System.Collections.Generic.List<string> selected = new System.Collections.Generic.List<string>();
        foreach (Syncfusion.Web.UI.WebControls.Tools.TabStripItem item in Tabs.SelectedItems)
            selected.Add(item.Text);
        Result.Text = "Selected: " + string.Join(" / ", selected.ToArray());
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>TabStrip</title></head>
<body>
  <form id="form1" runat="server">
    <tools:TabStrip ID="Tabs" runat="server" AutoPostBack="true" OnItemClick="Tabs_ItemClick">
      <Items>
        <tools:TabStripItem ID="Home" Text="Home" ToolTip="Start page" Selected="true" />
        <tools:TabStripItem ID="Products" Text="Products" ToolTip="What we make">
          <Items>
            <tools:TabStripItem ID="Tools" Text="Tools" ToolTip="Tools" Selected="true" />
            <tools:TabStripItem ID="Grids" Text="Grids" ToolTip="Grids" />
          </Items>
        </tools:TabStripItem>
        <tools:TabStripItem ID="Support" Text="Support" ToolTip="Help" KeyboardShortcut="Alt+U" />
        <tools:TabStripItem ID="Archive" Text="Archive" ToolTip="Old pages" Disabled="true" />
      </Items>
    </tools:TabStrip>
    <tools:TabStrip ID="Scrolled" runat="server" ScrollingEnabled="true" ScrollingType="Click" ScrollPanelWidth="150px">
      <Items>
        <tools:TabStripItem ID="Monday" Text="Monday" Selected="true" />
        <tools:TabStripItem ID="Tuesday" Text="Tuesday" />
        <tools:TabStripItem ID="Wednesday" Text="Wednesday" />
        <tools:TabStripItem ID="Thursday" Text="Thursday" />
        <tools:TabStripItem ID="Friday" Text="Friday" />
      </Items>
    </tools:TabStrip>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Clicked" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
