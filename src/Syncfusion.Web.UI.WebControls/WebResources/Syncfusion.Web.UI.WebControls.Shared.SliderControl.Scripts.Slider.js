// The client object of the Slider: clicking the track moves the handle and writes the value field.
function SF_Slider(id, min, max, step, vertical, postBack) {
    var root = document.getElementById(id), track = document.getElementById(id + "_track"), field = document.getElementById(id + "_value");
    if (!root || !track || !field) return;
    track.onclick = function (e) {
        e = e || window.event;
        var r = track.getBoundingClientRect();
        var part = vertical ? (e.clientY - r.top) / r.height : (e.clientX - r.left) / r.width;
        var v = Math.round(min + part * (max - min));
        if (step > 0) v = min + Math.round((v - min) / step) * step;
        field.value = Math.max(min, Math.min(max, v));
        var handle = track.firstChild;
        if (handle) handle.style[vertical ? "top" : "left"] = (field.value - min) * 100 / Math.max(1, max - min) + "%";
        if (postBack) postBack();
    };
}
