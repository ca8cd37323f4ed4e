<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (IsPostBack)
            State.Text = Wnd.InitiallyShown ? "The window is open." : "The window is closed.";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Window</title></head>
<body>
  <form id="form1" runat="server">
    <input type="button" value="Open the window" onclick="_sfWnd.Show();" />
    <sf:Window ID="Wnd" runat="server" Title="A window" Status="Ready" Width="300px" Height="150px" InitiallyShown="true" Modal="false">
      <p>The window's content.</p>
      <asp:TextBox ID="Note" runat="server" />
    </sf:Window>
    <sf:Window ID="Themed" runat="server" Title="Help" AutoFormat="Vista" Source="Default.aspx" ShowMinMaxButtons="true" Width="400px" Height="300px" />
    <p><asp:Label ID="State" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
