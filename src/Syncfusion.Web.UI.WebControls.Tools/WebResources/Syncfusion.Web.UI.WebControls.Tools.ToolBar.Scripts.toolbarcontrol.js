// The client side of the toolbar of the hierarchy-control base: LoadAttributes puts the data the
// server wrote for each element (its item, its classes and images in each state) on the
// element. The mouse gives an item its hover and active look; a click calls the client-side
// select handlers, then goes to the item's page or posts the item back (a toggle button is
// pushed or released by the server).
function SF_ToolBarControl() {
    this.Root = null;
}
SF_ToolBarControl.prototype.LoadAttributes = function (data) {
    for (var i = 0; i < data.length; i++) {
        var el = document.getElementById(data[i].ID);
        if (!el) continue;
        for (var name in data[i].Attributes) el.setAttribute(name, data[i].Attributes[name]);
        if (data[i].Attributes.IsRoot) this.Root = el;
    }
};
SF_ToolBarControl.prototype.Create = function () { };
SF_ToolBarControl.prototype.Is = function (el, name) { return String(el.getAttribute(name)).toLowerCase() === "true"; };
SF_ToolBarControl.prototype.SetState = function (el, state) {
    if (state === "Default" && this.Is(el, "Pushed")) state = "Pushed";
    var all = [el].concat(Array.prototype.slice.call(el.getElementsByTagName("*")));
    for (var i = 0; i < all.length; i++) {
        var cls = all[i].getAttribute("Class" + state) || all[i].getAttribute("ClassDefault");
        if (cls) all[i].className = cls;
        var img = all[i].getAttribute("Img" + state) || all[i].getAttribute("ImgDefault");
        if (img && all[i].tagName === "IMG") all[i].src = img;
    }
};
SF_ToolBarControl.prototype.Call = function (el, name, item) {
    var fn = el.getAttribute(name);
    return (fn && window[fn]) ? window[fn](this, item.getAttribute("ItemID")) : true;
};
SF_ToolBarControl.prototype.OnMouseOver = function (el, e) {
    if (this.Is(el, "Disabled")) return;
    this.SetState(el, "Hover");
    this.Call(this.Root, "ClientOnItemMouseOver", el);
};
SF_ToolBarControl.prototype.OnMouseOut = function (el, e) {
    if (this.Is(el, "Disabled")) return;
    this.SetState(el, "Default");
    this.Call(this.Root, "ClientOnItemMouseOut", el);
};
SF_ToolBarControl.prototype.OnMouseDown = function (el, e) { if (!this.Is(el, "Disabled")) this.SetState(el, "Active"); };
SF_ToolBarControl.prototype.OnMouseUp = function (el, e) { if (!this.Is(el, "Disabled")) this.SetState(el, "Hover"); };
SF_ToolBarControl.prototype.OnClick = function (el, e) {
    if (this.Is(el, "Disabled")) return;
    if (this.Call(el, "ClientOnItemSelect", el) === false || this.Call(this.Root, "ClientOnItemSelect", el) === false) return;
    var url = el.getAttribute("NavigateUrl");
    if (url) { window.location.href = url; return; }
    if (typeof __doPostBack === "function") __doPostBack(this.Root.getAttribute("Name"), el.getAttribute("ItemID"));
};
SF_ToolBarControl.prototype.OnDropDown = function (el, e) {
    e = e || window.event;
    if (e.stopPropagation) e.stopPropagation(); else e.cancelBubble = true;
    while (el && el.getAttribute("IsItem") === null) el = el.parentNode;
    if (el) this.Call(el, "ClientOnItemDropDown", el);
};
