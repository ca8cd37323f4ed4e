<%@ Page Language="C#" %>
<script runat="server">
    // A click on a node's text selects it and posts back (AutoPostBackOnNodeSelect); nodes
    // expanded or checked on the client stay so over the post back. The second tree is shown in
    // an auto format (Events): its root class, style sheet, line images and node images.
    protected void Tree_NodeSelected(object sender, Syncfusion.Web.UI.WebControls.Tools.TreeViewNodeSelectEventArgs e)
    {
        Clicked.Text = "Clicked: " + e.Node.Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Syncfusion.Web.UI.WebControls.Tools.TreeViewNode selected = Tree.SelectedNode;
        Result.Text = "Selected: " + (selected == null ? "none" : selected.Text);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>TreeView</title></head>
<body>
  <form id="form1" runat="server">
    <tools:TreeView ID="Tree" runat="server" ShowCheckBoxes="true" AutoPostBackOnNodeSelect="true"
      ExpandOnRowClick="false" OnNodeSelected="Tree_NodeSelected">
      <Items>
        <tools:TreeViewNode Text="Documents" Expanded="true">
          <Items>
            <tools:TreeViewNode Text="Letters" />
            <tools:TreeViewNode Text="Reports">
              <Items>
                <tools:TreeViewNode Text="2023" />
                <tools:TreeViewNode Text="2024" Checked="true" />
              </Items>
            </tools:TreeViewNode>
          </Items>
        </tools:TreeViewNode>
        <tools:TreeViewNode Text="Pictures" />
        <tools:TreeViewNode Text="Archive" Disabled="true" />
      </Items>
    </tools:TreeView>
    <tools:TreeView ID="Formatted" runat="server" AutoFormat="Events">
      <Items>
        <tools:TreeViewNode Text="Meetings" Expanded="true">
          <Items>
            <tools:TreeViewNode Text="Monday" />
            <tools:TreeViewNode Text="Friday" ImagePath="friday.gif" />
          </Items>
        </tools:TreeViewNode>
      </Items>
    </tools:TreeView>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Clicked" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
