<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Waiting popup</title></head>
<body>
  <form id="form1" runat="server">
    <div id="Work">
      <p>The page's work area: it is greyed out while the popup is shown.</p>
      <input type="button" id="Start" value="Show the waiting popup" onclick="window._sfWait1.Show();" />
    </div>
    <tools:WaitingPopup ID="Wait1" runat="server" DisableOnShowElementID="Work" CloseTimeOut="3000" PositionParent="Screen" Alignment="MiddleCentre">
      <p>Please wait&hellip;</p>
    </tools:WaitingPopup>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
