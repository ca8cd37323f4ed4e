// The client side of the spell check: the text of the control checked goes to the server (by
// callback, or to the spell check handler), and the misspelt words that come back are shown in
// the dialog one at a time, with their suggestions, to be replaced or ignored.
function SF_SpellCheck(id, targetId, handlerUrl, settings, strings, callback) {
    this.id = id;
    this.targetId = targetId;
    this.handlerUrl = handlerUrl;
    this.settings = settings;
    this.strings = strings;
    this.callback = callback;
    this.words = [];
}
SF_SpellCheck.prototype.Target = function () { return document.getElementById(this.targetId); };
SF_SpellCheck.prototype.GetText = function () {
    var t = this.Target();
    return !t ? "" : ("value" in t && t.tagName !== "DIV") ? t.value : t.innerText;
};
SF_SpellCheck.prototype.SetText = function (text) {
    var t = this.Target();
    if (!t) return;
    if ("value" in t && t.tagName !== "DIV") t.value = text; else t.innerText = text;
};
SF_SpellCheck.prototype.Check = function () {
    var text = this.GetText(), self = this;
    if (!/\S/.test(text)) { alert(this.strings.NoWordsForChecking); return; }
    if (this.callback) { this.callback(text, this); return; }
    SF_SpellCheck.Post(this.handlerUrl, text, this.settings, function (result) { self.Show(result); });
};
// Asks the spell check handler about a text: the misspelt words come back as JSON.
SF_SpellCheck.Post = function (url, text, settings, done) {
    var request = new XMLHttpRequest();
    request.open("POST", url, true);
    request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    request.onreadystatechange = function () { if (request.readyState === 4 && request.status === 200) done(request.responseText); };
    request.send("CommandName=SpellCheck&CommandArgument=" + encodeURIComponent(text) + "&Configuration=" + encodeURIComponent(JSON.stringify(settings || {})));
};
SF_SpellCheck.prototype.Show = function (result) {
    this.words = JSON.parse(result || "[]");
    this.Next();
};
SF_SpellCheck.prototype.Next = function () {
    var dialog = document.getElementById(this.id), self = this, s = this.strings;
    if (!dialog) return;
    if (this.words.length === 0) { dialog.style.display = "none"; alert(s.CompleteInfoMessage); return; }
    var word = this.words[0], options = "";
    for (var i = 0; i < word.Suggestions.length; i++) options += "<option>" + word.Suggestions[i] + "</option>";
    dialog.innerHTML = "<div>" + s.Title + "</div><div>" + s.NotInDictionary + " <b></b></div><div>" + s.Suggestions +
        " <select>" + (options || "<option value=''>" + s.NoSpellingSuggestions + "</option>") + "</select></div>" +
        "<button type='button' data-act='replace'>" + s.Replace + "</button><button type='button' data-act='ignore'>" + s.Ignore +
        "</button><button type='button' data-act='close'>" + s.Close + "</button>";
    dialog.getElementsByTagName("b")[0].appendChild(document.createTextNode(word.Word));
    var buttons = dialog.getElementsByTagName("button");
    for (var j = 0; j < buttons.length; j++) buttons[j].onclick = function () {
        var act = this.getAttribute("data-act"), choice = dialog.getElementsByTagName("select")[0].value;
        if (act === "close") { dialog.style.display = "none"; return; }
        if (act === "replace" && choice) self.SetText(self.GetText().replace(new RegExp("\\b" + word.Word + "\\b"), choice));
        self.words.shift();
        self.Next();
    };
    dialog.style.display = "block";
};
function SF_SpellCheck_Done(result, context) {
    context.Show(result);
}
