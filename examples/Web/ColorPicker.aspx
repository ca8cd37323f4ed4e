<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
            Result.Text = "Selected: " + HttpUtility.HtmlEncode(Picker.SelectedColor);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>ColorPicker</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:ColorPicker ID="Picker" runat="server" DisplayMode="StaticDisplay" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
