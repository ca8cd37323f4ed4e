// The client side of the menu (of the hierarchy-control base): LoadAttributes puts the data the
// server wrote for each element (an item's index, its classes in each state, the popup of its
// sub menu, its URL, shortcut and client function; a panel's level, layout and scroll buttons)
// on the element. Resting the mouse on an item opens its popup after ExpandDelay (or a click,
// with ExpandOnClick), leaving the menu closes the popups after CollapseDelay; a click on an item
// without a sub menu selects it: ClientOnItemSelect (the item's, then the menu's) may cancel,
// then the item goes to its URL or, with AutoPostBack, is posted back (its index). A keyboard
// shortcut (Ctrl+O) selects its item; a context menu opens where the page or its control is
// right-clicked; a scrolled popup moves its items while the mouse is on a scroll button.
function SF_Menu() {
    this.Root = null;
    this.ExpandTimer = null;
    this.CollapseTimer = null;
    this.ScrollTimer = null;
}
SF_Menu.prototype.LoadAttributes = function (data) {
    for (var i = 0; i < data.length; i++) {
        var el = document.getElementById(data[i].ID);
        if (!el) continue;
        for (var name in data[i].Attributes) el.setAttribute(name, data[i].Attributes[name]);
        if (data[i].Attributes.IsRoot) this.Root = el;
    }
};
SF_Menu.prototype.Is = function (el, name) { return !!el && String(el.getAttribute(name)).toLowerCase() === "true"; };
SF_Menu.prototype.Num = function (el, name) { var n = parseInt(el.getAttribute(name), 10); return isNaN(n) ? 0 : n; };
SF_Menu.prototype.Create = function () {
    var self = this, root = this.Root;
    if (!root) return;
    var container = document.getElementById(root.getAttribute("FloatContainerID"));
    if (container) container.style.position = "relative";
    var context = root.getAttribute("ContextMenu");
    if (context && context !== "None") {
        var target = context === "ControlSpecific" ? document.getElementById(root.getAttribute("ContextControlID")) : document;
        if (target) target.oncontextmenu = function (e) { e = e || window.event; self.ShowContext(e); return false; };
    }
    var onDown = function (e) {
        e = e || window.event;
        var el = e.target || e.srcElement;
        while (el) { if (el === root) return; el = el.parentNode; }
        self.CollapseAll();
    };
    var onKey = function (e) { self.OnKeyDown(e || window.event); };
    if (document.addEventListener) { document.addEventListener("mousedown", onDown, false); document.addEventListener("keydown", onKey, false); }
    else if (document.attachEvent) { document.attachEvent("onmousedown", onDown); document.attachEvent("onkeydown", onKey); }
};
SF_Menu.prototype.Items = function () {
    var items = [], cells = this.Root.getElementsByTagName("td");
    for (var i = 0; i < cells.length; i++) if (this.Is(cells[i], "IsItem")) items.push(cells[i]);
    return items;
};
SF_Menu.prototype.PanelOf = function (item) {
    var el = item.parentNode;
    while (el && !this.Is(el, "IsPanel")) { if (el === this.Root) return null; el = el.parentNode; }
    return el;
};
SF_Menu.prototype.SetState = function (el, state) {
    var all = [el].concat(Array.prototype.slice.call(el.getElementsByTagName("*")));
    for (var i = 0; i < all.length; i++) {
        var cls = all[i].getAttribute("Class" + state) || all[i].getAttribute("ClassDefault");
        if (cls) all[i].className = cls;
        var img = all[i].getAttribute("Img" + state) || all[i].getAttribute("ImgDefault");
        if (img && all[i].tagName === "IMG") all[i].src = img;
    }
};
SF_Menu.prototype.Call = function (name, el, item) {
    var fn = el.getAttribute(name);
    if (!fn || typeof window[fn] !== "function") return true;
    return window[fn](this, item ? parseInt(item.getAttribute("ItemIdx"), 10) : -1, item) !== false;
};
SF_Menu.prototype.StopTimers = function () {
    if (this.CollapseTimer) { clearTimeout(this.CollapseTimer); this.CollapseTimer = null; }
    if (this.ExpandTimer) { clearTimeout(this.ExpandTimer); this.ExpandTimer = null; }
};
SF_Menu.prototype.OnItemMouseOver = function (el, e) {
    var self = this;
    this.StopTimers();
    this.SetState(el, "Hover");
    this.Call("ClientSideOnItemMouseOver", this.Root, el);
    if (this.Is(el, "Disabled")) return;
    var panel = this.PanelOf(el), open = this.OpenPanels();
    var anyOpen = false;
    for (var i = 0; i < open.length; i++) if (this.Num(open[i], "Level") > (panel ? this.Num(panel, "Level") : 0)) anyOpen = true;
    if (el.getAttribute("PanelID") && (!this.Is(this.Root, "ExpandOnClick") || anyOpen)) {
        this.ExpandTimer = setTimeout(function () { self.Expand(el); }, this.Num(this.Root, "ExpandDelay"));
    } else if (panel) {
        this.ExpandTimer = setTimeout(function () { self.CollapseBelow(self.Num(panel, "Level"), null); }, this.Num(this.Root, "ExpandDelay"));
    }
};
SF_Menu.prototype.OnItemMouseOut = function (el, e) {
    var self = this;
    this.SetState(el, this.Is(el, "ClntExpanded") ? "Expanded" : "Default");
    this.Call("ClientSideOnItemMouseOut", this.Root, el);
    if (this.ExpandTimer) { clearTimeout(this.ExpandTimer); this.ExpandTimer = null; }
    if (!this.Is(this.Root, "ExpandOnClick")) this.CollapseTimer = setTimeout(function () { self.CollapseAll(); }, this.Num(this.Root, "CollapseDelay"));
};
SF_Menu.prototype.OnItemClick = function (el, e) {
    e = e || window.event;
    if (e.stopPropagation) e.stopPropagation(); else e.cancelBubble = true;
    if (this.Is(el, "Disabled")) return;
    if (el.getAttribute("PanelID")) {
        this.StopTimers();
        if (this.Is(el, "ClntExpanded")) this.Collapse(document.getElementById(el.getAttribute("PanelID")));
        else this.Expand(el);
        return;
    }
    this.Select(el);
};
SF_Menu.prototype.Select = function (el) {
    if (this.Is(el, "Disabled") || !this.Is(el, "Selectable")) return;
    if (!this.Call("ClientOnItemSelect", el, el) || !this.Call("ClientSideOnItemSelect", this.Root, el)) return;
    this.SetState(el, "Active");
    this.CollapseAll();
    var url = el.getAttribute("NavigateUrl"), target = this.Root.getAttribute("Target");
    if (url) { if (target) window.open(url, target); else window.location.href = url; return; }
    if (this.Is(this.Root, "AutoPostBack") && typeof __doPostBack === "function") __doPostBack(this.Root.getAttribute("Name"), el.getAttribute("ItemIdx"));
};
SF_Menu.prototype.OpenPanels = function () {
    var open = [], container = document.getElementById(this.Root.getAttribute("FloatContainerID"));
    var divs = container ? container.getElementsByTagName("div") : [];
    for (var i = 0; i < divs.length; i++) if (this.Is(divs[i], "IsPanel") && divs[i].style.display !== "none") open.push(divs[i]);
    return open;
};
SF_Menu.prototype.Expand = function (item) {
    var panel = document.getElementById(item.getAttribute("PanelID"));
    if (!panel) return;
    var host = this.PanelOf(item);
    this.CollapseBelow(host ? this.Num(host, "Level") : 0, panel);
    if (panel.style.display !== "none") return;
    var container = document.getElementById(this.Root.getAttribute("FloatContainerID"));
    var r = item.getBoundingClientRect(), c = container.getBoundingClientRect();
    var below = host && host.getAttribute("Layout") === "Horizontal" && !this.Is(host, "Dynamic");
    var rtl = this.Is(this.Root, "RightToLeft");
    panel.style.display = "block";
    var left = below ? r.left - c.left : (rtl ? r.left - c.left - panel.offsetWidth : r.right - c.left);
    var top = below ? r.bottom - c.top : r.top - c.top;
    panel.style.left = (left + this.Num(panel, "OffsetX")) + "px";
    panel.style.top = (top + this.Num(panel, "OffsetY")) + "px";
    panel.style.zIndex = 1000 + this.Num(panel, "Level");
    item.setAttribute("ClntExpanded", "True");
    this.SetState(item, "Expanded");
    this.SetupScroll(panel);
    this.Animate(panel, true);
};
SF_Menu.prototype.Animate = function (panel, show) {
    var slide = this.Root.getAttribute(show ? "ExpandType" : "CollapseType");
    var fade = panel.getAttribute(show ? "ExpandTransition" : "CollapseTransition") === "Fade";
    var duration = this.Num(this.Root, show ? "ExpandDuration" : "CollapseDuration");
    if ((!slide || slide === "None") && !fade || duration <= 0) { if (!show) panel.style.display = "none"; return; }
    var start = new Date().getTime(), height = panel.offsetHeight;
    panel.style.overflow = "hidden";
    var step = function () {
        var t = Math.min(1, (new Date().getTime() - start) / duration), f = show ? t : 1 - t;
        if (slide && slide !== "None") panel.style.height = Math.round(height * f) + "px";
        if (fade) panel.style.opacity = f;
        if (t < 1) { setTimeout(step, 15); return; }
        panel.style.height = ""; panel.style.opacity = ""; panel.style.overflow = "";
        if (!show) panel.style.display = "none";
    };
    step();
};
SF_Menu.prototype.Collapse = function (panel) {
    if (!panel || panel.style.display === "none") return;
    if (this.Is(this.Root, "CollapseCascaded")) this.CollapseBelow(this.Num(panel, "Level"), null);
    var item = document.getElementById(panel.getAttribute("ParentItemID"));
    if (item) { item.setAttribute("ClntExpanded", "False"); this.SetState(item, "Default"); }
    if (this.Is(panel, "IsRootPopup")) { panel.style.display = "none"; return; }
    this.Animate(panel, false);
};
SF_Menu.prototype.CollapseBelow = function (level, keep) {
    var open = this.OpenPanels();
    for (var i = open.length - 1; i >= 0; i--) if (open[i] !== keep && this.Num(open[i], "Level") > level) this.Collapse(open[i]);
};
SF_Menu.prototype.CollapseAll = function () {
    this.StopTimers();
    var open = this.OpenPanels();
    for (var i = open.length - 1; i >= 0; i--) this.Collapse(open[i]);
};
SF_Menu.prototype.ShowContext = function (e) {
    var panel = document.getElementById(this.Root.getAttribute("RootPanelID"));
    var container = document.getElementById(this.Root.getAttribute("FloatContainerID"));
    if (!panel || !container) return;
    this.CollapseAll();
    var c = container.getBoundingClientRect();
    panel.setAttribute("IsRootPopup", "true");
    panel.style.display = "block";
    panel.style.left = (e.clientX - c.left) + "px";
    panel.style.top = (e.clientY - c.top) + "px";
    panel.style.zIndex = 1000;
};
SF_Menu.prototype.OnKeyDown = function (e) {
    if (!this.Is(this.Root, "KeyboardNavigation")) return;
    if (e.keyCode === 27) { this.CollapseAll(); return; }
    var key = String.fromCharCode(e.keyCode).toUpperCase(), items = this.Items();
    for (var i = 0; i < items.length; i++) {
        var sc = items[i].getAttribute("Shortcut");
        if (!sc) continue;
        var parts = sc.toUpperCase().split("+"), k = parts[parts.length - 1];
        var ctrl = parts.indexOf("CTRL") >= 0, alt = parts.indexOf("ALT") >= 0, shift = parts.indexOf("SHIFT") >= 0;
        if (k === key && ctrl === !!e.ctrlKey && alt === !!e.altKey && shift === !!e.shiftKey) {
            if (e.preventDefault) e.preventDefault();
            this.Select(items[i]);
            return;
        }
    }
};
SF_Menu.prototype.SetupScroll = function (panel) {
    var box = document.getElementById(panel.getAttribute("ScrollBoxID"));
    if (!box) return;
    var table = box.getElementsByTagName("table")[0];
    var over = table && table.offsetHeight > box.clientHeight;
    var up = document.getElementById(panel.getAttribute("ScrollUpID")), down = document.getElementById(panel.getAttribute("ScrollDownID"));
    if (up) up.style.display = over ? "" : "none";
    if (down) down.style.display = over ? "" : "none";
    box.scrollTop = 0;
};
SF_Menu.prototype.OnScrollerMouseOver = function (el, e) {
    var self = this, panel = el.parentNode;
    this.StopTimers();
    this.SetState(el, "Hover");
    var box = document.getElementById(panel.getAttribute("ScrollBoxID")), dir = this.Is(el, "ScrollUp") ? -4 : 4;
    if (this.ScrollTimer) clearInterval(this.ScrollTimer);
    this.ScrollTimer = setInterval(function () { if (box) box.scrollTop += dir; }, 20);
};
SF_Menu.prototype.OnScrollerMouseOut = function (el, e) {
    this.SetState(el, "Default");
    if (this.ScrollTimer) { clearInterval(this.ScrollTimer); this.ScrollTimer = null; }
};
