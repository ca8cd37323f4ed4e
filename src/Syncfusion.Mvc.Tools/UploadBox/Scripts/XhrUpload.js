// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// Posts the chosen files to the save action in one multipart request.
sf.XhrUpload = function (url, name, files, done) {
    var data = new FormData();
    for (var i = 0; i < files.length; i++) data.append(name, files[i]);
    var xhr = new XMLHttpRequest();
    xhr.open("POST", url);
    xhr.onload = function () { done(xhr.status >= 200 && xhr.status < 300, xhr.responseText); };
    xhr.onerror = function () { done(false, ""); };
    xhr.send(data);
};
