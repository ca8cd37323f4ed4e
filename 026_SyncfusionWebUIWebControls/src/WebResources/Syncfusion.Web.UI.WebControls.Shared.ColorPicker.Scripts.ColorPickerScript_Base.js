// The client object of the SFColorPicker: it keeps the properties the server describes and its behaviour.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Shared");
Syncfusion.Web.UI.WebControls.Shared.SFColorPicker = function (element) {
    Syncfusion.Web.UI.WebControls.Shared.SFColorPicker.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Shared.SFColorPicker.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Shared.SFColorPicker.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    },

    _attach: function () {
        var self = this;
        SF_Utils.on(this.get_element(), "click", function (e) {
            var cell = (e || window.event).target || (e || window.event).srcElement;
            if (!cell || cell.tagName !== "TD" || !cell.style.backgroundColor) return;
            self._PreviousColor = self._SelectedColor;
            self._SelectedColor = cell.style.backgroundColor;
            var hidden = SF_Utils.byId(self._HiddenValue);
            if (hidden) hidden.value = self._SelectedColor + "^" + (self._PreviousColor || "");
            if (self._Autopostback) __doPostBack(self._PickerUniqId, self._SelectedColor + "^" + (self._PreviousColor || ""));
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
})(Syncfusion.Web.UI.WebControls.Shared.SFColorPicker.prototype, ["Autopostback", "ColorboxSize", "Enabled", "HiddenValue", "InitiallyShown", "IsStatic", "ParentControlID", "PickerId", "PickerUniqId", "PreviousColor", "SelectedColor", "SetColor", "ShowFooter", "ShowHeader", "ShowPkrbtn"], ["OnAfterCloseup", "OnAfterPopup", "OnBeforeCloseup", "OnBeforePopup", "OnColorClick", "OnColorHover", "OnColorOut"]);
Syncfusion.Web.UI.WebControls.Shared.SFColorPicker.registerClass("Syncfusion.Web.UI.WebControls.Shared.SFColorPicker", Sys.UI.Control);
