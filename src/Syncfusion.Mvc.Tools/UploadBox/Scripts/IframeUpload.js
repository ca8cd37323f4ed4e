// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// Posts the file input in a form aimed at a hidden frame, for browsers without FormData.
sf.IframeUpload = function (url, input, done) {
    var name = "sf_upload_" + new Date().getTime(), frame = document.createElement("iframe"), form = document.createElement("form"), parent = input.parentNode, next = input.nextSibling;
    frame.name = name; frame.style.display = "none"; document.body.appendChild(frame);
    form.action = url; form.method = "post"; form.enctype = "multipart/form-data"; form.target = name; form.style.display = "none";
    form.appendChild(input); document.body.appendChild(form);
    frame.onload = function () { parent.insertBefore(input, next); document.body.removeChild(form); done(true, frame.contentDocument ? frame.contentDocument.body.innerHTML : ""); setTimeout(function () { document.body.removeChild(frame); }, 0); };
    form.submit();
};
