// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// A masked box: typed characters fill the mask's places (9 a digit, a a letter, A a letter or
// digit, anything else is kept as written), the rest shows the prompt character.
sf.ns("Syncfusion.Mvc.Shared").MaskEditTextBox = function (element, o, events) {
    var prompt = o.customChar || "_", mask = o.mask || "", self = this;
    var fits = { "9": /[0-9]/, "a": /[A-Za-z]/, "A": /[A-Za-z0-9]/ };
    function apply(text) {
        var raw = text.split("").filter(function (c) { return /[A-Za-z0-9]/.test(c); }), out = "", i;
        for (i = 0; i < mask.length; i++) {
            var f = fits[mask.charAt(i)];
            if (!f) { out += mask.charAt(i); continue; }
            while (raw.length && !f.test(raw[0])) raw.shift();
            out += raw.length ? raw.shift() : prompt;
        }
        return out;
    }
    this.getValue = function () { return element.value; };
    if (mask) {
        element.value = apply(element.value);
        element.oninput = function () { element.value = apply(element.value); sf.fire(events, "ClientSideValueChange", self); };
        element.onblur = function () { if (o.hidePromptOnLeave && element.value.indexOf(prompt) >= 0 && !/[A-Za-z0-9]/.test(element.value)) element.value = ""; sf.fire(events, "ClientSideFocusOut", self); };
    }
};
