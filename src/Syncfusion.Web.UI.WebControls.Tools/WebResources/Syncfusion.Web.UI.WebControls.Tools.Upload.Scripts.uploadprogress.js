// The client side of the upload progress. When a trigger (or, without triggers, any button)
// sends the form, the post is tagged with a new post-back ID, and the page is asked for the
// state of the uploads under that ID ("status|percent|class|text") until they end.
function SF_UploadCont(id, name) {
    this.id = id;
    this.name = name;
    this.timer = null;
}
SF_UploadCont.prototype.Create = function () {
    var self = this, def = window[this.name + "Definition"] || {}, root = document.getElementById(this.id);
    this.def = def;
    if (!root) return;
    var form = root;
    while (form && form.tagName !== "FORM") form = form.parentNode;
    if (!form) return;
    var start = function () { self.Start(form); };
    var triggers = def.Triggers || [];
    if (triggers.length == 0) {
        var submit = form.onsubmit;
        form.onsubmit = function () { start(); return submit ? submit.apply(this, arguments) : true; };
    }
    for (var i = 0; i < triggers.length; i++) {
        var trigger = document.getElementById(triggers[i]);
        if (trigger) {
            var click = trigger.onclick;
            trigger.onclick = (function (click) {
                return function () { start(); return click ? click.apply(this, arguments) : true; };
            })(click);
        }
    }
};
SF_UploadCont.prototype.Start = function (form) {
    var id = new Date().getTime().toString(36) + Math.floor(Math.random() * 1e9).toString(36);
    var action = (form.getAttribute("action") || location.pathname).replace(/([?&])Upload_PostBack_ID=[^&]*&?/, "$1");
    form.setAttribute("action", action + (action.indexOf("?") < 0 ? "?" : (/[?&]$/.test(action) ? "" : "&")) + "Upload_PostBack_ID=" + id);
    var root = document.getElementById(this.id), bar = document.getElementById(this.id + "_bar");
    if (bar) bar.style.display = "";
    if (root && this.def.IsPopup) { root.style.position = "fixed"; root.style.left = "35%"; root.style.top = "40%"; root.style.zIndex = 1000; }
    this.postBackID = id;
    this.Poll(false);
};
SF_UploadCont.prototype.Poll = function (inited) {
    var self = this, request = new XMLHttpRequest(), url = this.def.Url || location.pathname;
    request.open("GET", url + (url.indexOf("?") < 0 ? "?" : "&") + "postBackID=" + this.postBackID + "&inited=" + inited + "&t=" + new Date().getTime(), true);
    request.onreadystatechange = function () {
        if (request.readyState != 4) return;
        var parts = request.status == 200 ? request.responseText.split("|") : null;
        if (parts && parts.length >= 4) self.Show(parts[0], parseInt(parts[1], 10), parts[2], parts.slice(3).join("|"));
        var done = parts && /^(Completed|Rejected|Failed|Cancelled)$/.test(parts[0]);
        if (!done) self.timer = setTimeout(function () { self.Poll(true); }, 500);
        else if (self.def.IsPopup && self.def.ClosePopup) { var bar = document.getElementById(self.id + "_bar"); if (bar) bar.style.display = "none"; }
    };
    request.send(null);
};
SF_UploadCont.prototype.Show = function (status, percent, cssClass, text) {
    var value = document.getElementById(this.id + "_value"), info = document.getElementById(this.id + "_info");
    if (value) value.style.width = percent + "%";
    if (info) { info.className = cssClass; info.textContent = text; }
    if (this.def.UploadEvent && typeof window[this.def.UploadEvent] === "function")
        window[this.def.UploadEvent](this, status, percent, text);
};
