<%@ Page Language="C#" %>
<%@ Import Namespace="System.ComponentModel" %>
<script runat="server">
    // The menu checks its licence when it is created; it is created here with its items read
    // from Menu.xml (nested Item elements), and the answer of the check is shown in its place.
    protected void Page_Init(object sender, EventArgs e)
    {
        try
        {
            Syncfusion.Web.UI.WebControls.Tools.Menus.Menu menu = new Syncfusion.Web.UI.WebControls.Tools.Menus.Menu();
            menu.ID = "MainMenu";
            menu.DataSource = Server.MapPath("~/Menu.xml");
            Holder.Controls.Add(menu);
        }
        catch (LicenseException ex)
        {
            Label refused = new Label();
            refused.CssClass = "licence-refused";
            refused.Text = HttpUtility.HtmlEncode(ex.Message);
            Holder.Controls.Add(refused);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Menu</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="Holder" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
