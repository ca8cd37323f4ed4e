// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// A number box: spin buttons step the value, leaving the box keeps it in range with its decimals;
// the hidden field carries the posted value.
sf.ns("Syncfusion.Mvc.Shared").NumericTextBox = function (element, o, events) {
    var input = document.getElementById(o.id + "_numerictextbox") || element.getElementsByTagName("input")[1];
    var hidden = document.getElementById(o.id + "_hiddenField"), self = this;
    this.getValue = function () { var v = parseFloat(hidden.value); return isNaN(v) ? null : v; };
    this.setValue = function (v) {
        if (v !== null) { v = Math.min(Math.max(v, o.minValue), o.maxValue); v = Number(v.toFixed(o.decimals)); }
        var old = hidden.value; hidden.value = v === null ? "" : String(v); input.value = v === null ? "" : v.toFixed(o.decimals);
        if (old !== hidden.value) sf.fire(events, "ClientSideValueChange", self, { value: v });
    };
    function step(sign) { if (o.enable && !o.readonly) self.setValue((self.getValue() || 0) + sign * o.incrementStep); }
    var up = document.getElementById(o.id + "_btnsplitup"), down = document.getElementById(o.id + "_btnsplitdown");
    if (up) up.onclick = function () { step(1); };
    if (down) down.onclick = function () { step(-1); };
    input.onblur = function () { var v = parseFloat(input.value); self.setValue(isNaN(v) ? null : v); sf.fire(events, "ClientSideFocusOut", self); };
    input.onfocus = function () { sf.fire(events, "ClientSideFocusIn", self); };
    if (o.waterMarkText) input.placeholder = o.waterMarkText;
    this.setValue(o.value === null || o.value === undefined ? null : o.value);
};
