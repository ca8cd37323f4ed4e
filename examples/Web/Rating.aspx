<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        Result.Text = "Value: " + Rating1.CurrentValue;
    }

    protected void Clear_Click(object sender, EventArgs e)
    {
        Rating1.CurrentValue = 0;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rating</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <tools:Rating ID="Rating1" runat="server" RatingText="Poor,Fair,Good,Very good,Excellent" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Button ID="Clear" runat="server" Text="Clear" OnClick="Clear_Click" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
