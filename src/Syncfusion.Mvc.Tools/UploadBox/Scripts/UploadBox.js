// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// The browse button opens the file dialog; chosen files are listed (with their size when
// ShowFileDetails is on), checked against the allowed and denied extensions, and with a save
// action uploaded at once when AutoUpload is set, or by the upload button.
sf.ns("Syncfusion.Mvc.Tools").UploadBox = function (element, o, events) {
    var self = this, input = element.querySelector("input[type=file]"), list = document.createElement("ul"), async = o.AsyncUpload;
    var texts = o.LocalizedStrings ? JSON.parse(o.LocalizedStrings) : {};
    list.className = "sf_filelist"; element.appendChild(list);
    function ext(name) { return name.substring(name.lastIndexOf(".")).toLowerCase(); }
    function allowed(name) {
        var e = ext(name), allow = o.ExtensionsAllow ? o.ExtensionsAllow.toLowerCase().split(",") : [], deny = o.ExtensionsDeny ? o.ExtensionsDeny.toLowerCase().split(",") : [];
        return (allow.length === 0 || allow.indexOf(e) >= 0) && deny.indexOf(e) < 0;
    }
    function upload() {
        if (!async || !async.SaveAction) return;
        sf.fire(events, "ClientSideOnUpload", self);
        var finish = function (ok, response) { sf.fire(events, ok ? "ClientSideOnSuccess" : "ClientSideOnError", self, { response: response }); sf.fire(events, "ClientSideOnComplete", self); };
        if (window.FormData) sf.XhrUpload(async.SaveAction, input.name, input.files, finish); else sf.IframeUpload(async.SaveAction, input, finish);
    }
    document.getElementById(o.Id + "_SelectButton").onclick = function () { sf.fire(events, "ClientSideOnSelect", self); input.click(); };
    input.onchange = function () {
        list.innerHTML = "";
        var files = input.files || [{ name: input.value }], ok = true;
        for (var i = 0; i < files.length; i++) {
            var li = document.createElement("li"), good = allowed(files[i].name);
            li.textContent = files[i].name + (o.ShowFileDetails === "True" && files[i].size !== undefined ? " (" + files[i].size + " bytes)" : "") + (good ? "" : " - not allowed");
            list.appendChild(li); ok = ok && good;
        }
        sf.fire(events, "ClientSideOnSelected", self, { files: files });
        if (!ok) { sf.fire(events, "ClientSideOnError", self); return; }
        if (async && async.AutoUpload) upload();
        else if (async && async.SaveAction) {
            var button = document.createElement("input"); button.type = "button"; button.className = "inputbutton";
            button.value = o.uploadButtonText || texts.UploadButtonText || "Upload"; button.onclick = upload;
            var li = document.createElement("li"); li.appendChild(button); list.appendChild(li);
        }
    };
    sf.fire(events, "ClientSideOnLoad", self);
};
