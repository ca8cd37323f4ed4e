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

    // The control writes its hidden field first, under the picker's own id, so the object sits on
    // that field; the picker's markup is the element after it. A click on a colour box puts
    // "colour^previous colour" in the field (as LoadPostData reads it) and, with Autopostback,
    // posts it back as the click's argument. In the popup modes the picker button (or the
    // ParentControlID element) opens the palette and a colour or the close button shuts it.
    _attach: function () {
        var self = this, hidden = this.get_element(), root = hidden.nextSibling;
        while (root && root.nodeType !== 1) root = root.nextSibling;
        if (!root) return;
        var part = function (name) { return SF_Utils.byId(self._PickerId + "_" + name); };
        var popup = part("PickerPopup"), opener = this._ShowPkrbtn === false ? SF_Utils.byId(this._ParentControlID) : part("PickerButton");
        var colorOf = function (e) {
            var cell = (e || window.event).target || (e || window.event).srcElement;
            var m = cell && cell.tagName === "TD" && /background-color:\s*([^;]+)/i.exec(cell.getAttribute("style") || "");
            return m ? m[1] : null;
        };
        SF_Utils.on(root, "click", function (e) {
            var color = colorOf(e);
            if (!color || self._Enabled === false) return;
            self._PreviousColor = self._SelectedColor;
            self._SelectedColor = color;
            hidden.value = color + "^" + (self._PreviousColor || "");
            var preview = part("Preview"), button = part("PickerButton");
            if (preview) preview.style.backgroundColor = color;
            if (button) button.style.backgroundColor = color;
            if (part("WhiteHex")) part("WhiteHex").innerHTML = part("BlackHex").innerHTML = color;
            self.raise("OnColorClick", color);
            if (!self._IsStatic) self.show(popup, false);
            if (self._Autopostback) __doPostBack(self._PickerUniqId, hidden.value);
        });
        SF_Utils.on(root, "mouseover", function (e) { var c = colorOf(e); if (c) self.raise("OnColorHover", c); });
        SF_Utils.on(root, "mouseout", function (e) { var c = colorOf(e); if (c) self.raise("OnColorOut", c); });
        if (this._IsStatic || !popup) return;
        if (opener) SF_Utils.on(opener, "click", function () { if (self._Enabled !== false) self.show(popup, popup.style.display === "none"); });
        if (part("HeaderClose")) SF_Utils.on(part("HeaderClose"), "click", function () { self.show(popup, false); });
        if (this._InitiallyShown) this.show(popup, true);
    },

    show: function (popup, shown) {
        this.raise(shown ? "OnBeforePopup" : "OnBeforeCloseup");
        popup.style.display = shown ? "block" : "none";
        popup.style.visibility = shown ? "visible" : "hidden";
        this.raise(shown ? "OnAfterPopup" : "OnAfterCloseup");
    },

    raise: function (name, color) {
        var handler = this.get_events().getHandler(name);
        if (handler) handler(this, color);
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
