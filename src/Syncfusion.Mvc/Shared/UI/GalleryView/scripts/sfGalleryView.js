// jQuery plugin of the GalleryView: shows one row of items at a time, the arrows move between rows
// and the popup button opens all rows with the extra items; a click on an item calls
// ClientSideOnItemClick with the item.
(function ($) {
    $.fn.sfGalleryView = function (o) {
        return this.each(function () {
            var root = $(this), rows = root.find(".galleryrow"), index = 0, id = o.ClientId;
            function call(name, args) { var f = o[name]; if (typeof f === "function") f.call(root[0], args); }
            function show() {
                rows.hide().eq(index).show();
                $("#" + id + "_SlideUp").toggleClass("disabled", index === 0);
                $("#" + id + "_SlideDown").toggleClass("disabled", index >= rows.length - 1);
            }
            if (o.Width) root.css("width", o.Width);
            if (o.Height) root.css("height", o.Height);
            $("#" + id + "_SlideUp").click(function () { if (index > 0) { index--; show(); } });
            $("#" + id + "_SlideDown").click(function () { if (index < rows.length - 1) { index++; show(); } });
            $("#" + id + "_PopUp").click(function () { rows.show(); $("#" + id + "_ExtraContainer").toggle(); });
            root.find(".galleryitem").each(function (i) { $(this).click(function () { call("ClientSideOnItemClick", { index: i, item: (o.ItemCollection || [])[i] }); }); });
            call("ClientSideOnLoad");
            show();
            root.css("visibility", "visible");
            call("ClientSideOnComplete");
        });
    };
})(jQuery);
