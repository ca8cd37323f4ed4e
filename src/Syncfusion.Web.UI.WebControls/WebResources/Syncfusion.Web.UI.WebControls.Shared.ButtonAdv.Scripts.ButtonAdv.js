// The client object of the ButtonAdv: it keeps the properties the server describes and its behaviour.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Shared");
Syncfusion.Web.UI.WebControls.Shared.ButtonAdv = function (element) {
    Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    },

    _attach: function () {
        var self = this;
        SF_Utils.on(this.get_element(), "click", function () {
            if (!self._Enabled) return;
            if (self._ClientClick) { if (new Function(self._ClientClick).call(self) === false) return; }
            __doPostBack(self._UniqueId, "0|" + self._ClientId);
        });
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
})(Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.prototype, ["ClientClick", "ClientId", "Enabled", "UniqueId"], []);
Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.registerClass("Syncfusion.Web.UI.WebControls.Shared.ButtonAdv", Sys.UI.Control);
