// sf.Create builds the client object of a control for its element, and $find returns it by id.
window.sf = window.sf || { instances: {}, ns: function (path) { var o = window; path.split(".").forEach(function (p) { o = o[p] = o[p] || {}; }); return o; },
    Create: function (type, props, events, refs, element) { var obj = new type(element, props || {}, events || {}); obj.dispose = obj.dispose || function () { delete sf.instances[element.id]; }; sf.instances[element.id] = obj; return obj; } };
window.$find = window.$find || function (id) { return sf.instances[id] || null; };
sf.fire = function (events, name, sender, args) { if (typeof events[name] === "function") events[name].call(sender, args); };
// The refresh button asks the request mapper for a new challenge; with autoValidate the target
// box's answer is posted there on change and the success or failure message shown.
sf.ns("Syncfusion.Mvc.Tools").Captcha = function (element, o, events) {
    var self = this, image = document.getElementById(o.Id + "_CaptchaImage"), hidden = document.getElementById(o.Id + "_Hidden");
    var message = document.getElementById(o.Id + "_CaptchaMessage"), audio = document.getElementById(o.Id + "_AudioObject");
    this.set_encryptedText = function (text) { hidden.value = text; o.encryptedText = text; };
    function post(answer) {
        var data = { Id: o.Id, Height: o.height, Width: o.width, CharacterSet: o.characterSet, MaximumLength: o.maximumLength, CaseSensitive: o.caseSensitive,
            BackgroundForeColor: o.bgForeColor, BackgroundBackColor: o.bgBackColor, HatchStyle: o.bgHatchStyle, TextColor: o.textColor,
            AutoFormat: o.autoFormat, EnableRefreshImage: o.refreshImage, EncrytedText: hidden.value, ResponseText: answer || "" };
        sf.fire(events, "OnRefreshBegin", self);
        jQuery.post(o.requestMapper, data, function (r) {
            r = typeof r === "string" ? JSON.parse(r) : r;
            image.src = r.NewChallenge; if (audio) audio.src = r.AudioLink; self.set_encryptedText(r.EncryptedText);
            if (answer !== undefined) message.innerHTML = r.Validation === "true" ? o.successMessage : o.failureMessage;
            sf.fire(events, "OnRefreshSuccess", self, r);
        }).fail(function () { sf.fire(events, "OnRefreshFailure", self); }).always(function () { sf.fire(events, "OnRefreshComplete", self); });
    }
    this.refresh = function () { post(); };
    var refresh = document.getElementById(o.Id + "_RefreshButton"), play = document.getElementById(o.Id + "_PlayAudio");
    if (refresh) refresh.onclick = this.refresh;
    if (play && audio) play.onclick = function () { audio.play(); };
    var target = o.autoValidate && document.getElementById(o.targetId);
    if (target) target.addEventListener("change", function () { post(target.value); });
};
