// The client side of the callback multiplexer: one callback refreshes a control of the page,
// named by its server ID; the answer holds each refreshed control's answer, length first.
function CMObject(clientId, serverId, objectId) {
    SFCallbackControl.call(this, clientId, serverId, objectId);
}
CMObject.prototype = new SFCallbackControl();
CMObject.prototype.RefreshControl = function (serverId, arg) {
    this.Targets = [serverId];
    this.PerformCallback(serverId + "|" + arg);
};
CMObject.prototype.Refresh = function (text) {
    var i = 0, n = 0;
    while (i < text.length) {
        var bar = text.indexOf("|", i), length = parseInt(text.substring(i, bar), 10);
        var part = text.substr(bar + 1, length), target = SFCallbackControl_Find((this.Targets || [])[n++]);
        i = bar + 1 + length;
        if (target) target.ProcessResult(part);
    }
};
