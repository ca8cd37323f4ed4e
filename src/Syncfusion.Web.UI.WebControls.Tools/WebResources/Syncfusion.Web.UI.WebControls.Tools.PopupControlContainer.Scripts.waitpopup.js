// The client side of the waiting popup: SF_WaitingPopup shows the popup aligned to its parent
// element or to the window, greys out the element to disable while it is shown, and hides it
// again after the close time-out, if one is set (calling the page's OnTimeOut function then).
function SF_WaitingPopup(id) {
    this.id = id;
    this.offsetX = 0;
    this.offsetY = 0;
    this.disableId = "";
    this.closeTimeOut = 0;
    this.align = 0;
    this.positionParent = 0;
    this.timer = null;
}
SF_WaitingPopup.prototype.SetOffsetX = function (x) { this.offsetX = x; };
SF_WaitingPopup.prototype.SetOffsetY = function (y) { this.offsetY = y; };
SF_WaitingPopup.prototype.SetDisableOnShowElID = function (id) { this.disableId = id; };
SF_WaitingPopup.prototype.SetCloseTimeOut = function (ms) { this.closeTimeOut = ms; };
SF_WaitingPopup.prototype.SetAlign = function (align) { this.align = align; };
SF_WaitingPopup.prototype.SetPositionParent = function (parent) { this.positionParent = parent; };
SF_WaitingPopup.prototype.Create = function () {
    var popup = document.getElementById(this.id);
    if (popup && popup.getAttribute("InitShown") === "True") this.Show();
};
// The rectangle the popup is aligned to: the parent element (PositionParent Element) or the
// window (Screen).
SF_WaitingPopup.prototype.GetFrame = function (popup) {
    if (this.positionParent == 0 && popup.parentNode && popup.parentNode.getBoundingClientRect) {
        var r = popup.parentNode.getBoundingClientRect();
        return { left: r.left + window.pageXOffset, top: r.top + window.pageYOffset, width: r.width, height: r.height };
    }
    return { left: window.pageXOffset, top: window.pageYOffset, width: window.innerWidth, height: window.innerHeight };
};
SF_WaitingPopup.prototype.Show = function () {
    var popup = document.getElementById(this.id), self = this;
    if (!popup) return;
    popup.style.visibility = "visible";
    var frame = this.GetFrame(popup), w = popup.offsetWidth, h = popup.offsetHeight;
    // PopupAlignType: TopLeft, TopCentre, TopRight, BottomLeft, BottomCentre, BottomRight,
    // MiddleLeft, MiddleCentre, MiddleRight.
    var column = [0, 1, 2, 0, 1, 2, 0, 1, 2][this.align], row = [0, 0, 0, 2, 2, 2, 1, 1, 1][this.align];
    popup.style.left = (frame.left + column * (frame.width - w) / 2 + this.offsetX) + "px";
    popup.style.top = (frame.top + row * (frame.height - h) / 2 + this.offsetY) + "px";
    var overlay = document.getElementById(this.id + "_Disable"), target = this.disableId && document.getElementById(this.disableId);
    if (overlay && target && target.getBoundingClientRect) {
        // The overlay sits inside the popup, so it is placed relative to the popup.
        var r = target.getBoundingClientRect(), p = popup.getBoundingClientRect();
        overlay.style.left = (r.left - p.left) + "px";
        overlay.style.top = (r.top - p.top) + "px";
        overlay.style.width = r.width + "px";
        overlay.style.height = r.height + "px";
        overlay.style.visibility = "visible";
    }
    if (this.timer) clearTimeout(this.timer);
    if (this.closeTimeOut > 0)
        this.timer = setTimeout(function () {
            self.Hide();
            var onTimeOut = popup.getAttribute("OnTimeOut");
            if (onTimeOut && typeof window[onTimeOut] === "function") window[onTimeOut](self);
        }, this.closeTimeOut);
};
SF_WaitingPopup.prototype.Hide = function () {
    var popup = document.getElementById(this.id), overlay = document.getElementById(this.id + "_Disable");
    if (this.timer) { clearTimeout(this.timer); this.timer = null; }
    if (popup) popup.style.visibility = "hidden";
    if (overlay) overlay.style.visibility = "hidden";
};
