<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        // The date picker's default date, on each request as markup would set it (mono's page
        // compiler takes no dates from the markup).
        Picker.DefaultDate = new DateTime(2024, 5, 15);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The second slider's step and the date picker's earliest date are set from code on the
        // first request only.
        if (!IsPostBack)
        {
            Stepped.Step = 25;
            Picker.MinDate = new DateTime(2024, 5, 2);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>jQuery UI controls</title>
  <link rel="stylesheet" type="text/css" href="node_modules/jquery-ui/themes/base/jquery-ui.css" /></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <sf:jQueryUIAccordion ID="Accordion" runat="server" Active="1" Collapsible="true">
      <sf:jQueryUIAccordionItem runat="server" Text="First section"><p>The first section.</p></sf:jQueryUIAccordionItem>
      <sf:jQueryUIAccordionItem runat="server" Text="Second section"><p>The second section.</p></sf:jQueryUIAccordionItem>
    </sf:jQueryUIAccordion>
    <sf:jQueryUITab ID="Tabs" runat="server" Selected="1">
      <sf:jQueryUITabItem runat="server" Text="First tab"><p>The first tab.</p></sf:jQueryUITabItem>
      <sf:jQueryUITabItem runat="server" Text="Second tab"><p>The second tab.</p></sf:jQueryUITabItem>
    </sf:jQueryUITab>
    <sf:jQueryUIDatePicker ID="Picker" runat="server" />
    <sf:jQueryUISlider ID="Slider" runat="server" Min="0" Max="50" Value="20" />
    <sf:jQueryUISlider ID="Stepped" runat="server" Min="0" Max="200" />
    <sf:jQueryUIDialog ID="Dialog" runat="server" HeaderText="A dialog" AutoOpen="true">
      <DialogContent><p>The dialog's content.</p></DialogContent>
    </sf:jQueryUIDialog>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
