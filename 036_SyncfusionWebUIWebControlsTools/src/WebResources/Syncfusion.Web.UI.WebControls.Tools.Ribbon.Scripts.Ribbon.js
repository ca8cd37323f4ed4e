// The client object of the Ribbon: it keeps the properties the server describes.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Tools");
Syncfusion.Web.UI.WebControls.Tools.Ribbon = function (element) {
    Syncfusion.Web.UI.WebControls.Tools.Ribbon.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Tools.Ribbon.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Tools.Ribbon.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    }
};
(function (p, props, events) {
    for (var i = 0; i < props.length; i++) (function (n) {
        p["get_" + n] = function () { return this["_" + n]; };
        p["set_" + n] = function (v) { this["_" + n] = v; };
    })(props[i]);
    for (var j = 0; j < events.length; j++) (function (n) {
        p["add_" + n] = function (h) { this.get_events().addHandler(n, h); };
        p["remove_" + n] = function (h) { this.get_events().removeHandler(n, h); };
    })(events[j]);
})(Syncfusion.Web.UI.WebControls.Tools.Ribbon.prototype, ["ClientId", "ExpanderClick", "HelpClick", "Resizable", "UniqueId", "Width"], []);
Syncfusion.Web.UI.WebControls.Tools.Ribbon.registerClass("Syncfusion.Web.UI.WebControls.Tools.Ribbon", Sys.UI.Control);
