/*
 * Declares handler signatures for callback events, one with cancellable arguments.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
    public delegate void CallbackEventHandler(object sender, CallbackEventArgs e);

    public delegate void CancellableCallbackEventHandler(object sender, CancellableCallbackEventArgs e);
}
