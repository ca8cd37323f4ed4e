<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_PreRender(object sender, EventArgs e)
    {
        Sizes.Text = "Pane widths: " + Left.Width + " and " + Right.Width;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Splitter</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <tools:Splitter ID="Splitter1" runat="server" Width="600px" Height="200px" AutoFormat="Office2007Blue">
      <split:SplitPane ID="Left" runat="server" Width="200px" MinWidth="100">
        <p>The left pane.</p>
        <split:SlidingZone ID="Zone" runat="server" SlideDirection="Right" OpenOnClick="true">
          <split:SlidingPane ID="Tools" runat="server" Title="Tools" Width="150px">
            <p>A sliding pane.</p>
          </split:SlidingPane>
        </split:SlidingZone>
      </split:SplitPane>
      <split:SplitterBar ID="Bar" runat="server" CollapseMode="Both" />
      <split:SplitPane ID="Right" runat="server" Width="394px" MinWidth="100">
        <p>The right pane.</p>
      </split:SplitPane>
    </tools:Splitter>
    <tools:Splitter ID="Stacked" runat="server" Layout="Vertical" Width="300px" Height="200px">
      <split:SplitPane ID="Top" runat="server" Height="100px">The upper pane.</split:SplitPane>
      <split:SplitterBar ID="Bar2" runat="server" />
      <split:SplitPane ID="Bottom" runat="server">The lower pane.</split:SplitPane>
    </tools:Splitter>
    <asp:Label ID="Sizes" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
