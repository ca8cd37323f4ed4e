<%@ Page Language="C#" %>
<%@ Import Namespace="System.ComponentModel" %>
<script runat="server">
    // The group bar checks its licence when it is created (in the constructor of the menu it is
    // built on); it is created here with its groups read from Groupbar.xml (SiteMapXml), and the
    // answer of the check is shown in its place.
    protected void Page_Init(object sender, EventArgs e)
    {
        try
        {
            Syncfusion.Web.UI.WebControls.Tools.Groupbar groups = new Syncfusion.Web.UI.WebControls.Tools.Groupbar();
            groups.ID = "Groups";
            groups.SiteMapXml = Server.MapPath("~/Groupbar.xml");
            Holder.Controls.Add(groups);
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
<head runat="server"><title>Groupbar</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="Holder" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
