// The client side of the shared popup container: the popup manager keeps the data of each popup
// (its position next to the parent element); SF_PopupCont shows the popup by its parent element
// on a click of the parent, and hides it on the next click elsewhere.
window._sfPopupManager = window._sfPopupManager || {
    data: {},
    LoadAttributes: function (id, list) {
        for (var i = 0; i < list.length; i++) if (list[i].ID === id) this.data[id] = list[i].Attributes;
    },
    Get: function (id, name) { var d = this.data[id]; return d ? d[name] : undefined; }
};
function SF_PopupCont(id, parentId) {
    this.id = id;
    this.parentId = parentId;
}
SF_PopupCont.prototype.Place = function (popup, parent) {
    var r = parent.getBoundingClientRect(), left = r.left + window.pageXOffset, top = r.bottom + window.pageYOffset;
    if (_sfPopupManager.Get(this.id, "PositionHorizontal") === "Far") left = r.right + window.pageXOffset - popup.offsetWidth;
    if (_sfPopupManager.Get(this.id, "PositionVertical") === "Top") top = r.top + window.pageYOffset - popup.offsetHeight;
    popup.style.left = left + "px";
    popup.style.top = top + "px";
};
SF_PopupCont.prototype.Create = function () {
    var popup = document.getElementById(this.id), parent = document.getElementById(this.parentId), self = this;
    if (!popup) return;
    if (popup.getAttribute("InitShown") === "True") popup.style.visibility = "visible";
    if (!parent) return;
    var shown = false;
    parent.onclick = function (e) {
        self.Place(popup, parent);
        popup.style.visibility = "visible";
        shown = true;
        (e || window.event).cancelBubble = true;
    };
    document.onclick = function () { if (shown) { popup.style.visibility = "hidden"; shown = false; } };
};
