// cultures.js: the shared helpers of the controls' scripts (plainest form).
window.SF_Utils = window.SF_Utils || {
    byId: function (id) { return document.getElementById(id); },
    on: function (el, name, fn) { if (el.addEventListener) el.addEventListener(name, fn, false); else el.attachEvent("on" + name, fn); }
};
