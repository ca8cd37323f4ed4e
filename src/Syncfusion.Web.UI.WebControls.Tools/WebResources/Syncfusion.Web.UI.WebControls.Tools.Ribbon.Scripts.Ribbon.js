// The client object of the Ribbon: it keeps the properties the server describes.
Type.registerNamespace("Syncfusion.Web.UI.WebControls.Tools");
Syncfusion.Web.UI.WebControls.Tools.Ribbon = function (element) {
    Syncfusion.Web.UI.WebControls.Tools.Ribbon.initializeBase(this, [element]);
};
Syncfusion.Web.UI.WebControls.Tools.Ribbon.prototype = {
    initialize: function () {
        Syncfusion.Web.UI.WebControls.Tools.Ribbon.callBaseMethod(this, "initialize");
        if (this._attach) this._attach();
    }
};
(function (p, props, events) {
    for (var i = 0; i < props.length; i++) (function (n) {
        p["get_" + n] = function () { return this["_" + n]; };
        p["set_" + n] = function (v) { this["_" + n] = v; };
    })(props[i]);
    for (var j = 0; j < events.length; j++) (function (n) {
        p["add_" + n] = function (h) { this.get_events().addHandler(n, h); };
        p["remove_" + n] = function (h) { this.get_events().removeHandler(n, h); };
    })(events[j]);
})(Syncfusion.Web.UI.WebControls.Tools.Ribbon.prototype, ["ClientId", "ExpanderClick", "HelpClick", "Resizable", "UniqueId", "Width"], []);
Syncfusion.Web.UI.WebControls.Tools.Ribbon.registerClass("Syncfusion.Web.UI.WebControls.Tools.Ribbon", Sys.UI.Control);

// The ribbon's behaviour, made by the control's startup script (var Ribbon1 = new QuasaTra("Ribbon1")):
// a tab shows its groups, the toggle button hides and shows them, the application menu opens
// its items (or its backstage pages) and an item posts its index back, the help button posts an
// empty argument back, a group's expander calls the page's ExpanderClick function. The shown
// tab and the toggle's state are kept in the ribbon's hidden field over post backs.
function QuasaTra(id) {
    var self = this;
    this.id = id;
    this.element = document.getElementById(id);
    this.tabs = this.byClass("ribbonTab");
    this.hidden = document.getElementById(id + "_ViewState");
    for (var i = 0; i < this.tabs.length; i++) (function (tab, index) {
        tab.onclick = function () { self.selectTab(index); };
    })(this.tabs[i], i);
    var toggle = document.getElementById(id + "_RTBC");
    if (toggle) toggle.onclick = function () { self.minimize(!self.minimized); };
    var help = document.getElementById(id + "_RHBC");
    if (help) help.onclick = function () {
        if (self.call("HelpClick") !== false) __doPostBack(self.property("UniqueId", id), "");
    };
    var expanders = this.byClass("expander");
    for (var j = 0; j < expanders.length; j++) expanders[j].onclick = function () {
        var text = this.parentNode.getElementsByTagName("span")[0];
        self.call("ExpanderClick", text ? text.innerHTML : "");
    };
    this.menu = document.getElementById(id + "_AppMenuItems") || document.getElementById(id + "_BackStagePage");
    var app = document.getElementById(id + "_ApplicationText");
    if (app && this.menu) {
        app.onclick = function (e) { self.showMenu(self.menu.style.display === "none"); (e || window.event).cancelBubble = true; };
        document.addEventListener("click", function () { if (self.menu.id === id + "_AppMenuItems") self.showMenu(false); }, false);
        this.setupMenu();
    }
    var state = (this.hidden && this.hidden.value || "").split(",");
    var shown = parseInt(state[0], 10);
    if (isNaN(shown)) for (shown = 0; shown < this.tabs.length && this.groupsOf(shown).style.display !== "block"; shown++);
    if (shown < this.tabs.length) this.selectTab(shown);
    this.minimize(state[1] === "min");
}
QuasaTra.prototype.byClass = function (name) {
    var found = [], all = this.element.getElementsByTagName("*");
    for (var i = 0; i < all.length; i++)
        if ((" " + all[i].className + " ").indexOf(" " + name + " ") >= 0) found.push(all[i]);
    return found;
};
QuasaTra.prototype.property = function (name, fallback) {
    var control = window.$find && $find(this.id);
    return control && control["get_" + name]() || fallback;
};
// Calls the page's function the property names (HelpClick, ExpanderClick) with the ribbon.
QuasaTra.prototype.call = function (name, arg) {
    var fn = window[this.property(name, "")];
    return typeof fn === "function" ? fn(this, arg) : undefined;
};
QuasaTra.prototype.groupsOf = function (index) {
    var related = this.tabs[index].getAttribute("relatedtab"), groups = this.byClass("groupContainer");
    for (var i = 0; i < groups.length; i++) if (groups[i].getAttribute("relatedtab") === related) return groups[i];
    return null;
};
QuasaTra.prototype.selectTab = function (index) {
    if (index >= this.tabs.length) return;
    for (var i = 0; i < this.tabs.length; i++) {
        this.tabs[i].parentNode.className = i === index ? "ribbonTabOut ribbonTabOutActive" : "ribbonTabOut";
        var groups = this.groupsOf(i);
        if (groups) groups.style.display = i === index ? "block" : "none";
    }
    this.selected = index;
    this.save();
};
QuasaTra.prototype.minimize = function (minimized) {
    var toggle = document.getElementById(this.id + "_RTBC"), block = document.getElementById(this.id + "_RTC");
    this.minimized = minimized;
    if (toggle) toggle.className = minimized ? "downButton" : "upButton";
    if (block) block.style.display = minimized ? "none" : "";
    this.save();
};
QuasaTra.prototype.save = function () {
    if (this.hidden) this.hidden.value = (this.selected || 0) + (this.minimized ? ",min" : "");
};
QuasaTra.prototype.showMenu = function (show) {
    this.menu.style.display = show ? "block" : "none";
};
// The menu's items: one with sub items opens them while the pointer is on it; a click on an item
// posts its number (the end of its name, ..._AMI_n or ..._ASI_n) back. Backstage headings show
// their page.
QuasaTra.prototype.setupMenu = function () {
    var self = this, items = this.byClass("appSubItems"), i;
    for (i = 0; i < items.length; i++) {
        items[i].onclick = function (e) {
            (e || window.event).cancelBubble = true;
            __doPostBack(self.property("UniqueId", self.id), this.getAttribute("name").replace(/^.*_A[MS]I_/, ""));
        };
        items[i].onmouseover = items[i].onmouseout = function (e) {
            var sub = this.getElementsByTagName("ul")[0];
            if (sub) sub.style.display = (e || window.event).type === "mouseover" ? "block" : "none";
        };
    }
    var headings = this.byClass("backStageText"), pages = this.byClass("backStagePage");
    var show = function (page) {
        for (var k = 0; k < pages.length; k++)
            pages[k].style.display = pages[k].getAttribute("relatedpage") === page ? "block" : "none";
    };
    for (i = 0; i < headings.length; i++) headings[i].onclick = function () { show(this.getAttribute("relatedpage")); };
    if (headings.length) show(headings[0].getAttribute("relatedpage"));
};
