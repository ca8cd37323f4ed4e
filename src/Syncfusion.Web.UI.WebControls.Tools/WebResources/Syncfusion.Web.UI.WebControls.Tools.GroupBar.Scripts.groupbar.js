// The client side of the group bar: LoadAttributes puts the data the server wrote for each
// element (its item, its classes and images in each state) on the element. A click on a group's
// header expands or collapses it (with ExpandSingleGroup the other groups collapse), a click on
// an item selects it; the hidden fields keep the expanded groups and the selected item for the
// next post back, and the PostBackOn... settings post the action back at once. A scrolled group
// moves its items while the mouse is over its up or down button.
function SF_GroupBar() {
    this.Root = null;
}
SF_GroupBar.prototype.LoadAttributes = function (data) {
    for (var i = 0; i < data.length; i++) {
        var el = document.getElementById(data[i].ID);
        if (!el) continue;
        for (var name in data[i].Attributes) el.setAttribute(name, data[i].Attributes[name]);
        if (data[i].Attributes.IsRoot) this.Root = el;
    }
};
SF_GroupBar.prototype.Create = function () {
    var divs = this.Root ? this.Root.getElementsByTagName("div") : [];
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].getAttribute("PanelScrollEl")) this.SetupScroll(divs[i]);
    }
};
SF_GroupBar.prototype.Is = function (el, name) { return String(el.getAttribute(name)).toLowerCase() === "true"; };
SF_GroupBar.prototype.Items = function () {
    var items = [], divs = this.Root.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) if (this.Is(divs[i], "IsItem")) items.push(divs[i]);
    return items;
};
SF_GroupBar.prototype.State = function (el) {
    if (this.Is(el, "ClntIsDisabled")) return "DisabledDefault";
    if (this.Is(el, "IsGroup")) return this.Is(el, "ClntExpanded") ? "Expanded" : "Default";
    return this.Is(el, "ClntSelected") ? "Pushed" : "Default";
};
SF_GroupBar.prototype.SetState = function (el, state) {
    var all = [el].concat(Array.prototype.slice.call(el.getElementsByTagName("*")));
    for (var i = 0; i < all.length; i++) {
        var cls = all[i].getAttribute("Class" + state) || all[i].getAttribute("ClassDefault");
        if (cls) all[i].className = cls;
        var img = all[i].getAttribute("Img" + state) || all[i].getAttribute("ImgDefault");
        if (img && all[i].tagName === "IMG") all[i].src = img;
    }
};
SF_GroupBar.prototype.Call = function (el, name, item) {
    var fn = el.getAttribute(name) || this.Root.getAttribute(name);
    return (fn && window[fn]) ? window[fn](this, item.getAttribute("ItemID")) : true;
};
SF_GroupBar.prototype.OnItemMouseOver = function (el, e) {
    this.SetState(el, "Hover");
    this.Call(el, "ClientOnItemMouseOver", el);
};
SF_GroupBar.prototype.OnItemMouseOut = function (el, e) {
    this.SetState(el, this.State(el));
    this.Call(el, "ClientOnItemMouseOut", el);
};
SF_GroupBar.prototype.Expand = function (el, expand) {
    el.setAttribute("ClntExpanded", expand ? "True" : "False");
    var panel = document.getElementById(el.getAttribute("PanelID"));
    if (panel) panel.style.display = expand ? "" : "none";
    var imgs = el.getElementsByTagName("img");
    for (var i = 0; i < imgs.length; i++) {
        var src = imgs[i].getAttribute(expand ? "ExpImgSrc" : "CollImgSrc");
        if (src) imgs[i].src = src;
    }
    this.SetState(el, this.State(el));
    if (panel) { var boxes = [panel].concat(Array.prototype.slice.call(panel.getElementsByTagName("div")));
        for (var j = 0; j < boxes.length; j++) if (boxes[j].getAttribute("PanelScrollEl")) this.SetupScroll(boxes[j]); }
};
SF_GroupBar.prototype.OnItemClick = function (el, e) {
    e = e || window.event;
    if (e.stopPropagation) e.stopPropagation(); else e.cancelBubble = true;
    var id = el.getAttribute("ItemID");
    if (this.Is(el, "IsGroup")) {
        var expand = !this.Is(el, "ClntExpanded");
        if (this.Call(el, expand ? "ClientOnItemExpand" : "ClientOnItemCollapse", el) === false) return;
        var items = this.Items();
        for (var i = 0; i < items.length; i++) {
            if (expand && items[i] !== el && this.Is(items[i], "IsGroup") && this.Is(this.Root, "ExpandSingleGroup") && this.Is(items[i], "ClntExpanded")) this.Expand(items[i], false);
        }
        this.Expand(el, expand);
        this.Store();
        this.PostBack(expand ? "PostBackOnExpand" : "PostBackOnCollapse", (expand ? "E:" : "C:") + id);
        return;
    }
    if (this.Call(el, "ClientOnItemSelect", el) === false) return;
    var all = this.Items();
    for (var k = 0; k < all.length; k++) {
        if (all[k] !== el && this.Is(all[k], "ClntSelected")) { all[k].setAttribute("ClntSelected", "False"); this.SetState(all[k], this.State(all[k])); }
    }
    el.setAttribute("ClntSelected", "True");
    this.SetState(el, "Pushed");
    this.Store();
    var url = el.getAttribute("ClntNaviURL");
    if (url) { window.location.href = url; return; }
    this.PostBack("PostBackOnSelect", "S:" + id);
};
SF_GroupBar.prototype.PostBack = function (setting, argument) {
    if (this.Is(this.Root, setting) && typeof __doPostBack === "function") __doPostBack(this.Root.getAttribute("Name"), argument);
};
SF_GroupBar.prototype.Store = function () {
    var expanded = [], selected = "", items = this.Items();
    for (var i = 0; i < items.length; i++) {
        if (this.Is(items[i], "IsGroup") && this.Is(items[i], "ClntExpanded")) expanded.push(items[i].getAttribute("ItemID"));
        if (this.Is(items[i], "ClntSelected")) selected = items[i].getAttribute("ItemID");
    }
    var exp = document.getElementById(this.Root.getAttribute("ExpandedID")), sel = document.getElementById(this.Root.getAttribute("SelectedID"));
    if (exp) exp.value = expanded.join(",");
    if (sel) sel.value = selected;
};
SF_GroupBar.prototype.SetupScroll = function (box) {
    var panel = document.getElementById(box.getAttribute("PanelScrollEl"));
    if (!panel || box.offsetHeight === 0) return;
    if (box.getAttribute("OwnHeight")) box.style.height = box.getAttribute("OwnHeight") + "px";
    var over = panel.offsetHeight > box.clientHeight;
    var buttons = [document.getElementById(box.getAttribute("FirstScrollEl")), document.getElementById(box.getAttribute("SecondScrollEl"))];
    for (var i = 0; i < buttons.length; i++) {
        if (!buttons[i]) continue;
        buttons[i].style.display = over ? "" : "none";
        buttons[i].style.left = "0";
        buttons[i].style.width = "100%";
        buttons[i].style[i ? "bottom" : "top"] = "0";
    }
};
SF_GroupBar.prototype.OnMouseOverScrollEl = function (el, e) {
    this.SetState(el, "Hover");
    this.StopScroll();
    var box = el.parentNode, panel = document.getElementById(box.getAttribute("PanelScrollEl"));
    var step = this.Is(el, "UpNotDown") ? 5 : -5, min = Math.min(box.clientHeight - panel.offsetHeight, 0);
    this.ScrollTimer = window.setInterval(function () {
        var at = (parseInt(panel.style.top, 10) || 0) + step;
        panel.style.top = Math.max(Math.min(at, 0), min) + "px";
    }, 30);
};
SF_GroupBar.prototype.OnMouseOutScrollEl = function (el, e) { this.SetState(el, "Default"); this.StopScroll(); };
SF_GroupBar.prototype.StopScroll = function () {
    if (this.ScrollTimer) window.clearInterval(this.ScrollTimer);
    this.ScrollTimer = null;
};
