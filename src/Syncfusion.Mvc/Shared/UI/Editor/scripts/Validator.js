// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// Checks the value of the control to validate when it changes or loses focus, and shows the error
// message in the validator's span while the value does not match the expression.
sf.ns("Syncfusion.Mvc.Shared").Validator = function (element, o) {
    var presets = [/^([0-9]{1,2})[-\\./]([0-9]{1,2})[-\\./]([0-9]{4})$/, /^[A-Za-z0-9._-]+@[A-Za-z0-9.-]+\.[a-z]{2,}$/,
        /^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$/, /^-?[0-9]+(\.[0-9]+)?$/, /^([A-Z][0-9]){3}$/,
        /^([01][0-9]|2[0-3])(:[0-5][0-9]){1,2}$/, /^(https?|ftp):\/\/[^\s]+\.[a-z]{2,}\S*$/, /^(0?[1-9]|1[0-2])\/(0?[1-9]|[12][0-9]|3[01])\/[0-9]{4}$/];
    var target = document.getElementById(o.controlToValidate) || element, span = document.getElementById(o.id + "_Validator");
    var expression = o.customValidationExpression ? new RegExp(o.customValidationExpression) : presets[o.validationExpression];
    this.validate = function () {
        var valid = target.value === "" || expression.test(target.value);
        if (span) span.innerHTML = valid ? "" : o.errorMessage;
        return valid;
    };
    var self = this;
    target.addEventListener("change", function () { self.validate(); });
    target.addEventListener("blur", function () { self.validate(); });
};
