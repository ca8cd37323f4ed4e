/*
 * Design-tools request handler that turns a button type number sent by the client into a bitmap
 * from ButtonEdit's image store and returns that bitmap in the response. The number is cast to
 * ButtonTypes, and each listed member maps to one bitmap file name. Any other value falls back to
 * the browse image. The handler is exported under a fixed endpoint name and marked shared, and it
 * keeps no state between calls.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using System.Composition;
using System.Drawing;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("ButtonEditTypeEditorEndPoint")]
[Shared]
internal class ButtonEditTypeEditorHandler :
    RequestHandler<ButtonEditTypeEditorEndpoint.Request, ButtonEditTypeEditorEndpoint.Response>
{
    public override ButtonEditTypeEditorEndpoint.Response HandleRequest(ButtonEditTypeEditorEndpoint.Request request)
    {
        Image? image = null;
        // The cast does not check the range, so an integer that is not a defined ButtonTypes
        // member reaches the default branch; for example, 999 yields Browse.bmp.
        switch ((ButtonTypes)request.Value)
        {
            case ButtonTypes.Calculator:
                image = ButtonEdit.GetImage("Calculator.bmp");
                break;

            case ButtonTypes.Check:
                image = ButtonEdit.GetImage("Check.bmp");
                break;

            case ButtonTypes.Currency:
                image = ButtonEdit.GetImage("Currency.bmp");
                break;

            case ButtonTypes.Down:
                image = ButtonEdit.GetImage("Down.bmp");
                break;

            case ButtonTypes.Left:
                image = ButtonEdit.GetImage("Left.bmp");
                break;

            // LeftArrow uses the same Browse.bmp file as the default case, not a file of its own.
            case ButtonTypes.LeftArrow:
                image = ButtonEdit.GetImage("Browse.bmp");
                break;

            case ButtonTypes.Redo:
                image = ButtonEdit.GetImage("Redo.bmp");
                break;

            case ButtonTypes.Right:
                image = ButtonEdit.GetImage("Right.bmp");
                break;

            case ButtonTypes.Undo:
                image = ButtonEdit.GetImage("Undo.bmp");
                break;

            case ButtonTypes.Up:
                image = ButtonEdit.GetImage("Up.bmp");
                break;

            case ButtonTypes.LeftEnd:
                image = ButtonEdit.GetImage("Leftend.bmp");
                break;

            case ButtonTypes.RightEnd:
                image = ButtonEdit.GetImage("Rightend.bmp");
                break;

            default:
                image = ButtonEdit.GetImage("Browse.bmp");
                break;
        }

        return new ButtonEditTypeEditorEndpoint.Response(image);
    }
}
