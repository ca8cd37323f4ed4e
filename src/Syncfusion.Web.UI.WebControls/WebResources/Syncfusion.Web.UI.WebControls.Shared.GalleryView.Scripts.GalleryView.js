// The client object of the GalleryView: it keeps the properties the server describes, and posts a
// click on an item (ClientId_Item_n) or an extra item (ClientId_ExtraItem_n) back as "n|Item" or
// "n|Extra", the argument the control's HandlePostBackEvent reads.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Shared");
Syncfusion.Web.UI.WebControls.Shared.GalleryView = function (element) {
    Syncfusion.Web.UI.WebControls.Shared.GalleryView.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Shared.GalleryView.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Shared.GalleryView.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    },

    _attach: function () {
        var self = this, root = this.get_element(), pattern = new RegExp("^" + this._ClientId + "_(Extra)?Item_([0-9]+)$");
        root.onclick = function (e) {
            for (var el = (e || window.event).target || (e || window.event).srcElement; el && el !== root; el = el.parentNode) {
                var m = pattern.exec(el.id || "");
                if (m) return __doPostBack(self._UniqueId, m[2] + "|" + (m[1] ? "Extra" : "Item"));
            }
        };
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
})(Syncfusion.Web.UI.WebControls.Shared.GalleryView.prototype, ["ClientId", "DisplayMode", "Height", "UniqueId"], []);
Syncfusion.Web.UI.WebControls.Shared.GalleryView.registerClass("Syncfusion.Web.UI.WebControls.Shared.GalleryView", Sys.UI.Control);
