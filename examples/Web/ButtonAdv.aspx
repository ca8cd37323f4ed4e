<%@ Page Language="C#" %>
<script runat="server">
    protected void Button1_Click(object sender, Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.ButtonAdvClickEventArgs e)
    {
        Result.Text = "Clicked";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>ButtonAdv</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:ButtonAdv ID="Button1" runat="server" Text="Press me" OnClick="Button1_Click" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
