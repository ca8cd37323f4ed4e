// The client object of the Rating: it keeps the properties the server describes and its behaviour.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Tools");
Syncfusion.Web.UI.WebControls.Tools.Rating = function (element) {
    Syncfusion.Web.UI.WebControls.Tools.Rating.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Tools.Rating.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Tools.Rating.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    },

    _attach: function () {
        var self = this, items = this.get_element().getElementsByTagName("li");
        for (var i = 0; i < items.length; i++) (function (index) {
            SF_Utils.on(items[index], "click", function () {
                if (!self._EditMode) return;
                var value = self._MinValue + (index + 1) * (self._IncrementStep || 1);
                self._CurrValue = value;
                var hidden = SF_Utils.byId(self._Id + "_HiddenField");
                if (hidden) hidden.value = value;
                for (var k = 0; k < items.length; k++) {
                    var star = items[k].getElementsByTagName("div")[0];
                    if (star) star.className = "stars " + (k <= index ? "selected" : "inactive");
                }
                if (self._AutoPostBack) __doPostBack(self._UniqueID, String(value));
            });
        })(i);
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
})(Syncfusion.Web.UI.WebControls.Tools.Rating.prototype, ["AutoPostBack", "ClientObjectId", "CurrValue", "CurrentIndex", "CustomCSS", "CustomImageHeight", "CustomImageWidth", "EditMode", "Id", "IncrementStep", "MaxValue", "MinValue", "Orientation", "Precision", "StringColl", "UniqueID"], ["ClientSideClick", "ClientSideMouseOut", "ClientSideMouseOver", "ClientSideValueChange"]);
Syncfusion.Web.UI.WebControls.Tools.Rating.registerClass("Syncfusion.Web.UI.WebControls.Tools.Rating", Sys.UI.Control);
