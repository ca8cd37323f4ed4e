// The client side of the rich text editor: the editable area's HTML is copied, escaped, into
// the hidden field that the form posts, whenever the area changes; the toolbars' buttons run
// their commands on the area through the browser's editing; the spell check asks the spell check
// handler about the area's text and marks the misspelt words.
var SF_RichTextEditor = {
    Attach: function (id, spellCheckUrl) {
        var area = document.getElementById(id + "_Editor"), field = document.getElementById(id + "_Html");
        if (!area || !field) return;
        var sync = function () {
            // An area with no text and no picture, table or rule (an emptied one holds <p><br></p>) posts "".
            var empty = !/\S/.test(area.textContent) && !area.querySelector("img,table,hr");
            field.value = empty ? "" : area.innerHTML.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;");
        };
        area.oninput = sync;
        area.onblur = sync;
        area.onkeyup = sync;
        var root = document.getElementById(id), buttons = root ? root.getElementsByTagName("button") : [];
        for (var i = 0; i < buttons.length; i++) {
            buttons[i].onmousedown = function (e) { if (e && e.preventDefault) e.preventDefault(); };
            buttons[i].onclick = function () {
                if (this.getAttribute("data-command") === "SpellCheck") { SF_RichTextEditor.SpellCheck(area, spellCheckUrl, sync); return false; }
                SF_RichTextEditor.Run(area, this.getAttribute("data-command"));
                sync();
                return false;
            };
        }
    },
    // The browser's editing command of each button.
    Commands: {
        Undo: "undo", Redo: "redo", Cut: "cut", Copy: "copy", Paste: "paste", SelectAll: "selectAll",
        Bold: "bold", Italic: "italic", Underline: "underline", Strike: "strikeThrough",
        LeftAligment: "justifyLeft", CenterAligment: "justifyCenter", RightAligment: "justifyRight", JustifyAligment: "justifyFull",
        OrderList: "insertOrderedList", UnorderList: "insertUnorderedList", Indent: "indent", Outdent: "outdent",
        Superscript: "superscript", Subscript: "subscript", Remove: "removeFormat",
        InsertRule: "insertHorizontalRule", InsertParagraph: "insertParagraph", Unlink: "unlink"
    },
    SpellCheck: function (area, url, sync) {
        SF_SpellCheck.Post(url, area.innerText, null, function (result) {
            var words = JSON.parse(result), html = area.innerHTML;
            for (var i = 0; i < words.length; i++)
                html = html.replace(new RegExp("\\b" + words[i].Word + "\\b(?![^<]*>)", "g"),
                    "<span class=\"rteMisspelt\" style=\"border-bottom:1px dotted red\" title=\"" + words[i].Suggestions.join(", ") + "\">" + words[i].Word + "</span>");
            area.innerHTML = html;
            sync();
        });
    },
    Run: function (area, command) {
        area.focus();
        var selection = window.getSelection ? window.getSelection().toString() : "";
        switch (command) {
            case "New": area.innerHTML = ""; return;
            case "Print": window.print(); return;
            case "Upper": document.execCommand("insertText", false, selection.toUpperCase()); return;
            case "Lower": document.execCommand("insertText", false, selection.toLowerCase()); return;
            case "InsertDate": document.execCommand("insertText", false, new Date().toLocaleDateString()); return;
            case "InsertTime": document.execCommand("insertText", false, new Date().toLocaleTimeString()); return;
            case "Link": var url = prompt("Link address:", "http://"); if (url) document.execCommand("createLink", false, url); return;
            case "InsertImage": var src = prompt("Image address:", "http://"); if (src) document.execCommand("insertImage", false, src); return;
            case "InsertTable": document.execCommand("insertHTML", false, "<table border='1'><tr><td>&nbsp;</td><td>&nbsp;</td></tr><tr><td>&nbsp;</td><td>&nbsp;</td></tr></table>"); return;
            case "ForeColor": case "BackColor": var colour = prompt("Colour:", "#000000"); if (colour) document.execCommand(command === "ForeColor" ? "foreColor" : "hiliteColor", false, colour); return;
            case "IncSize": case "DecSize":
                var size = parseFloat(area.style.fontSize) || 100;
                area.style.fontSize = Math.max(50, size + (command === "IncSize" ? 10 : -10)) + "%";
                return;
        }
        if (SF_RichTextEditor.Commands[command]) document.execCommand(SF_RichTextEditor.Commands[command], false, null);
    }
};
