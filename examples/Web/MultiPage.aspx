<%@ Page Language="C#" %>
<script runat="server">
    protected void Pages_SelectedIndexChanged(object sender, EventArgs e)
    {
        Shown.Text = "Now showing page " + (Pages.SelectedIndex + 1);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Multi-page</title></head>
<body>
  <form id="form1" runat="server">
    <input type="button" value="First" onclick="_sfPages.SetSelectedIndex(0);" />
    <input type="button" value="Second" onclick="_sfPages.SetSelectedIndex(1);" />
    <tools:MultiPage ID="Pages" runat="server" OnSelectedIndexChanged="Pages_SelectedIndexChanged">
      <tools:PageView ID="First" runat="server"><p>The first page.</p></tools:PageView>
      <tools:PageView ID="Second" runat="server"><p>The second page.</p></tools:PageView>
    </tools:MultiPage>
    <p><asp:Label ID="Shown" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
