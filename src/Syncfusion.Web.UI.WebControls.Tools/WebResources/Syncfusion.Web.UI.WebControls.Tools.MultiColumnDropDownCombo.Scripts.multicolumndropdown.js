// The client side of the multi-column combo: a generic drop-down whose popup is a grid. Clicking
// a row takes its text and index into the combo's fields, closes the popup and, when
// PostBackOnItemChanged is set, posts back "itemchanged".
function SF_MultiColumnDropDown(definition) {
    SF_DropDownCtrl.call(this, definition);
}
SF_MultiColumnDropDown.prototype = new SF_DropDownCtrl({ ID: "", Images: [] });
SF_MultiColumnDropDown.prototype.constructor = SF_MultiColumnDropDown;
SF_MultiColumnDropDown.prototype.IsGridItem = function (el) { return el && el.getAttribute && el.getAttribute("IsGridItem") === "True"; };
SF_MultiColumnDropDown.prototype.OnClick = function (el, e) {
    if (!this.IsGridItem(el)) return SF_DropDownCtrl.prototype.OnClick.call(this, el, e);
    var text = el.getAttribute("ClientText"), index = el.getAttribute("ClientIndex");
    var input = this.Element("_text"), value = this.Element("_value"), selected = this.Element("_selected");
    if (input) input.value = text;
    if (value) value.value = text;
    if (selected) selected.value = index;
    this.Hide();
    this.Call("OnItemChanged", index);
    var root = this.Element("");
    if (root && root.getAttribute("PostBackOnItemChanged") === "True" && window.__doPostBack)
        __doPostBack(this.id, "itemchanged");
    return false;
};
SF_MultiColumnDropDown.prototype.OnMouseOver = function (el, e) {
    if (!this.IsGridItem(el)) return SF_DropDownCtrl.prototype.OnMouseOver.call(this, el, e);
    el.style.backgroundColor = "#dde";
};
SF_MultiColumnDropDown.prototype.OnMouseOut = function (el, e) {
    if (!this.IsGridItem(el)) return SF_DropDownCtrl.prototype.OnMouseOut.call(this, el, e);
    el.style.backgroundColor = "";
};
