// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// Stars light up under the mouse; a click sets the value (in steps, or halves with Half
// precision), stores it in the hidden field and, with AutoPostBack, posts it to the request mapper.
sf.ns("Syncfusion.Mvc.Tools").Rating = function (element, o, events) {
    var self = this, stars = element.querySelectorAll(".stars"), hidden = document.getElementById(o.Id + "_HiddenField"), value = o.CurrValue;
    function paint(v) { for (var i = 0; i < stars.length; i++) stars[i].className = "stars " + ((i + 1) * o.IncrementStep <= v ? "selected" : "inactive"); }
    this.getValue = function () { return value; };
    this.setValue = function (v) {
        value = v; hidden.value = v; paint(v);
        sf.fire(events, "ClientSideValueChange", self, { value: v });
        if (o.AutoPostBack && o.RequestMapper) jQuery.post(o.RequestMapper, { CurrentValue: v });
    };
    Array.prototype.forEach.call(stars, function (star, i) {
        star.onmouseover = function () { if (o.EditMode) paint((i + 1) * o.IncrementStep); sf.fire(events, "ClientSideMouseOver", self); };
        star.onmouseout = function () { paint(value); sf.fire(events, "ClientSideMouseOut", self); };
        star.onclick = function (e) {
            if (!o.EditMode) return;
            var v = (i + 1) * o.IncrementStep;
            if (o.Precision === "Half" && e.offsetX < star.offsetWidth / 2) v -= o.IncrementStep / 2;
            self.setValue(v); sf.fire(events, "ClientSideClick", self, { value: v });
        };
    });
    var reset = element.querySelector(".reset");
    if (reset) reset.onclick = function () { if (o.EditMode) self.setValue(0); };
    element.style.visibility = "visible";
    sf.fire(events, "ClientSideOnLoad", self);
};
