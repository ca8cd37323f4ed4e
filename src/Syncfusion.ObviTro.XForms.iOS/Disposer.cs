/*
 * Tears down the native iOS tree map behind a Forms control by calling its DisposeTreeMap method,
 * with no arguments, through the renderer's reflection helper.
 */
using Syncfusion.ObviTro.iOS;


namespace Syncfusion.ObviTro.XForms.iOS
{
    internal static class Disposer
    {
        internal static void Dispose(ObviTro maps)
        {
            Syncfusion.ObviTro.iOS.ObviTro nativeObject = maps.NativeObject as Syncfusion.ObviTro.iOS.ObviTro;
            if(nativeObject != null)
            {
                ObviTroRenderer.InvokeInternalMethod(typeof(Syncfusion.ObviTro.iOS.ObviTro), nativeObject, "DisposeTreeMap", null);
            }
        }

    }
}
