<%@ Page Language="C#" %>
<script runat="server">
    // The group bar of the hierarchy-control base: a click on an item selects it and posts back
    // (AutoPostBackOnSelect); a group expanded on the client (one at a time) stays expanded over
    // the post back. The second bar is shown in an auto format.
    protected void Bar_ItemSelect(object sender, Syncfusion.Web.UI.WebControls.Tools.GroupBarCommandEventArgs e)
    {
        Clicked.Text = "Selected: " + e.Item.Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        System.Collections.Generic.List<string> expanded = new System.Collections.Generic.List<string>();
        foreach (Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItem group in Bar.Items)
            if (group.Expanded) expanded.Add(group.Text);
        Result.Text = "Expanded: " + string.Join(", ", expanded.ToArray());
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>GroupBar (hierarchy-control base)</title></head>
<body>
  <form id="form1" runat="server">
    <gbc:GroupBar ID="Bar" runat="server" Width="180px" DefaultTopItemSpacing="2" ScrollingEnabled="true"
      ScrollHeight="60px" OnItemSelect="Bar_ItemSelect">
      <Items>
        <gbc:GroupBarItem ID="Mail" Text="Mail" Expanded="true" ExpandImageURL="up.gif" CollapseImageURL="down.gif">
          <Items>
            <gbc:GroupBarItem ID="Inbox" Text="Inbox" ImagePath="inbox.gif" />
            <gbc:GroupBarItem ID="Sent" Text="Sent" KeyboardShortcut="Alt+S" />
            <gbc:GroupBarItem ID="Junk" Text="Junk" Disabled="true" />
          </Items>
        </gbc:GroupBarItem>
        <gbc:GroupBarItem ID="Notes" Text="Notes" ExpandImageURL="up.gif" CollapseImageURL="down.gif">
          <Items>
            <gbc:GroupBarItem ID="Ideas" Text="Ideas" ToolTip="Things to try" />
          </Items>
        </gbc:GroupBarItem>
      </Items>
    </gbc:GroupBar>
    <gbc:GroupBar ID="Styled" runat="server" AutoFormat="BlueXP" AutoPostBackOnSelect="false">
      <Items>
        <gbc:GroupBarItem ID="Tasks" Text="Tasks" Expanded="true">
          <Items>
            <gbc:GroupBarItem ID="Today" Text="Today" />
          </Items>
        </gbc:GroupBarItem>
      </Items>
    </gbc:GroupBar>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Clicked" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
