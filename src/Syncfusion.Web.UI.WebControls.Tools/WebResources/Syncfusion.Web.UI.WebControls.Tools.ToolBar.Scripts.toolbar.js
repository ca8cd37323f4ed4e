// The client side of the toolbar: SF_ToolBar swaps an item's classes and image as the mouse
// moves over it (the Class<State> and Img<State> attributes the server writes), calls the
// client-side select handlers, and posts the clicked item's ID back to the toolbar.
function SF_ToolBar(def) {
    this.ID = def.ID;
    this.Items = {};
    this.Shortcuts = {};
    var self = this;
    var images = def.Images || [];
    for (var i = 0; i < images.length; i++) { var img = new Image(); img.src = images[i]; }
    var keys = function (e) { self.OnKeyDown(e || window.event); };
    if (document.addEventListener) document.addEventListener("keydown", keys, false); else document.attachEvent("onkeydown", keys);
}
SF_ToolBar.prototype.Root = function () { return document.getElementById(this.ID); };
SF_ToolBar.prototype.RegisterItem = function (id) { this.Items[id] = true; };
SF_ToolBar.prototype.RegisterShortcut = function (shortcut, id) { this.Shortcuts[shortcut.toUpperCase()] = id; };
SF_ToolBar.prototype.IsDisabled = function (el) { return String(el.getAttribute("ClntIsDisabled")).toLowerCase() === "true"; };
SF_ToolBar.prototype.SetState = function (el, state) {
    if (String(el.getAttribute("ClntPushed")).toLowerCase() === "true" && state === "Default") state = "Pushed";
    var all = [el].concat(Array.prototype.slice.call(el.getElementsByTagName("*")));
    for (var i = 0; i < all.length; i++) {
        var cls = all[i].getAttribute("Class" + state) || all[i].getAttribute("ClassDefault");
        if (cls) all[i].className = cls;
        var img = all[i].getAttribute("Img" + state) || all[i].getAttribute("ImgDefault");
        if (img && all[i].tagName === "IMG") all[i].src = img;
    }
};
SF_ToolBar.prototype.OnMouseOver = function (el, e) {
    if (this.IsDisabled(el)) return;
    this.SetState(el, "Hover");
    var fn = this.Root().getAttribute("ClientOnItemMouseOver");
    if (fn && window[fn]) window[fn](this, el.id);
};
SF_ToolBar.prototype.OnMouseOut = function (el, e) {
    if (this.IsDisabled(el)) return;
    this.SetState(el, "Default");
    var fn = this.Root().getAttribute("ClientOnItemMouseOut");
    if (fn && window[fn]) window[fn](this, el.id);
};
SF_ToolBar.prototype.OnMouseMove = function (el, e) { };
SF_ToolBar.prototype.OnMouseDown = function (el, e) { if (!this.IsDisabled(el)) this.SetState(el, "Active"); };
SF_ToolBar.prototype.OnMouseUp = function (el, e) { if (!this.IsDisabled(el)) this.SetState(el, "Hover"); };
SF_ToolBar.prototype.OnClick = function (el, e) { this.Select(el.getAttribute("ClntID") || el.id); };
SF_ToolBar.prototype.Select = function (id) {
    var el = document.getElementById(id), root = this.Root();
    if (!el || this.IsDisabled(el)) return;
    var handlers = [el.getAttribute("ClientOnItemSelect"), root.getAttribute("ClientOnItemSelect")];
    for (var i = 0; i < handlers.length; i++) {
        if (handlers[i] && window[handlers[i]] && window[handlers[i]](this, id) === false) return;
    }
    if (typeof __doPostBack === "function") __doPostBack(root.getAttribute("name"), id);
};
SF_ToolBar.prototype.OnKeyDown = function (e) {
    var parts = [];
    if (e.ctrlKey) parts.push("CTRL");
    if (e.altKey) parts.push("ALT");
    if (e.shiftKey) parts.push("SHIFT");
    parts.push(String.fromCharCode(e.keyCode));
    var id = this.Shortcuts[parts.join("+")];
    if (id) this.Select(id);
};
