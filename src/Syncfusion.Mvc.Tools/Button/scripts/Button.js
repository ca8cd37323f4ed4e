// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// A button calls ClientSideOnClick when clicked; a split button's arrow opens and closes its menu.
sf.ns("Syncfusion.Mvc.Tools").Button = function (element, o, events) {
    var self = this;
    element.addEventListener("click", function (e) { if (o.enable) sf.fire(events, "ClientSideOnClick", self, e); });
    sf.fire(events, "ClientSideOnLoad", self);
};
Syncfusion.Mvc.Tools.SplitButton = function (element, o, events) {
    Syncfusion.Mvc.Tools.Button.call(this, element, o, events);
    var menu = document.getElementById(o.id + "_menu"), arrow = element.querySelector(".sf-arrow");
    if (arrow && menu) arrow.addEventListener("click", function (e) { e.stopPropagation(); menu.style.display = menu.style.display === "none" ? "block" : "none"; });
};
