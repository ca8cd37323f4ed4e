// The client side of the Ajax waiting popup: while an update panel of the page posts back, the
// popup element (its own, or the one named by popupId) is shown, and hidden when the answer is in.
Type.registerNamespace("Syncfusion.Library.Common");
Syncfusion.Library.Common.AjaxWaitingPopup = function (element) {
    Syncfusion.Library.Common.AjaxWaitingPopup.initializeBase(this, [element]);
    this._popupId = null;
    this._popupString = "";
    this._wireWithUpdatePanel = true;
};
Syncfusion.Library.Common.AjaxWaitingPopup.prototype = {
    initialize: function () {
        Syncfusion.Library.Common.AjaxWaitingPopup.callBaseMethod(this, "initialize");
        if (this._wireWithUpdatePanel && Sys.WebForms && Sys.WebForms.PageRequestManager) {
            var manager = Sys.WebForms.PageRequestManager.getInstance();
            this._begin = Function.createDelegate(this, this.show);
            this._end = Function.createDelegate(this, this.hide);
            manager.add_beginRequest(this._begin);
            manager.add_endRequest(this._end);
        }
    },
    dispose: function () {
        if (this._begin) {
            var manager = Sys.WebForms.PageRequestManager.getInstance();
            manager.remove_beginRequest(this._begin);
            manager.remove_endRequest(this._end);
        }
        Syncfusion.Library.Common.AjaxWaitingPopup.callBaseMethod(this, "dispose");
    },
    popupElement: function () {
        return (this._popupId && document.getElementById(this._popupId)) || this.get_element();
    },
    show: function () { this.popupElement().style.display = "block"; },
    hide: function () { this.popupElement().style.display = "none"; },
    get_popupId: function () { return this._popupId; },
    set_popupId: function (v) { this._popupId = v; },
    get_popupString: function () { return this._popupString; },
    set_popupString: function (v) { this._popupString = v; },
    get_wireWithUpdatePanel: function () { return this._wireWithUpdatePanel; },
    set_wireWithUpdatePanel: function (v) { this._wireWithUpdatePanel = v; }
};
Syncfusion.Library.Common.AjaxWaitingPopup.registerClass("Syncfusion.Library.Common.AjaxWaitingPopup", Sys.UI.Control);
if (typeof (Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
