// The client side of the shared waiting popup: SF_WaitingPopup takes its data (alignment, offsets,
// element to disable, time-outs) through LoadAttributes, shows the popup aligned to its parent
// element or to the window, greys out the element to disable, offers its cancel button after the
// time span and hides itself after the close time-out (calling the page's OnTimeOut then).
function SF_WaitingPopup(id) {
    this.id = id;
    this.data = {};
    this.timers = [];
}
SF_WaitingPopup.prototype.LoadAttributes = function (list) {
    for (var i = 0; i < list.length; i++) if (list[i].ID === this.id) this.data = list[i].Attributes;
};
SF_WaitingPopup.prototype.Number = function (name) { return parseInt(this.data[name] || "0", 10); };
SF_WaitingPopup.prototype.Create = function () {
    var popup = document.getElementById(this.id), cancel = document.getElementById(this.id + "_Cancel"), self = this;
    if (cancel) cancel.onclick = function () {
        self.Hide();
        var handler = popup.getAttribute("OnCancelButtonClick");
        if (handler && typeof window[handler] === "function") window[handler](self);
    };
    if (popup && popup.getAttribute("InitShown") === "True") this.Show();
};
SF_WaitingPopup.prototype.GetFrame = function (popup) {
    if (this.Number("PositionParent") == 0 && popup.parentNode && popup.parentNode.getBoundingClientRect) {
        var r = popup.parentNode.getBoundingClientRect();
        return { left: r.left + window.pageXOffset, top: r.top + window.pageYOffset, width: r.width, height: r.height };
    }
    return { left: window.pageXOffset, top: window.pageYOffset, width: window.innerWidth, height: window.innerHeight };
};
SF_WaitingPopup.prototype.Show = function () {
    var popup = document.getElementById(this.id), self = this;
    if (!popup) return;
    popup.style.visibility = "visible";
    var frame = this.GetFrame(popup), w = popup.offsetWidth, h = popup.offsetHeight, align = this.Number("Align");
    // PopupAlignType: TopLeft, TopCentre, TopRight, BottomLeft, BottomCentre, BottomRight,
    // MiddleLeft, MiddleCentre, MiddleRight.
    var column = [0, 1, 2, 0, 1, 2, 0, 1, 2][align], row = [0, 0, 0, 2, 2, 2, 1, 1, 1][align];
    popup.style.left = (frame.left + column * (frame.width - w) / 2 + this.Number("OffsetX")) + "px";
    popup.style.top = (frame.top + row * (frame.height - h) / 2 + this.Number("OffsetY")) + "px";
    var overlay = document.getElementById(this.id + "_Disable"), target = this.data.DisableOnShowElID && document.getElementById(this.data.DisableOnShowElID);
    if (overlay && target && target.getBoundingClientRect) {
        var r = target.getBoundingClientRect(), p = popup.getBoundingClientRect();
        overlay.style.left = (r.left - p.left) + "px";
        overlay.style.top = (r.top - p.top) + "px";
        overlay.style.width = r.width + "px";
        overlay.style.height = r.height + "px";
        overlay.style.visibility = "visible";
    }
    this.ClearTimers();
    var cancel = document.getElementById(this.id + "_Cancel");
    if (cancel && this.Number("TimeSpan") > 0)
        this.timers.push(setTimeout(function () { cancel.style.display = ""; }, this.Number("TimeSpan")));
    if (this.Number("CloseTimeOut") > 0)
        this.timers.push(setTimeout(function () {
            self.Hide();
            var onTimeOut = popup.getAttribute("OnTimeOut");
            if (onTimeOut && typeof window[onTimeOut] === "function") window[onTimeOut](self);
        }, this.Number("CloseTimeOut")));
};
SF_WaitingPopup.prototype.ClearTimers = function () {
    for (var i = 0; i < this.timers.length; i++) clearTimeout(this.timers[i]);
    this.timers = [];
};
SF_WaitingPopup.prototype.Hide = function () {
    var popup = document.getElementById(this.id), overlay = document.getElementById(this.id + "_Disable"), cancel = document.getElementById(this.id + "_Cancel");
    this.ClearTimers();
    if (popup) popup.style.visibility = "hidden";
    if (overlay) overlay.style.visibility = "hidden";
    if (cancel) cancel.style.display = "none";
};
