<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            News.DataSource = new string[] { "First news", "Second news", "Third news" };
            News.DataBind();
        }
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rotator</title></head>
<body>
  <form id="form1" runat="server">
    <tools:Rotator ID="News" runat="server" Width="300px" Height="40px" Interval="2000" SlideCssClass="slide">
      <SlideTemplate><b><%# Container.DataItem %></b></SlideTemplate>
    </tools:Rotator>
    <tools:Rotator ID="Show" runat="server" RotationType="SlideShow" DataSourceID="Slides" Width="300px" Height="40px">
      <SlideTemplate><i><%# Eval("Text") %></i></SlideTemplate>
    </tools:Rotator>
    <asp:XmlDataSource ID="Slides" runat="server" XPath="slides/slide">
      <Data><slides><slide Text="Slide one" /><slide Text="Slide two" /></slides></Data>
    </asp:XmlDataSource>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
