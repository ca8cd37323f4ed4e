// The client object of the Captcha: it keeps the properties the server describes.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Tools.CaptchaControl");
Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha = function (element) {
    Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha.callBaseMethod(this, "initialize");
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
})(Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha.prototype, ["_EnableAudio", "_ID"], []);
Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha.registerClass("Syncfusion.Web.UI.WebControls.Tools.CaptchaControl.Captcha", Sys.UI.Control);
