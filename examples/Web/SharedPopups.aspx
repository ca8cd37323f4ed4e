<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Shared popups</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="Opener" value="Open the popup" />
    <sf:PopupControlContainer ID="Popup1" runat="server" ParentControlID="Opener" AutoFormat="Vista" PositionHorizontal="Far">
      <p>The popup's content.</p>
    </sf:PopupControlContainer>
    <div id="Work">
      <p>The page's work area: it is greyed out while the waiting popup is shown.</p>
      <input type="button" id="Start" value="Show the waiting popup" onclick="window._sfWait1.Show();" />
    </div>
    <sf:WaitingPopup ID="Wait1" runat="server" AutoFormat="Clock" DisableOnShowElementID="Work" TimeSpan="2000"
      PositionParent="Screen" Alignment="MiddleCentre" Width="120px" Height="60px">
      <p>Please wait&hellip;</p>
    </sf:WaitingPopup>
    <asp:UpdatePanel ID="Panel1" runat="server">
      <ContentTemplate>
        <asp:Button ID="Update" runat="server" Text="Update the panel" />
      </ContentTemplate>
    </asp:UpdatePanel>
    <sf:AjaxWaitingPopup ID="AjaxWait" runat="server" PopupString="Updating..." />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
