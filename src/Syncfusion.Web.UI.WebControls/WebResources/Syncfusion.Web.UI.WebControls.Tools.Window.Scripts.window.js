// The client side of the window: Show and Close (the header's close button), the cover over the
// page of a modal window, moving the window by its header, and where it opens. Whether it is
// shown goes into its state field, which the form posts.
function SF_Window(id, modal, startPosition, left, top) {
    this.id = id;
    this.modal = modal;
    this.startPosition = startPosition;
    this.left = left;
    this.top = top;
    var self = this, root = this.Root();
    if (!root) return;
    var links = root.getElementsByTagName("a");
    for (var i = 0; i < links.length; i++) {
        var name = links[i].getAttribute("data-button");
        if (name === "close") links[i].onclick = function () { self.Close(); return false; };
        else if (name === "max") links[i].onclick = function () { self.Maximize(); return false; };
        else if (name === "min") links[i].onclick = function () { self.Minimize(); return false; };
        else if (name) links[i].onclick = function () { return false; };
    }
    var header = document.getElementById(id + "_header");
    if (header) header.onmousedown = function (e) { self.StartMove(e || window.event); };
    if (root.style.display !== "none") this.Show();
}
SF_Window.prototype.Root = function () { return document.getElementById(this.id); };
SF_Window.prototype.SetState = function (shown) {
    var state = document.getElementById(this.id + "_state");
    if (state) state.value = shown ? "1" : "0";
};
SF_Window.prototype.Show = function () {
    var root = this.Root();
    if (!root) return;
    root.style.display = "block";
    if (this.startPosition === "CenterScreen") {
        root.style.left = Math.max(0, (window.innerWidth - root.offsetWidth) / 2 + window.pageXOffset) + "px";
        root.style.top = Math.max(0, (window.innerHeight - root.offsetHeight) / 2 + window.pageYOffset) + "px";
    } else {
        var scrolled = this.startPosition === "RelativeToScreen";
        root.style.left = (this.left + (scrolled ? window.pageXOffset : 0)) + "px";
        root.style.top = (this.top + (scrolled ? window.pageYOffset : 0)) + "px";
    }
    if (this.modal) {
        var cover = document.getElementById(this.id + "_modal");
        if (!cover) {
            cover = document.createElement("div");
            cover.id = this.id + "_modal";
            cover.className = "WndModal";
            root.parentNode.insertBefore(cover, root);
        }
        cover.style.display = "block";
    }
    this.SetState(true);
};
SF_Window.prototype.Close = function () {
    var root = this.Root(), cover = document.getElementById(this.id + "_modal");
    if (root) root.style.display = "none";
    if (cover) cover.style.display = "none";
    this.SetState(false);
};
SF_Window.prototype.Minimize = function () {
    var content = document.getElementById(this.id + "_content");
    if (content) content.style.display = content.style.display === "none" ? "" : "none";
};
SF_Window.prototype.Maximize = function () {
    var root = this.Root();
    if (!root) return;
    root.style.left = window.pageXOffset + "px";
    root.style.top = window.pageYOffset + "px";
    root.style.width = window.innerWidth + "px";
};
SF_Window.prototype.StartMove = function (e) {
    var root = this.Root(), startX = e.clientX, startY = e.clientY;
    var left = root.offsetLeft, top = root.offsetTop;
    document.onmousemove = function (ev) {
        ev = ev || window.event;
        root.style.left = (left + ev.clientX - startX) + "px";
        root.style.top = (top + ev.clientY - startY) + "px";
        return false;
    };
    document.onmouseup = function () { document.onmousemove = null; document.onmouseup = null; };
};
