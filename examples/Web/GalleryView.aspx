<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        foreach (string name in new string[] { "Red", "Green", "Blue" })
        {
            Syncfusion.Web.UI.WebControls.Shared.GalleryViewItem item = new Syncfusion.Web.UI.WebControls.Shared.GalleryViewItem();
            item.Text = name;
            Gallery.Items.Add(item);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>GalleryView</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:GalleryView ID="Gallery" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
