<%@ Page Language="C#" %>
<script runat="server">
    // A click posts the item's ID back to the toolbar: the toolbar raises Click, and a toggle
    // button keeps its pushed state from one post back to the next.
    protected void ToolBar1_Click(object sender, Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarCommandEventArgs e)
    {
        Clicked.Text = "Clicked: " + e.Item.Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Result.Text = "Bold pushed: " + BoldItem.Pushed;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>ToolBar</title></head>
<body>
  <form id="form1" runat="server">
    <tb:ToolBar ID="ToolBar1" runat="server" OnClick="ToolBar1_Click">
      <Items>
        <tb:ToolBarItem ID="NewItem" runat="server" Text="New" ToolTip="New document" />
        <tb:ToolBarItem ID="BoldItem" runat="server" Text="Bold" ButtonType="Toggle" />
        <tb:ToolBarItem ID="SaveItem" runat="server" Text="Save" KeyboardShortcut="Alt+S" />
        <tb:ToolBarItem ID="PrintItem" runat="server" Text="Print" Disabled="true" />
        <tb:ToolBarItem ID="CutItem" runat="server" AppearanceMode="ImageAndText" ImageURL="cut.gif" ToolTip="Cut" />
      </Items>
    </tb:ToolBar>
    <asp:Label ID="Clicked" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
