<%@ Page Language="C#" %>
<%@ Import Namespace="System.ComponentModel" %>
<%@ Import Namespace="Syncfusion.Web.UI.WebControls.Tools" %>
<script runat="server">
    // The edit boxes check their licence when they are created; each is created here, and the
    // answer of the check is shown in its place.
    protected void Page_Init(object sender, EventArgs e)
    {
        Add("MaskedEditTextBox", delegate { return new MaskedEditTextBox(); });
        Add("NumericTextBox", delegate { return new NumericTextBox(); });
        Add("PercentTextBox", delegate { return new PercentTextBox(); });
        Add("CurrencyTextBox", delegate { return new CurrencyTextBox(); });
        Add("DateTimeTextBox", delegate { return new DateTimeTextBox(); });
        Add("DropDownCalendarControl", delegate { return new DropDownCalendarControl(); });
    }

    private void Add(string name, Func<Control> create)
    {
        Panel row = new Panel();
        row.ID = name + "Row";
        row.Controls.Add(new LiteralControl("<h2>" + name + "</h2>"));
        try
        {
            Control box = create();
            box.ID = name;
            row.Controls.Add(box);
        }
        catch (LicenseException ex)
        {
            Label refused = new Label();
            refused.CssClass = "licence-refused";
            refused.Text = HttpUtility.HtmlEncode(ex.Message);
            row.Controls.Add(refused);
        }
        Boxes.Controls.Add(row);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Edit boxes</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="Boxes" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
