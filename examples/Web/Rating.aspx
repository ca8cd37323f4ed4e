<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Result.Text = "Value: " + Rating1.CurrentValue;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rating</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <tools:Rating ID="Rating1" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
