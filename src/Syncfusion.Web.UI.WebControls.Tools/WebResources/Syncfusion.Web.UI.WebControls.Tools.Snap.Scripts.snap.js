// The client side of the snap panel (plainest form): SF_Snap takes its settings and, once the page
// has loaded, docks the panel into its first docking container and shows it; a click on an expand-collapse element swaps
// the panel between its full form (header, content, footer) and its collapsed form (collapsed
// header and footer), calls the page's handler and, when asked to, posts the change back:
// "EXPAND" or "COLLAPSE", then collapsed, docked, dock index, container, minimized.
function SF_Snap(rootId) {
    this.rootId = rootId;
    this.settings = {};
    this.containers = [];
    this.toggles = [];
    this.minimizers = [];
    // The panel's markup ends with its terminator: the panel is set up once the page has loaded.
    var self = this;
    if (window.addEventListener) window.addEventListener("load", function () { self.Create(); }, false);
}
(function () {
    var setters = ["ExpandDuration", "CollapseDuration", "ExpandType", "CollapseType", "ExpandTrans", "CollapseTrans",
        "DraggingType", "DraggingStyle", "DockingStyle", "MustBeDocked", "MinimizeDuration", "MinimizeSlide", "IsMinimized",
        "AutoPostBackOnExpand", "AutoPostBackOnCollapse", "AutoPostBackOnDock", "AutoPostBackOnMinimize", "AutoPostBackOnUnMinimize",
        "CookieEnabled", "CookieName", "CookieDomain", "Alignment", "MinLeft", "MinTop", "OffsetX", "OffsetY"];
    for (var i = 0; i < setters.length; i++) (function (name) {
        SF_Snap.prototype["Set" + name] = function (value) { this.settings[name] = value; };
    })(setters[i]);
})();
SF_Snap.prototype.RegisterDockingContainer = function (id) { this.containers.push(id); };
SF_Snap.prototype.RegisterExpandCollapseEl = function (id) { this.toggles.push(id); };
SF_Snap.prototype.RegisterMinimizeEl = function (id) { this.minimizers.push(id); };
SF_Snap.prototype.RegisterMinimizeDirectionEl = function (id) { this.minimizeDirection = id; };
SF_Snap.prototype.Part = function (suffix) {
    var root = document.getElementById(this.rootId), nodes = root ? root.getElementsByTagName("*") : [];
    for (var i = 0; i < nodes.length; i++) if (nodes[i].id && nodes[i].id.slice(-suffix.length) === suffix) return nodes[i];
    return null;
};
SF_Snap.prototype.IsCollapsed = function () {
    var header = this.Part("_Header");
    return !!header && header.style.display === "none";
};
SF_Snap.prototype.Show = function (collapsed) {
    var full = ["_Header", "_Content", "_Footer"], folded = ["_CollapseHeader", "_CollapseFooter"];
    for (var i = 0; i < full.length; i++) { var p = this.Part(full[i]); if (p) p.style.display = collapsed ? "none" : ""; }
    for (var j = 0; j < folded.length; j++) { var q = this.Part(folded[j]); if (q) q.style.display = collapsed ? "" : "none"; }
};
SF_Snap.prototype.Create = function () {
    var root = document.getElementById(this.rootId), self = this;
    if (!root) return;
    var container = this.containers.length && document.getElementById(this.containers[0]);
    if (container && root.parentNode !== container) container.appendChild(root);
    root.style.visibility = "visible";
    root.onclick = function (e) {
        var target = (e || window.event).target || (e || window.event).srcElement;
        for (; target && target !== root; target = target.parentNode)
            if (target.id && self.toggles.indexOf(target.id) !== -1) { self.Toggle(); return; }
    };
};
SF_Snap.prototype.Toggle = function () {
    var collapsed = !this.IsCollapsed(), root = document.getElementById(this.rootId);
    this.Show(collapsed);
    var handler = root.getAttribute(collapsed ? "ClientSideOnCollapse" : "ClientSideOnExpand");
    if (handler && typeof window[handler] === "function") window[handler](this);
    if (this.settings[collapsed ? "AutoPostBackOnCollapse" : "AutoPostBackOnExpand"] && root.getAttribute("name"))
        __doPostBack(root.getAttribute("name"), (collapsed ? "COLLAPSE" : "EXPAND") + " " +
            [collapsed ? 1 : 0, this.containers.length ? 1 : 0, 0, this.containers[0] || 0, 0].join(","));
};
