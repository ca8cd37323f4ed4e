<%@ Page Language="C#" %>
<script runat="server">
    // The toolbar of the hierarchy-control base: a click posts the item back, which raises
    // ItemClick; the Bold toggle button stays pushed from one post back to the next. The search
    // item shows its template, the Colour item is a drop-down button, Print is disabled.
    protected void Bar_ItemClick(object sender, CommandEventArgs e)
    {
        Clicked.Text = "Clicked: " + ((Syncfusion.Web.UI.WebControls.Tools.ToolBarItem)e.CommandArgument).Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Result.Text = "Bold pushed: " + Bar.Items.Find("Bold").Pushed;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>ToolBar (hierarchy-control base)</title></head>
<body>
  <form id="form1" runat="server">
    <tbc:ToolBar ID="Bar" runat="server" AppearanceMode="ImageAndText" TextPosition="ImageLeftTextRight"
      Caption="Edit" OnItemClick="Bar_ItemClick">
      <Items>
        <tools:ToolBarItem ID="Cut" Text="Cut" ImagePath="cut.gif" ImageHoverPath="cut_hover.gif" ToolTip="Cut the selection" />
        <tools:ToolBarItem ID="Bold" Text="Bold" ButtonType="Toggle" KeyboardShortcut="Ctrl+B" AppearanceMode="TextOnly" />
        <tools:ToolBarItem ID="Colour" Text="Colour" ButtonType="DropDown" ClientOnItemDropDown="ShowColours" AppearanceMode="TextOnly" Look="Wide" />
        <tools:ToolBarItem ID="Search" TemplateID="SearchBox" AppearanceMode="ImageOnly" />
        <tools:ToolBarItem ID="Print" Text="Print" Disabled="true" AppearanceMode="TextOnly" />
        <tools:ToolBarItem ID="Copy" ImagePath="cut.gif" ToolTip="Copy the selection" />
      </Items>
      <ItemLooks>
        <tools:ToolBarItemLook ID="Wide" ItemWidth="90px" />
      </ItemLooks>
      <Templates>
        <tools:ToolBarTemplateControl ID="SearchBox">
          <Template><input type="text" name="Query" value="find" /></Template>
        </tools:ToolBarTemplateControl>
      </Templates>
    </tbc:ToolBar>
    <asp:Label ID="Clicked" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
