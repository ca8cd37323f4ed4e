<%@ Page Language="C#" %>
<script runat="server">
    protected void Fruits_ItemCheckChanged(object sender, MultiSelectionDropDownEventArgs e)
    {
        Changed.Text = "Checked: " + HttpUtility.HtmlEncode(e.MultiSelectionDropDown.Text);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Multi-selection drop-down</title>
  <link rel="stylesheet" type="text/css" href="dropdowns.css" /></head>
<body>
  <form id="form1" runat="server">
    <%-- Each drop-down's root is 1px high (its content overflows it), so each gets a block of its own height. --%>
    <div style="height:30px">
    <tools:MultiSelectionDropDown ID="Fruits" runat="server" Width="250px" OnItemCheckChanged="Fruits_ItemCheckChanged">
      <Items>
        <asp:ListItem Value="a">Apple</asp:ListItem>
        <asp:ListItem Value="b" Selected="True">Banana</asp:ListItem>
        <asp:ListItem Value="c">Cherry</asp:ListItem>
      </Items>
    </tools:MultiSelectionDropDown>
    </div>
    <div style="height:30px">
    <tools:MultiSelectionDropDown ID="Colours" runat="server" Width="250px" DataSourceID="ColourData"
      DataTextField="Name" DataValueField="Code" TextSeparator=" / " />
    </div>
    <asp:XmlDataSource ID="ColourData" runat="server" XPath="colours/colour">
      <Data><colours><colour Name="Red" Code="r" /><colour Name="Green" Code="g" /></colours></Data>
    </asp:XmlDataSource>
    <p><asp:Label ID="Changed" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
