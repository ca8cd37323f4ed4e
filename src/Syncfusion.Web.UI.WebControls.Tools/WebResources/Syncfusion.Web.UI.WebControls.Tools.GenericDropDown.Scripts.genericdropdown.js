// The client side of the generic drop-down: the button shows the popup under the text box (and
// hides it again); a change of the text goes into the hidden value field, calls the page's
// OnTextChanged function and, when AutoPostBackOnTextChanged is set, posts back
// "textchange|<old text>".
function SF_DropDownCtrl(definition) {
    this.id = definition.ID;
    this.images = definition.Images;
    this.positionParent = 0;
}
SF_DropDownCtrl.prototype.SetPositionParent = function (parent) { this.positionParent = parent; };
SF_DropDownCtrl.prototype.Element = function (suffix) { return document.getElementById(this.id + suffix); };
SF_DropDownCtrl.prototype.Call = function (name, arg) {
    var root = this.Element(""), handler = root && root.getAttribute(name);
    return handler && typeof window[handler] === "function" ? window[handler](this, arg) : undefined;
};
SF_DropDownCtrl.prototype.Create = function () {
    var self = this, text = this.Element("_text"), value = this.Element("_value");
    this.oldText = value ? value.value : "";
    if (text) text.onkeyup = function () { if (value) value.value = text.value; };
    document.onclick = (function (previous) {
        return function (e) {
            if (self.shown && !self.inside) self.Hide();
            self.inside = false;
            if (previous) return previous(e);
        };
    })(document.onclick);
    var popup = this.Element("_popup");
    if (popup) popup.onclick = function () { self.inside = true; };
    if (popup && popup.getAttribute("InitShown") === "True") this.Show();
};
SF_DropDownCtrl.prototype.Show = function () {
    var popup = this.Element("_popup"), table = this.Element("_table");
    if (!popup || this.Call("OnBeforePopupShow") === false) return;
    if (table) {
        popup.style.left = table.offsetLeft + "px";
        popup.style.top = (table.offsetTop + table.offsetHeight) + "px";
    }
    popup.style.display = ""; // a popup rendered display:none (the multi-column combo's) shows too
    popup.style.visibility = "visible";
    this.shown = true;
    this.Call("OnPopupShown");
};
SF_DropDownCtrl.prototype.Hide = function () {
    var popup = this.Element("_popup");
    if (popup) popup.style.visibility = "hidden";
    this.shown = false;
};
SF_DropDownCtrl.prototype.OnClick = function (button, e) {
    if (this.shown) this.Hide(); else this.Show();
    this.inside = true;
    if (e && e.preventDefault) e.preventDefault();
    return false;
};
SF_DropDownCtrl.prototype.OnMouseDown = function (button, e) { };
SF_DropDownCtrl.prototype.OnMouseOver = function (table, e) {
    var hover = table.getAttribute("HoverCssClass");
    if (hover) table.className = hover;
};
SF_DropDownCtrl.prototype.OnMouseOut = function (table, e) {
    var def = table.getAttribute("DefCssClass");
    if (def) table.className = def;
};
SF_DropDownCtrl.prototype.SetText = function (text) {
    var input = this.Element("_text");
    if (input) input.value = text;
    this.OnChange(input);
};
SF_DropDownCtrl.prototype.OnChange = function (input, e) {
    var value = this.Element("_value"), old = this.oldText;
    if (value && input) value.value = input.value;
    this.oldText = input ? input.value : old;
    this.Call("OnTextChanged", old);
    var root = this.Element("");
    if (root && root.getAttribute("AutoPostBackOnTextChanged") === "True" && window.__doPostBack)
        __doPostBack(this.id, "textchange|" + old);
};
