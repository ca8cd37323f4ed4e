/*
 * Values for the type attribute of input elements: hidden, password, button and submit.
 */
namespace Syncfusion.Mvc.Shared.Html
{
    public class InputTypeConstants
    {
        public const string Hidden = "hidden";
        public const string Password = "password";
        public const string Button = "button";
        public const string Submit = "submit";
    }
}
