<%@ Page Language="C#" %>
<script runat="server">
    protected void Check_Click(object sender, EventArgs e)
    {
        Result.Text = Captcha1.IsValid(Answer.Text) ? "Right answer" : "Wrong answer";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Captcha</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <captcha:Captcha ID="Captcha1" runat="server" Width="150px" Height="50px" />
    <asp:TextBox ID="Answer" runat="server" />
    <asp:Button ID="Check" runat="server" Text="Check" OnClick="Check_Click" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
