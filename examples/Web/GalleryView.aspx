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

    // A click on an item posts it back.
    protected void Gallery_Click(object sender, Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl.GalleryClickEventArgs e)
    {
        Result.Text = "Clicked: " + HttpUtility.HtmlEncode(e.SelectedItem.Text);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>GalleryView</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:GalleryView ID="Gallery" runat="server" ItemsToShow="3" OnClick="Gallery_Click" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Result" runat="server" EnableViewState="false" />
  </form>
</body>
</html>
