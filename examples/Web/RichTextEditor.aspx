<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (IsPostBack)
            Saved.Text = Page.IsValid ? "Saved: " + HttpUtility.HtmlEncode(Editor.Html) : "Nothing saved.";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rich text editor</title></head>
<body>
  <form id="form1" runat="server">
    <tools:RichTextEditor ID="Editor" runat="server" ShowStandardToolbar="false" Html="&lt;p&gt;Some &lt;b&gt;bold&lt;/b&gt; text.&lt;/p&gt;" />
    <tools:RequiredFieldValidator ID="EditorRequired" runat="server" ControlToValidate="Editor" ErrorMessage="The text is required." />
    <asp:Button ID="Send" runat="server" Text="Save" />
    <p><asp:Label ID="Saved" runat="server" /></p>
  </form>
</body>
</html>
