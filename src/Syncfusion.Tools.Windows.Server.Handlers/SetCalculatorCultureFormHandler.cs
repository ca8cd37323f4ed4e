/*
 * Applies the culture picked in the calculator culture list back to the CalculatorControl. Each of
 * the three special strings sets its SpecialCultureValue and a culture rebuilt from the LCID of
 * the current, current UI or installed UI culture. Any other string is read as a culture name
 * followed by a space; this sets SpecialCultureValue to None and builds the culture from that
 * name. A null culture string leaves the control unchanged.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using System.Composition;
using System.Globalization;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("SetCalculatorCultureEditor")]
[Shared]
internal class SetCalculatorCultureFormHandler :
    RequestHandler<SetCalculatorCultureEndpoint.Request, SetCalculatorCultureEndpoint.Response>
{
    public override SetCalculatorCultureEndpoint.Response HandleRequest(SetCalculatorCultureEndpoint.Request request)
    {
        CalculatorControl? calc = (CalculatorControl)request.CalculatorControl;
        calc.Site.GetRequiredService<IServiceProvider>();

        if (calc != null && request.CalculatorCulture != null)
        {
            if (request.CalculatorCulture.Equals("(Default)"))
            {
                calc.SpecialCultureValue = SpecialCultureValues.Default;
                // The culture is rebuilt from the LCID so the control's UseUserOverride setting is
                // applied, rather than assigning CurrentCulture itself.
                calc.Culture = new CultureInfo(CultureInfo.CurrentCulture.LCID,
                                                        calc.UseUserOverride);
            }
            else if (request.CalculatorCulture.Equals("(UICulture)"))
            {
                calc.SpecialCultureValue = SpecialCultureValues.UICulture;
                calc.Culture = new
                    CultureInfo(CultureInfo.CurrentUICulture.LCID, calc.UseUserOverride);
            }
            else if (request.CalculatorCulture.Equals("(InstalledUICulture)"))
            {
                calc.SpecialCultureValue =
                    SpecialCultureValues.InstalledUICulture;
                calc.Culture = new
                    CultureInfo(CultureInfo.InstalledUICulture.LCID, calc.UseUserOverride);
            }
            else
            {
                // Relies on the list text format of name, two spaces, English name: "fr-FR  French
                // (France)" gives pos 5 and strCulture "fr-FR". A string with no space gives pos
                // -1, and Substring then throws.
                int pos = request.CalculatorCulture.IndexOf(" ");
                string strCulture = request.CalculatorCulture.Substring(0, pos);

                calc.SpecialCultureValue = SpecialCultureValues.None;
                calc.Culture = new CultureInfo(strCulture, calc.UseUserOverride);
            }
        }

        return new SetCalculatorCultureEndpoint.Response();
    }
}
