<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Ribbon</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <tools:Ribbon ID="Ribbon1" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
