<%@ Page Language="C#" %>
<script runat="server">
    protected void Drop_TextChanged(object sender, GenericDropDownTextChangeEventArg e)
    {
        Changed.Text = "Text changed from '" + HttpUtility.HtmlEncode(e.OldText) + "' to '" + HttpUtility.HtmlEncode(Drop.Text) + "'";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Generic drop-down</title>
  <link rel="stylesheet" type="text/css" href="dropdowns.css" /></head>
<body>
  <form id="form1" runat="server">
    <tools:GenericDropDown ID="Drop" runat="server" Width="200px" Text="Apple" AutoPostBackOnTextChanged="true" OnTextChanged="Drop_TextChanged">
      <PopupControls>
        <p>The popup's content: pick a fruit.</p>
      </PopupControls>
    </tools:GenericDropDown>
    <p><asp:Label ID="Changed" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
