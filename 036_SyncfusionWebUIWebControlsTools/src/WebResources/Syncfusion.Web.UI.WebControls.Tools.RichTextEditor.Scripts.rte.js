// The client side of the rich text editor: the editable area's HTML is copied, escaped, into
// the hidden field that the form posts, whenever the area changes.
var SF_RichTextEditor = {
    Attach: function (id) {
        var area = document.getElementById(id + "_Editor"), field = document.getElementById(id + "_Html");
        if (!area || !field) return;
        var sync = function () {
            field.value = area.innerHTML.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;");
        };
        area.oninput = sync;
        area.onblur = sync;
        area.onkeyup = sync;
    }
};
