// The client side of the progress bar: a callback control whose object, once started, asks the
// server for the bar's value every Frequency milliseconds until it reaches 100; each answer
// refills the bar. The text may also go to another element of the page.
function ProgressBarObject(clientId, serverId, objectId) {
    SFCallbackControl.call(this, clientId, serverId, objectId);
    this.Value = 0;
    this.Frequency = 1000;
    this.ExternalTextId = "";
    this.timer = null;
}
ProgressBarObject.prototype = new SFCallbackControl();
ProgressBarObject.prototype.SetProgress = function (value, text) {
    this.Value = value;
    var external = this.ExternalTextId && document.getElementById(this.ExternalTextId);
    if (external) external.innerHTML = text;
};
ProgressBarObject.prototype.Start = function () {
    var self = this;
    this.Stop();
    this.timer = setInterval(function () {
        if (self.Value >= 100) self.Stop();
        else self.PerformCallback("progress");
    }, this.Frequency);
};
ProgressBarObject.prototype.Stop = function () {
    if (this.timer) clearInterval(this.timer);
    this.timer = null;
};
// Waiting mode: the bar of the given width (in percent) runs to and fro, a percent a step.
ProgressBarObject.prototype.StartWaiting = function (interval, width) {
    var bar = document.getElementById(this.ClientId + "_Progress"), left = 0, step = 1;
    if (!bar || this.waiting) return;
    this.waiting = setInterval(function () {
        if (left + step < 0 || left + step > 100 - width) step = -step;
        left += step;
        bar.style.marginLeft = left + "%";
    }, Math.max(interval, 10));
};
