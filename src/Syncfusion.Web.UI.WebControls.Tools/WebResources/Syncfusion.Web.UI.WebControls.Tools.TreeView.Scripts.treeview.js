// The client side of the tree view: LoadAttributes puts the data the server wrote for each
// element (a node's index, its children's container, its look classes) on the element. A click
// on a node's expand image shows or hides its children, a click on its text selects it, a check
// box checks it; the hidden fields keep the expanded, checked and selected nodes for the next
// post back, and the AutoPostBackOn... settings post the action back at once; a node whose sub
// nodes the server gives (ServerExpand) posts its expand or collapse back.
function SF_TreeView() {
    this.Root = null;
}
SF_TreeView.prototype.LoadAttributes = function (data) {
    for (var i = 0; i < data.length; i++) {
        var el = document.getElementById(data[i].ID);
        if (!el) continue;
        for (var name in data[i].Attributes) el.setAttribute(name, data[i].Attributes[name]);
        if (data[i].Attributes.IsRoot) this.Root = el;
    }
};
SF_TreeView.prototype.Create = function () { };
SF_TreeView.prototype.Is = function (el, name) { return String(el.getAttribute(name)).toLowerCase() === "true"; };
SF_TreeView.prototype.Stop = function (e) {
    e = e || window.event;
    if (e.stopPropagation) e.stopPropagation(); else e.cancelBubble = true;
};
SF_TreeView.prototype.Item = function (idx) { return document.getElementById(this.Root.id + "_I" + idx); };
SF_TreeView.prototype.ItemOf = function (el) {
    while (el && el !== this.Root && el.getAttribute("NodeIndex") === null) el = el.parentNode;
    return (el && el.tagName === "TABLE") ? el : (el ? this.Item(el.getAttribute("NodeIndex")) : null);
};
SF_TreeView.prototype.Look = function (item) {
    var state = this.Is(item, "Selected") ? "Active" : (this.Is(item, "Expanded") && item.getAttribute("ChildrenID") ? "Expanded" : "Default");
    item.className = item.getAttribute("Class" + state) || item.getAttribute("ClassDefault") || item.className;
};
SF_TreeView.prototype.PostBack = function (setting, action, item) {
    if (this.Is(this.Root, setting) && typeof __doPostBack === "function")
        __doPostBack(this.Root.getAttribute("Name"), action + ":" + item.getAttribute("NodeIndex"));
};
SF_TreeView.prototype.Toggle = function (el, e) {
    if (e) this.Stop(e);
    var item = this.ItemOf(el), children = document.getElementById(item.getAttribute("ChildrenID"));
    var expand = !this.Is(item, "Expanded");
    if (this.Is(item, "ServerExpand") && typeof __doPostBack === "function") {
        this.Store();
        __doPostBack(this.Root.getAttribute("Name"), (expand ? "E" : "C") + ":" + item.getAttribute("NodeIndex"));
        return;
    }
    if (!children) return;
    item.setAttribute("Expanded", expand ? "True" : "False");
    children.style.display = expand ? "" : "none";
    var img = document.getElementById(item.id.replace(/_I(\d+)$/, "_R$1") + "_E");
    if (img) img.src = img.getAttribute(expand ? "ExpImgSrc" : "CollImgSrc");
    this.Look(item);
    this.Store();
    this.PostBack(expand ? "PostBackOnExpand" : "PostBackOnCollapse", expand ? "E" : "C", item);
};
SF_TreeView.prototype.Select = function (el, e) {
    var item = this.ItemOf(el);
    if (!item || !this.Is(item, "Selectable")) return;
    var fn = item.getAttribute("ClientOnNodeSelect");
    if (fn && window[fn] && window[fn](this, item.getAttribute("NodeIndex")) === false) return;
    var tables = this.Root.getElementsByTagName("table");
    for (var i = 0; i < tables.length; i++) {
        if (tables[i] !== item && this.Is(tables[i], "Selected")) { tables[i].setAttribute("Selected", "False"); this.Look(tables[i]); }
    }
    item.setAttribute("Selected", "True");
    this.Look(item);
    if (this.Is(this.Root, "ExpandOnRowClick") && item.getAttribute("ChildrenID")) this.Toggle(item, null);
    this.Store();
    var url = item.getAttribute("NavigateUrl");
    if (url) { window.location.href = url; return; }
    this.PostBack("PostBackOnSelect", "S", item);
};
SF_TreeView.prototype.Check = function (el, e) {
    this.Stop(e);
    this.Store();
    this.PostBack("PostBackOnCheck", "K", el);
};
SF_TreeView.prototype.OnMouseOver = function (el, e) {
    if (this.Is(el, "Selectable") && !this.Is(el, "Selected")) el.className = el.getAttribute("ClassHover") || el.className;
};
SF_TreeView.prototype.OnMouseOut = function (el, e) { this.Look(el); };
SF_TreeView.prototype.Store = function () {
    var expanded = [], selected = [], checked = [];
    var tables = this.Root.getElementsByTagName("table");
    for (var i = 0; i < tables.length; i++) {
        var idx = tables[i].getAttribute("NodeIndex");
        if (idx === null) continue;
        if (this.Is(tables[i], "Expanded")) expanded.push(idx);
        if (this.Is(tables[i], "Selected")) selected.push(idx);
    }
    var inputs = this.Root.getElementsByTagName("input");
    for (var j = 0; j < inputs.length; j++) {
        if (inputs[j].type === "checkbox" && inputs[j].checked && inputs[j].getAttribute("NodeIndex") !== null) checked.push(inputs[j].getAttribute("NodeIndex"));
    }
    var fields = [["ExpandedID", expanded], ["SelectedID", selected], ["CheckedID", checked]];
    for (var k = 0; k < fields.length; k++) {
        var hidden = document.getElementById(this.Root.getAttribute(fields[k][0]));
        if (hidden) hidden.value = fields[k][1].join(",");
    }
};
