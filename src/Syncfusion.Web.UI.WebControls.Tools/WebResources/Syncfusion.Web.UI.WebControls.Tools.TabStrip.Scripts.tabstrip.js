// The client side of the tab strip: LoadAttributes puts the data the server wrote for each
// element (its look classes, its panel, its sub panel) on the element. A click selects a tab:
// the tab takes its pushed class, the other tabs of its panel let go, its sub panel shows and
// theirs hide, and the hidden field keeps the selected tabs for the next post back (with
// AutoPostBack the click posts back at once). A scrolled panel's tabs sit in a box between two
// scroll buttons, shown when the tabs go past the box; the tabs move while the mouse is over a
// button (or while it is down on it, with ScrollingType Click).
function SF_TabStrip() {
    this.Root = null;
}
SF_TabStrip.prototype.LoadAttributes = function (data) {
    for (var i = 0; i < data.length; i++) {
        var el = document.getElementById(data[i].ID);
        if (!el) continue;
        for (var name in data[i].Attributes) el.setAttribute(name, data[i].Attributes[name]);
        if (data[i].Attributes.IsRoot) this.Root = el;
    }
};
SF_TabStrip.prototype.Create = function () {
    this.Hidden = this.Root ? document.getElementById(this.Root.id + "_Selected") : null;
    var boxes = this.Root ? this.Root.getElementsByTagName("div") : [];
    for (var i = 0; i < boxes.length; i++) {
        if (boxes[i].getAttribute("PanelScrollEl")) this.SetupScroll(boxes[i]);
    }
};
SF_TabStrip.prototype.SetupScroll = function (box) {
    var panel = document.getElementById(box.getAttribute("PanelScrollEl"));
    if (!panel) return;
    box.style.width = box.getAttribute("OwnWidth") || box.style.width;
    box.style.height = box.getAttribute("OwnHeight") || (panel.offsetHeight + "px");
    var vertical = panel.offsetHeight > box.clientHeight;
    box.setAttribute("Vertical", vertical ? "True" : "False");
    var over = vertical ? panel.offsetHeight > box.clientHeight : panel.offsetWidth > box.clientWidth;
    var buttons = [document.getElementById(box.getAttribute("LeftScrollEl")), document.getElementById(box.getAttribute("RightScrollEl"))];
    for (var i = 0; i < buttons.length; i++) {
        if (!buttons[i]) continue;
        buttons[i].style.display = over ? "" : "none";
        buttons[i].style.visibility = over ? "visible" : "hidden";
        if (vertical) { buttons[i].style.left = "0"; buttons[i].style[i ? "bottom" : "top"] = "0"; }
        else buttons[i].style[i ? "right" : "left"] = "0";
    }
};
SF_TabStrip.prototype.StartScroll = function (button) {
    this.StopScroll();
    var box = button.parentNode, panel = document.getElementById(box.getAttribute("PanelScrollEl"));
    var vertical = this.Is(box, "Vertical"), step = this.Is(button, "UpNotDown") ? 5 : -5;
    var side = vertical ? "top" : "left";
    var min = vertical ? box.clientHeight - panel.offsetHeight : box.clientWidth - panel.offsetWidth;
    this.ScrollTimer = window.setInterval(function () {
        var at = (parseInt(panel.style[side], 10) || 0) + step;
        panel.style[side] = Math.max(Math.min(at, 0), Math.min(min, 0)) + "px";
    }, 30);
};
SF_TabStrip.prototype.StopScroll = function () {
    if (this.ScrollTimer) window.clearInterval(this.ScrollTimer);
    this.ScrollTimer = null;
};
SF_TabStrip.prototype.OnMouseOverScrollEl = function (el, e) { this.SetState(el, "Hover"); this.StartScroll(el); };
SF_TabStrip.prototype.OnMouseOutScrollEl = function (el, e) { this.SetState(el, "Default"); this.StopScroll(); };
SF_TabStrip.prototype.OnMouseDownScrollEl = function (el, e) { this.SetState(el, "Active"); this.StartScroll(el); };
SF_TabStrip.prototype.OnMouseUpScrollEl = function (el, e) { this.SetState(el, "Default"); this.StopScroll(); };
SF_TabStrip.prototype.Is = function (el, name) { return String(el.getAttribute(name)).toLowerCase() === "true"; };
SF_TabStrip.prototype.SetState = function (el, state) {
    var all = [el].concat(Array.prototype.slice.call(el.getElementsByTagName("*")));
    for (var i = 0; i < all.length; i++) {
        var cls = all[i].getAttribute("Class" + state) || all[i].getAttribute("ClassDefault");
        if (cls) all[i].className = cls;
        var img = all[i].getAttribute("Img" + state) || all[i].getAttribute("ImgDefault");
        if (img && all[i].tagName === "IMG") all[i].src = img;
    }
};
SF_TabStrip.prototype.Look = function (el) {
    var disabled = this.Is(el, "Disabled");
    return (this.Is(el, "Selected") && !disabled ? "Pushed" : "Default");
};
SF_TabStrip.prototype.Call = function (el, name) {
    var fn = el.getAttribute(name);
    return (fn && window[fn]) ? window[fn](this, el.id) : true;
};
SF_TabStrip.prototype.OnItemMouseOver = function (el, e) {
    if (this.Is(el, "Disabled")) return;
    if (!this.Is(el, "Selected")) this.SetState(el, "Hover");
    this.Call(el, "ClientOnItemMouseOver");
};
SF_TabStrip.prototype.OnItemMouseOut = function (el, e) {
    if (this.Is(el, "Disabled")) return;
    this.SetState(el, this.Look(el));
    this.Call(el, "ClientOnItemMouseOut");
};
SF_TabStrip.prototype.OnItemMouseDown = function (el, e) {
    if (!this.Is(el, "Disabled")) this.SetState(el, "Active");
};
SF_TabStrip.prototype.ShowPanel = function (id, show) {
    var panel = id ? document.getElementById(id) : null;
    if (panel && panel.getAttribute("ScrollBoxID")) panel = document.getElementById(panel.getAttribute("ScrollBoxID"));
    if (panel) panel.style.display = show ? "" : "none";
};
SF_TabStrip.prototype.OnItemClick = function (el, e) {
    if (this.Is(el, "Disabled") || this.Call(el, "ClientOnItemSelect") === false) return;
    var panelId = el.getAttribute("PanelID");
    var items = this.Root.getElementsByTagName("div");
    for (var i = 0; i < items.length; i++) {
        var item = items[i];
        if (item !== el && item.getAttribute("PanelID") === panelId && this.Is(item, "Selected")) {
            item.setAttribute("Selected", "False");
            this.SetState(item, "Default");
            this.ShowPanel(item.getAttribute("SubPanelID"), false);
        }
    }
    el.setAttribute("Selected", "True");
    this.SetState(el, "Pushed");
    this.ShowPanel(el.getAttribute("SubPanelID"), true);
    this.Store();
    if (this.Is(this.Root, "AutoPostBack") && typeof __doPostBack === "function") {
        __doPostBack(this.Root.getAttribute("Name"), el.id.substring(this.Root.id.length + 1));
    }
};
SF_TabStrip.prototype.Store = function () {
    if (!this.Hidden) return;
    var ids = [], items = this.Root.getElementsByTagName("div");
    for (var i = 0; i < items.length; i++) {
        if (this.Is(items[i], "IsItem") && this.Is(items[i], "Selected")) ids.push(items[i].id.substring(this.Root.id.length + 1));
    }
    this.Hidden.value = ids.join(",");
};
