/*
 * Builds the list for the calculator culture picker. The list starts with three special entries,
 * followed by every specific culture the runtime reports. The response also carries the index to
 * preselect, derived from the control's SpecialCultureValue. The set-culture handler later parses
 * these same texts, so the entry format here and the parsing there must stay in step.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using System.ComponentModel.Design;
using System.Composition;
using System.Globalization;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("CalculatorCultureEditorDialog")]
[Shared]
internal class CalculatorCultureEditorFormHandler :
    RequestHandler<CalculatorCultureEditorEndpoint.Request, CalculatorCultureEditorEndpoint.Response>
{
    /// <summary>
    /// Held on the shared handler instance and replaced with a new list each time a control is
    /// processed.
    /// </summary>
    private ListBoxData? listBoxData;

    public override CalculatorCultureEditorEndpoint.Response HandleRequest(CalculatorCultureEditorEndpoint.Request request)
    {
        CalculatorControl? calculatorControl = (CalculatorControl)request.CalculatorControl;
        calculatorControl.Site.GetRequiredService<IServiceProvider>();
        if (calculatorControl != null)
        {
            listBoxData = new ListBoxData();
            listBoxData.Items.Add("(Default)");
            listBoxData.Items.Add("(UICulture)");
            listBoxData.Items.Add("(InstalledUICulture)");
            var specificCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            foreach (CultureInfo cultureInfo in specificCultures)
            {            
                // Keep the culture name first and free of spaces, because the set-culture handler
                // reads everything before the first space; for example, "de-DE  German (Germany)"
                // gives back "de-DE".
                listBoxData.Items.Add(cultureInfo.Name + "  " + cultureInfo.EnglishName);
            }

            // Only the three special values map to rows 0 to 2. Any other value, such as an
            // explicit culture, leaves the index at -1, so no row is preselected.
            if (calculatorControl.SpecialCultureValue == SpecialCultureValues.Default)
            {
                listBoxData.SelectedIndex = 0;
            }
            else if (calculatorControl.SpecialCultureValue == SpecialCultureValues.UICulture)
            {
                listBoxData.SelectedIndex = 1;
            }
            else if (calculatorControl.SpecialCultureValue == SpecialCultureValues.InstalledUICulture)
            {
                listBoxData.SelectedIndex = 2;
            }
            else
            {
                listBoxData.SelectedIndex = -1;
            }
        }

        return new CalculatorCultureEditorEndpoint.Response(listBoxData);
    }
}
