<%@ Page Language="C#" %>
<script runat="server">
    // The tab strip and the tree view make their items from Sections.xml on every request,
    // through their bindings (the tree's by element name). The Downloads node has its sub nodes given by
    // the server: expanding it posts back, and the handler gives it its nodes.
    protected void Tree_NodeExpanded(object sender, Syncfusion.Web.UI.WebControls.Tools.TreeViewNodeEventArgs e)
    {
        if (e.Node.Value == "D" && e.Node.Items.Count == 0)
        {
            e.Node.Items.Add(new Syncfusion.Web.UI.WebControls.Tools.TreeViewNode("Setup"));
            e.Node.Items.Add(new Syncfusion.Web.UI.WebControls.Tools.TreeViewNode("Samples"));
        }
        Expanded.Text = "Expanded: " + e.Node.Text;
    }

    protected void Page_PreRenderComplete(object sender, EventArgs e)
    {
        System.Collections.Generic.List<string> selected = new System.Collections.Generic.List<string>();
        foreach (Syncfusion.Web.UI.WebControls.Tools.TabStripItem item in Tabs.SelectedItems)
            selected.Add(item.Text);
        Result.Text = "Selected: " + string.Join(" / ", selected.ToArray());
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Data binding</title></head>
<body>
  <form id="form1" runat="server">
    <asp:XmlDataSource ID="SectionsData" runat="server" DataFile="~/Sections.xml" XPath="/Sections/*" />
    <tools:TabStrip ID="Tabs" runat="server" DataSourceID="SectionsData" AutoPostBack="true">
      <DataBindings>
        <tools:TabStripItemBinding TextField="Name" ToolTipField="Tip" SelectedField="Selected" NavigateUrlField="Url" DisabledField="Off" />
      </DataBindings>
    </tools:TabStrip>
    <tools:TreeView ID="Tree" runat="server" DataSourceID="SectionsData" ShowCheckBoxes="true"
      OnNodeExpanded="Tree_NodeExpanded">
      <DataBindings>
        <tools:TreeViewItemBinding DataMember="Section" TextField="Name" ValueField="Code" Expanded="true" />
        <tools:TreeViewItemBinding DataMember="Page" TextField="Name" ValueField="Code" CheckedField="Checked" Selectable="false" />
        <tools:TreeViewItemBinding DataMember="Download" TextField="Name" ValueField="Code" ExpandMode="ServerSide" />
      </DataBindings>
    </tools:TreeView>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Expanded" runat="server" />
    <asp:Label ID="Result" runat="server" />
  </form>
</body>
</html>
