<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Popup</title></head>
<body>
  <form id="form1" runat="server">
    <input type="button" id="Opener" value="Open the popup" />
    <tools:PopupControlContainer ID="Popup1" runat="server" ParentControlID="Opener" InitiallyShown="true">
      <p>The popup's content.</p>
    </tools:PopupControlContainer>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
