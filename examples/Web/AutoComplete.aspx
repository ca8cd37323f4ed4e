<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    // The box's data goes to the cache; the auto-complete handler answers the rows of its key
    // column that start with the typed text.
    protected void Page_Load(object sender, EventArgs e)
    {
        DataSet data = new DataSet();
        DataTable fruits = data.Tables.Add("Fruits");
        fruits.Columns.Add("Name", typeof(string));
        foreach (string name in new string[] { "Apple", "Apricot", "Banana", "Blackberry", "Cherry" })
            fruits.Rows.Add(name);
        Fruit.DataSource = data;
        Fruit.KeyField = "Name";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Auto-complete</title></head>
<body>
  <form id="form1" runat="server">
    <tools:AutoCompleteTextBox ID="Fruit" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <p>Matches are asked from <a href="AutoHandlerFile.axd?SrchKey=Ap&amp;ACID=Fruit">AutoHandlerFile.axd?SrchKey=Ap&amp;ACID=Fruit</a>.</p>
  </form>
</body>
</html>
