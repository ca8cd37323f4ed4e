/*
 * Declares a bindable type with no members beyond what BindableObject provides.
 */
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    public class ColorMapping: BindableObject
    {
    }
}
