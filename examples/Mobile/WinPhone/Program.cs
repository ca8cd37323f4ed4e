// Does the host's part for the Forms tree map on the Windows Phone platform: starts it (its Forms.Init registers
// 018's renderer), renders and lays out the tree map and prints what the native tree map holds. The Forms tab view
// (010, in build/Mobile) has no Windows Phone renderer among the parts.
// Usage: MobileWinPhone.Example [data.json]
using System;
using System.IO;
using Xamarin.Forms;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length > 1)
        {
            Console.Error.WriteLine("usage: MobileWinPhone.Example [data.json]");
            return 2;
        }

        var rows = Page.Read(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "population.json"));
        if (rows == null)
        {
            return 1;
        }

        var tree = Page.CreateTreeMap(rows);
        Xamarin.Forms.Platform.WinPhone.Forms.Init();
        var renderer = (Syncfusion.ObviTro.XForms.WinPhone.ObviTroRenderer)Xamarin.Forms.Platform.WinPhone.Platform.CreateRenderer(tree);
        tree.Layout(new Rectangle(0, 0, 360, 300));
        Page.PrintXamlTreeMap(renderer.Control);
        return 0;
    }
}
