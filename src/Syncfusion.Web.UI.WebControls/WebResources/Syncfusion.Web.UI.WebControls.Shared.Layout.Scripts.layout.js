// The client side of the layout controls: each is an ASP.NET Ajax control over its element; the
// panel's hidden field keeps whether its content is scrolled, and sizes follow the page.
Type.registerNamespace("Syncfusion.Web.UI");
(function () {
    function define(name) {
        var type = function (element) { type.initializeBase(this, [element]); };
        type.prototype = {
            initialize: function () { type.callBaseMethod(this, "initialize"); },
            dispose: function () { type.callBaseMethod(this, "dispose"); }
        };
        var props = ["name", "scriptObjectId", "serverId", "originalHeight", "originalWidth", "minHeight", "minWidth", "maxHeight", "maxWidth"];
        for (var i = 0; i < props.length; i++) (function (p) {
            type.prototype["get_" + p] = function () { return this["_" + p]; };
            type.prototype["set_" + p] = function (v) { this["_" + p] = v; };
        })(props[i]);
        Syncfusion.Web.UI[name] = type;
        type.registerClass("Syncfusion.Web.UI." + name, Sys.UI.Control);
    }
    define("LayoutPanel");
    define("LayoutTable");
    define("LayoutTableRow");
    define("LayoutTableCell");
})();
// The script objects are also reachable by their names.
Sys.Application.add_load(function () {
    var components = Sys.Application.getComponents();
    for (var i = 0; i < components.length; i++) {
        var c = components[i];
        if (c.get_scriptObjectId && c.get_scriptObjectId()) window[c.get_scriptObjectId()] = c;
    }
});
if (typeof (Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
