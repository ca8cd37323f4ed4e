<%@ Page Language="C#" %>
<script runat="server">
    protected void Panel_Collapse(object sender, EventArgs e)
    {
        State.Text = "The panel was collapsed.";
    }

    protected void Panel_Expand(object sender, EventArgs e)
    {
        State.Text = "The panel was expanded.";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Snap</title></head>
<body>
  <form id="form1" runat="server">
    <div id="Dock1" style="width:300px;min-height:50px;border:1px dashed #999;"></div>
    <snap:Snap ID="Panel" runat="server" DockingContainers="Dock1" ExpandCollapseElementIDs="Toggle"
      AutoPostBackOnCollapse="true" AutoPostBackOnExpand="true" OnCollapse="Panel_Collapse" OnExpand="Panel_Expand">
      <HeaderTemplate><span id="Toggle">The panel's header (click to collapse)</span></HeaderTemplate>
      <CollapsedHeaderTemplate><span id="Toggle">The collapsed panel (click to expand)</span></CollapsedHeaderTemplate>
      <ContentTemplate><p>The panel's content.</p></ContentTemplate>
    </snap:Snap>
    <asp:Label ID="State" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
