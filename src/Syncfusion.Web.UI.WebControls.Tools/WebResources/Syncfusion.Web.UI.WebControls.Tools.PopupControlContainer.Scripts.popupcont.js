// The client side of the popup container: SF_PopupCont shows the popup under its parent element
// on a click of the parent, and hides it on the next click elsewhere.
function SF_PopupCont(id, parentId) {
    this.id = id;
    this.parentId = parentId;
}
SF_PopupCont.prototype.Create = function () {
    var popup = document.getElementById(this.id), parent = document.getElementById(this.parentId);
    if (!popup) return;
    if (popup.getAttribute("InitShown") === "True") popup.style.visibility = "visible";
    if (!parent) return;
    var shown = false;
    parent.onclick = function (e) {
        popup.style.visibility = "visible";
        shown = true;
        (e || window.event).cancelBubble = true;
    };
    document.onclick = function () { if (shown) { popup.style.visibility = "hidden"; shown = false; } };
};
