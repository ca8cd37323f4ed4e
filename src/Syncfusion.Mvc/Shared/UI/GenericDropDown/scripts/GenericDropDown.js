// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// The button opens and closes the popup; the popup holds the target content or the list, and a
// click on an item puts its text in the box (added to it when several may be chosen).
sf.ns("Syncfusion.Mvc.Shared").GenericDropDown = function (element, o, events) {
    var text = document.getElementById(o.id + "_text"), popup = document.getElementById(o.id + "_popup"), self = this;
    var content = o.targetContentId && document.getElementById(o.targetContentId);
    if (content) { popup.appendChild(content); content.style.display = ""; }
    this.showPopup = function () { sf.fire(events, "ClientSideOnBeforePopupShown", self); popup.style.display = "block"; sf.fire(events, "ClientSideOnPopupShown", self); };
    this.hidePopup = function () { popup.style.display = "none"; sf.fire(events, "ClientSideOnPopupHidden", self); };
    document.getElementById(o.id + "_button").onclick = function () { sf.fire(events, "ClientSideOnClick", self); popup.style.display === "block" ? self.hidePopup() : self.showPopup(); };
    popup.onclick = function (e) {
        var li = e.target.closest ? e.target.closest("li.sf-dditem") : null;
        if (!li) return;
        text.value = o.allowMultipleSelection && text.value ? text.value + ", " + li.textContent : li.textContent;
        sf.fire(events, "ClientSideOnTextChanged", self, { text: text.value });
        if (!o.allowMultipleSelection) self.hidePopup();
    };
    sf.fire(events, "ClientSideOnLoaded", self);
};
