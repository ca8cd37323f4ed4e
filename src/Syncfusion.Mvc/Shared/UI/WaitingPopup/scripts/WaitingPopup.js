// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// show() lays the popup over its target element (dimming it unless the panel is off), hide()
// removes it; with autoDisplay it is shown at once.
sf.ns("Syncfusion.Mvc.Shared").WaitingPopup = function (element, o) {
    this.show = function () {
        var target = document.getElementById(o.targetId), r = target ? target.getBoundingClientRect() : { left: 0, top: 0, width: window.innerWidth, height: window.innerHeight };
        var s = element.style;
        s.position = "absolute"; s.left = (r.left + window.pageXOffset) + "px"; s.top = (r.top + window.pageYOffset) + "px";
        s.width = r.width + "px"; s.height = r.height + "px"; s.display = "block";
        if (o.showPanel) { s.backgroundColor = o.backgroundColor || "#000"; s.opacity = Math.min(1, o.transparency / 10); }
        var canvas = document.getElementById(o.id + "_Canvas");
        if (canvas && canvas.getContext) {
            var g = canvas.getContext("2d"); g.fillStyle = o.shapeColor || "#888";
            if (o.shape === "Circle") { g.beginPath(); g.arc(o.shapeWidth / 2, o.shapeHeight / 2, Math.min(o.shapeWidth, o.shapeHeight) / 2, 0, 2 * Math.PI); g.fill(); } else g.fillRect(0, 0, o.shapeWidth, o.shapeHeight);
        }
    };
    this.hide = function () { element.style.display = "none"; };
    if (o.autoDisplay) this.show();
};
