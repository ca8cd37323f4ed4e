// The client side of the upload box. With the styled layout, the Browse button opens the hidden
// file input and the text field shows the name of the file chosen; in frame mode, UploadFile
// sends the form of the box's frame.
function SF_UploadBox(id, name) {
    this.id = id;
    this.name = name;
}
SF_UploadBox.prototype.LoadAttributes = function (attributes) {
    this.fileId = attributes.fileId;
    this.frameId = attributes.frameId;
};
SF_UploadBox.prototype.Create = function () {
    var root = document.getElementById(this.id), file = document.getElementById(this.fileId);
    if (!root || !file || !root.querySelector) return;
    var text = root.querySelector(".UploadText"), browse = root.querySelector(".UploadButton");
    if (browse) browse.onclick = function () { file.click(); };
    if (text) file.onchange = function () { text.value = file.value.replace(/^.*[\\\/]/, ""); };
};
SF_UploadBox.prototype.UploadFile = function () {
    var frame = document.getElementById(this.frameId);
    var doc = frame && (frame.contentDocument || frame.contentWindow.document);
    if (doc && doc.forms.length > 0) doc.forms[0].submit();
};
