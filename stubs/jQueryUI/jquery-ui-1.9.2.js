// Stand-in for jQuery UI 1.9.2, which the Dialog and Slider helpers ask for as an embedded
// resource: the dialog and slider widgets with the options those helpers send, in plain form.
(function ($) {
    $.fn.dialog = function (o) {
        if (o === "open" || o === "close") return this.each(function () { $(this).parent().toggle(o === "open"); });
        o = $.extend({ autoOpen: true, width: 300, title: "" }, o);
        return this.each(function () {
            var content = $(this), box = $("<div class='ui-dialog'></div>").css({ position: "fixed", left: "50%", top: "20%", width: o.width, marginLeft: -o.width / 2, background: "#fff", border: "1px solid #888", zIndex: 1000 });
            var bar = $("<div class='ui-dialog-titlebar'></div>").text(o.title).append($("<a href='#' class='ui-dialog-close'>x</a>").css("float", "right").click(function () { box.hide(); return false; }));
            content.before(box); box.append(bar).append(content.addClass("ui-dialog-content").css({ height: o.height, overflow: "auto" }));
            var pane = $("<div class='ui-dialog-buttonpane'></div>").appendTo(box);
            $.each(o.buttons || {}, function (text, handler) { $("<button type='button'></button>").text(text).click(function () { handler.call(content[0]); }).appendTo(pane); });
            box.toggle(o.autoOpen);
        });
    };
    $.fn.slider = function (o) {
        if (o === "value") return this.data("slider-value");
        o = $.extend({ min: 0, max: 100, step: 1, value: 0, orientation: "horizontal" }, o);
        return this.each(function () {
            var bar = $(this).addClass("ui-slider ui-slider-" + o.orientation).css({ position: "relative" }), vertical = o.orientation === "vertical";
            var handle = $("<a href='#' class='ui-slider-handle'></a>").css({ position: "absolute" }).appendTo(bar);
            function set(v, name) {
                v = Math.min(o.max, Math.max(o.min, Math.round((v - o.min) / o.step) * o.step + o.min));
                bar.data("slider-value", v);
                handle.css(vertical ? "bottom" : "left", ((v - o.min) / (o.max - o.min) * 100) + "%");
                if (name && o[name]) o[name].call(bar[0], null, { value: v });
            }
            bar.click(function (e) {
                var r = bar[0].getBoundingClientRect(), part = vertical ? (r.bottom - e.clientY) / r.height : (e.clientX - r.left) / r.width;
                set(o.min + part * (o.max - o.min), "slide"); set(bar.data("slider-value"), "change"); return false;
            });
            set(o.value);
            if (o.create) o.create.call(bar[0]);
        });
    };
})(jQuery);
