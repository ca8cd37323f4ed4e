// The client side of the splitter. Its panes, bars and sliding zones are ASP.NET Ajax controls
// over their elements, holding what the server describes (minimum and maximum sizes, resize
// step, collapse mode...). SF_Splitter drags the bars: the panes on either side of a bar share
// the room, within their sizes' limits, and the panes' sizes go to the splitter's field, which
// comes back with the form. Sliding panes slide out of their zone's tabs.
Type.registerNamespace("Syncfusion.Web.UI");
(function () {
    var common = ["name", "scriptObjectId", "serverId", "clientOnly", "images", "parentSplitControlID"];
    function define(name, props) {
        var type = function (element) { type.initializeBase(this, [element]); this._attributes = {}; };
        type.prototype = {
            initialize: function () { type.callBaseMethod(this, "initialize"); },
            dispose: function () { type.callBaseMethod(this, "dispose"); },
            LoadAttributes: function (list) {
                for (var i = 0; i < list.length; i++) if (list[i].ID === this.get_element().id) this._attributes = list[i].Attributes;
            },
            GetAttribute: function (name) { return this._attributes[name]; },
            Create: function () { }
        };
        var all = common.concat(props);
        for (var i = 0; i < all.length; i++) (function (p) {
            type.prototype["get_" + p] = function () { return this["_" + p]; };
            type.prototype["set_" + p] = function (v) { this["_" + p] = v; };
        })(all[i]);
        Syncfusion.Web.UI[name] = type;
        type.registerClass("Syncfusion.Web.UI." + name, Sys.UI.Control);
    }
    define("SplitPane", ["minWidth", "minHeight", "maxWidth", "maxHeight", "collapsed"]);
    define("SplitterBar", ["resizeStep", "enableResize", "collapseMode", "collapsed"]);
    define("SlidingZone", ["slideDirection", "slideDuration", "openOnClick"]);
    define("SlidingPane", ["docked", "dockable"]);
})();
// The script objects are also reachable by their names.
Sys.Application.add_load(function () {
    var components = Sys.Application.getComponents();
    for (var i = 0; i < components.length; i++) {
        var c = components[i];
        if (c.get_scriptObjectId && c.get_scriptObjectId()) window[c.get_scriptObjectId()] = c;
    }
});

function SF_Splitter(id, fieldId, layout, onBeforeSplit, onAfterSplit, resizeMode) {
    this.id = id;
    this.field = document.getElementById(fieldId);
    this.horizontal = layout === "Horizontal";
    this.onBeforeSplit = onBeforeSplit;
    this.onAfterSplit = onAfterSplit;
    this.items = [];
    var root = document.getElementById(id), table = root && root.getElementsByTagName("table")[0];
    if (!table) return;
    var cells = table.getElementsByTagName("td");
    for (var i = 0; i < cells.length; i++) {
        var element = cells[i].firstElementChild;
        if (!element || !element.id) continue;
        var component = $find(element.id);
        this.items.push({ cell: cells[i], element: element, component: component,
            bar: component && Object.getPrototypeOf(component) === Syncfusion.Web.UI.SplitterBar.prototype });
    }
    for (var j = 0; j < this.items.length; j++) if (this.items[j].bar) this.AttachBar(j);
    this.AttachSlidingZones(root);
}
SF_Splitter.prototype.Call = function (name, args) {
    if (name && typeof window[name] === "function") return window[name].apply(window, args);
};
SF_Splitter.prototype.Size = function (item) {
    return this.horizontal ? item.cell.offsetWidth : item.cell.offsetHeight;
};
SF_Splitter.prototype.SetSize = function (item, size) {
    var px = size + "px";
    if (this.horizontal) { item.cell.style.width = px; item.element.style.width = px; }
    else { item.cell.style.height = px; item.element.style.height = px; }
};
SF_Splitter.prototype.Limits = function (item) {
    var c = item.component, h = this.horizontal;
    return { min: c ? (h ? c.get_minWidth() : c.get_minHeight()) || 20 : 20, max: c ? (h ? c.get_maxWidth() : c.get_maxHeight()) || 2147483647 : 2147483647 };
};
// The panes' sizes along the layout, in order, as the server reads them.
SF_Splitter.prototype.StoreSizes = function () {
    var sizes = [];
    for (var i = 0; i < this.items.length; i++) if (!this.items[i].bar) sizes.push(this.Size(this.items[i]) + "px");
    if (this.field) this.field.value = sizes.join("|");
};
SF_Splitter.prototype.Resize = function (index, delta) {
    var before = this.items[index - 1], after = this.items[index + 1];
    if (!before || !after) return false;
    var a = this.Size(before) + delta, b = this.Size(after) - delta, la = this.Limits(before), lb = this.Limits(after);
    if (a < la.min || a > la.max || b < lb.min || b > lb.max) return false;
    this.SetSize(before, a);
    this.SetSize(after, b);
    return true;
};
SF_Splitter.prototype.AttachBar = function (index) {
    var self = this, item = this.items[index], bar = item.component;
    item.element.onmousedown = function (e) {
        e = e || window.event;
        if ((e.target || e.srcElement).tagName === "IMG") return;
        if (bar && bar.get_enableResize() === false) return;
        if (self.Call(self.onBeforeSplit, [self, index]) === false) return;
        var start = self.horizontal ? e.clientX : e.clientY, moved = 0, step = (bar && bar.get_resizeStep()) || 1;
        document.onmousemove = function (m) {
            m = m || window.event;
            var delta = Math.round(((self.horizontal ? m.clientX : m.clientY) - start) / step) * step;
            if (delta !== moved && self.Resize(index, delta - moved)) moved = delta;
            return false;
        };
        document.onmouseup = function () {
            document.onmousemove = document.onmouseup = null;
            self.StoreSizes();
            self.Call(self.onAfterSplit, [self, index]);
        };
        return false;
    };
    // The bar's hover class, as the server wrote it.
    var plain = item.element.className;
    item.element.onmouseover = function () {
        var hover = bar && bar.GetAttribute("hoverCssClass");
        if (hover) item.element.className = plain + " " + hover;
    };
    item.element.onmouseout = function () { item.element.className = plain; };
    var images = item.element.getElementsByTagName("img");
    for (var i = 0; i < images.length; i++) images[i].onclick = function () {
        var pane = this.getAttribute("data-collapse") === "backward" ? self.items[index - 1] : self.items[index + 1];
        if (pane) pane.cell.style.display = pane.cell.style.display === "none" ? "" : "none";
    };
};
SF_Splitter.prototype.AttachSlidingZones = function (root) {
    var spans = root.getElementsByTagName("span");
    for (var i = 0; i < spans.length; i++) (function (tab) {
        var paneId = tab.getAttribute("data-pane"), pane = paneId && document.getElementById(paneId);
        if (!pane) return;
        var zone = $find(tab.parentNode.id), sliding = $find(paneId);
        var show = function () { pane.style.display = "block"; };
        var hide = function () { if (!(sliding && sliding.get_docked())) pane.style.display = "none"; };
        if (zone && zone.get_openOnClick()) tab.onclick = show; else tab.onmouseover = show;
        pane.onmouseleave = hide;
        var images = pane.getElementsByTagName("img");
        for (var j = 0; j < images.length; j++) images[j].onclick = function () {
            var action = this.getAttribute("data-action");
            if (action === "close") { pane.style.display = "none"; if (sliding) sliding.set_docked(false); }
            else if (sliding) sliding.set_docked(action === "dock");
        };
    })(spans[i]);
};
if (typeof (Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
