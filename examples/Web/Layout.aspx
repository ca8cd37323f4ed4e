<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Layout</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:LayoutPanel ID="Panel1" runat="server" Title="A panel" Width="300px" Height="120px">
      <p>The panel's content.</p>
    </sf:LayoutPanel>
    <sf:LayoutTable ID="Table1" runat="server" Width="400px">
      <sf:LayoutTableRow runat="server">
        <sf:LayoutTableCell runat="server">Left cell</sf:LayoutTableCell>
        <sf:LayoutTableCell runat="server">Right cell</sf:LayoutTableCell>
      </sf:LayoutTableRow>
    </sf:LayoutTable>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
