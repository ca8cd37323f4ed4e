// The client side of the multi-page: SetSelectedIndex shows one of its pages and keeps the index
// in the field the form posts.
function SF_MultiPage(id, fieldId) {
    this.id = id;
    this.fieldId = fieldId;
}
SF_MultiPage.prototype.GetPages = function () {
    var root = document.getElementById(this.id), pages = [];
    if (!root) return pages;
    for (var node = root.firstChild; node; node = node.nextSibling)
        if (node.nodeType == 1 && node.getAttribute("pageview") === "true") pages.push(node);
    return pages;
};
SF_MultiPage.prototype.GetSelectedIndex = function () {
    var field = document.getElementById(this.fieldId);
    return field ? parseInt(field.value, 10) : 0;
};
SF_MultiPage.prototype.SetSelectedIndex = function (index) {
    var pages = this.GetPages(), field = document.getElementById(this.fieldId);
    if (index < 0 || index >= pages.length) return;
    for (var i = 0; i < pages.length; i++) pages[i].style.display = i == index ? "" : "none";
    if (field) field.value = index;
};
