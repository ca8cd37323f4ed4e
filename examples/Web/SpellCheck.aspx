<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Spell check</title></head>
<body>
  <form id="form1" runat="server">
    <asp:TextBox ID="Text1" runat="server" TextMode="MultiLine" Rows="4" Columns="50" Text="Ther is a mispelt word in this sentence." />
    <input type="button" value="Check the spelling (callback)" onclick="window._sfSpell1.Check();" />
    <tools:SpellCheckControl ID="Spell1" runat="server" ControlToCheck="Text1" />
    <asp:TextBox ID="Text2" runat="server" Text="A secnd box, checked by the handler." />
    <input type="button" value="Check the spelling (handler)" onclick="window._sfSpell2.Check();" />
    <tools:SpellCheckControl ID="Spell2" runat="server" ControlToCheck="Text2" ChannelMode="HttpHandlers" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
