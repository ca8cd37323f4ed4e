// The client side of the callback controls: each control's object sends a callback with an
// argument and refills the control's element with the answer, its text length first
// ("length|text"), followed by a script bringing the object up to date.
var __SFControlCollection = window.__SFControlCollection || {};
function SFCallbackControl(clientId, serverId, objectId) {
    this.ClientId = clientId;
    this.ServerId = serverId;
    this.ObjectId = objectId;
}
SFCallbackControl.prototype.Run = function (script) {
    if (script) (new Function(script)).call(this);
};
SFCallbackControl.prototype.GetWaitingPopup = function () {
    return this.WaitingPopupObject ? window[this.WaitingPopupObject] : null;
};
SFCallbackControl.prototype.PerformCallback = function (arg) {
    this.Run(this.BeforeCallbackScript);
    if (this.StatusBarText) window.status = this.StatusBarText;
    var popup = this.GetWaitingPopup();
    if (popup) popup.Show();
    this.DoCallback(arg, this);
    this.Run(this.AfterCallbackScript);
};
SFCallbackControl.prototype.EndCallback = function () {
    var popup = this.GetWaitingPopup();
    if (popup) popup.Hide();
    if (this.StatusBarText) window.status = "";
};
SFCallbackControl.prototype.ProcessResult = function (result) {
    this.Run(this.BeforeCallbackResponseProcessingScript);
    var bar = result.indexOf("|"), length = parseInt(result.substring(0, bar), 10);
    this.Refresh(result.substr(bar + 1, length));
    this.Run(result.substring(bar + 1 + length));
    this.EndCallback();
    this.Run(this.AfterCallbackResponseProcessedScript);
};
SFCallbackControl.prototype.Refresh = function (text) {
    var element = document.getElementById(this.ClientId);
    if (element) element.innerHTML = text;
};
function SFCallbackControl_Find(serverId) {
    for (var name in __SFControlCollection)
        if (__SFControlCollection[name].ServerId === serverId) return __SFControlCollection[name];
    return null;
}
function SFCallBackControl_OnCallback(result, context) {
    context.ProcessResult(result);
}
function SFCallBackControl_OnError(message, context) {
    if (context && context.EndCallback) context.EndCallback();
}
