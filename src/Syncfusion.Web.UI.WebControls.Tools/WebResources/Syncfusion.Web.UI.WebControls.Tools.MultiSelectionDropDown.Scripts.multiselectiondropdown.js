// The client side of the multi-selection drop-down's check list: when an item is checked or
// unchecked, the drop-down's text box shows the texts of the checked items, joined by the
// separator, and the page's handler is called.
function SF_MultiSelectionDropDown() {
    this.data = {};
}
SF_MultiSelectionDropDown.prototype.LoadAttributes = function (list) {
    if (list.length) this.data = list[0].Attributes;
};
SF_MultiSelectionDropDown.prototype.Create = function () {
    var list = document.getElementById(this.data.listId), self = this;
    if (!list) return;
    var boxes = list.getElementsByTagName("input");
    for (var i = 0; i < boxes.length; i++) boxes[i].addEventListener("click", function () { self.Update(this); }, false);
};
SF_MultiSelectionDropDown.prototype.Update = function (box) {
    var list = document.getElementById(this.data.listId), text = document.getElementById(this.data.textId);
    var boxes = list.getElementsByTagName("input"), texts = [];
    for (var i = 0; i < boxes.length; i++) {
        if (!boxes[i].checked) continue;
        var label = list.querySelector("label[for='" + boxes[i].id + "']");
        texts.push(label ? label.textContent : boxes[i].value);
    }
    if (text) text.value = texts.join(this.data.separator);
    var handler = this.data.onItemCheckChanged;
    if (handler && typeof window[handler] === "function") window[handler](this, box);
};
