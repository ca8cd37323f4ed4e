<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataTable fruits = new DataTable();
            fruits.Columns.Add("Name");
            fruits.Columns.Add("Colour");
            fruits.Rows.Add("Apple", "Red");
            fruits.Rows.Add("Banana", "Yellow");
            fruits.Rows.Add("Plum", "Purple");
            Combo.DataSource = fruits;
            Combo.DataBind();
        }
    }

    protected void Combo_SelectedIndexChanged(object sender, MultiColumnDropDownComboEventArgs e)
    {
        Picked.Text = "Picked row " + Combo.SelectedIndex + ": " + Combo.Text;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Multi-column drop-down combo</title>
  <link rel="stylesheet" type="text/css" href="dropdowns.css" /></head>
<body>
  <form id="form1" runat="server">
    <tools:MultiColumnDropDownCombo ID="Combo" runat="server" Width="200px" DataTextFormatField="{Name} ({Colour})" AutoPostBackOnSelectedIndexChanged="true"
      OnSelectedIndexChanged="Combo_SelectedIndexChanged" />
    <p><asp:Label ID="Picked" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
