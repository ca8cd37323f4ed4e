// The client object of the DragDropManager, made by the control's startup script: the elements it
// registers are dragged with the mouse. The dragging style (the server's DraggingStyleType, by
// number) chooses what follows the pointer: a ghost copy, the element itself, a solid or dashed
// outline, a see-through rectangle, or nothing. At the drop the element takes its new place (its
// left and top offsets from where it stands), the page's OnDragEnd function is called and, with
// AutoPostBackOnDrop, "element id, left offset, top offset" is posted back (space separated).
function SF_DragDropManager(id) {
    this.id = id;
    this.elements = [];
    this.style = 0;
    this.postBack = false;
}
SF_DragDropManager.prototype.SetDraggingStyle = function (style) { this.style = style; };
SF_DragDropManager.prototype.RegisterDragEl = function (id) { this.elements.push(id); };
SF_DragDropManager.prototype.SetAutoPostBackOnDrop = function (postBack) { this.postBack = postBack; };
SF_DragDropManager.prototype.SetOnDragStart = function (name) { this.onDragStart = name; };
SF_DragDropManager.prototype.SetOnDrag = function (name) { this.onDrag = name; };
SF_DragDropManager.prototype.SetOnDragEnd = function (name) { this.onDragEnd = name; };
SF_DragDropManager.prototype.Call = function (name, el) {
    var fn = window[this[name]];
    return typeof fn === "function" ? fn(this, el) : undefined;
};
SF_DragDropManager.prototype.Create = function () {
    var self = this;
    for (var i = 0; i < this.elements.length; i++) {
        var el = document.getElementById(this.elements[i]);
        if (el) el.onmousedown = function (e) { return self.Start(this, e || window.event); };
    }
};
// What follows the pointer: the element itself (Original), nothing (None), or a box over it.
SF_DragDropManager.prototype.Proxy = function (el) {
    if (this.style === 1) return el;
    if (this.style === 5) return null;
    var r = el.getBoundingClientRect(), proxy = this.style === 0 ? el.cloneNode(true) : document.createElement("div");
    proxy.removeAttribute("id");
    var s = proxy.style;
    s.position = "absolute";
    s.margin = "0";
    s.left = (r.left + window.pageXOffset) + "px";
    s.top = (r.top + window.pageYOffset) + "px";
    s.width = r.width + "px";
    s.height = r.height + "px";
    s.boxSizing = "border-box";
    if (this.style === 0) s.opacity = "0.5";
    if (this.style === 2 || this.style === 3) s.border = "1px " + (this.style === 2 ? "solid" : "dashed") + " #000";
    if (this.style === 4) s.backgroundColor = "rgba(0, 0, 128, 0.2)";
    document.body.appendChild(proxy);
    return proxy;
};
SF_DragDropManager.prototype.Start = function (el, e) {
    if (this.Call("onDragStart", el) === false) return true;
    var self = this, x = e.clientX, y = e.clientY, dx = 0, dy = 0;
    if (el.currentStyle ? el.currentStyle.position === "static" : getComputedStyle(el).position === "static") el.style.position = "relative";
    var left = parseInt(el.style.left, 10) || 0, top = parseInt(el.style.top, 10) || 0;
    var proxy = this.Proxy(el), proxyLeft = proxy ? parseInt(proxy.style.left, 10) || 0 : 0, proxyTop = proxy ? parseInt(proxy.style.top, 10) || 0 : 0;
    var move = function (ev) {
        dx = ev.clientX - x;
        dy = ev.clientY - y;
        if (proxy) {
            proxy.style.left = (proxyLeft + dx) + "px";
            proxy.style.top = (proxyTop + dy) + "px";
        }
        self.Call("onDrag", el);
    };
    var up = function () {
        document.removeEventListener("mousemove", move, false);
        document.removeEventListener("mouseup", up, false);
        if (proxy && proxy !== el) proxy.parentNode.removeChild(proxy);
        el.style.left = (left + dx) + "px";
        el.style.top = (top + dy) + "px";
        self.Call("onDragEnd", el);
        if (self.postBack) __doPostBack(document.getElementById(self.id).getAttribute("name"), el.id + " " + (left + dx) + " " + (top + dy));
    };
    document.addEventListener("mousemove", move, false);
    document.addEventListener("mouseup", up, false);
    return false;
};
