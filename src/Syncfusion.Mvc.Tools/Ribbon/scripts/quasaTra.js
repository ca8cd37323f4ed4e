// jQuery plugin of the Ribbon: a click on the n-th tab shows the n-th group row, the toggle
// button folds the groups away, and the menu label opens the application menu or back stage.
(function ($) {
    $.fn.quasaTra = function (o) {
        return this.each(function () {
            var root = $(this), tabs = root.find(".wrappertab"), groups = root.find(".groupcontainer > .ribbongroup");
            function call(name, args) { var f = o[name]; if (typeof f === "function") f.call(root[0], args); }
            function select(i) {
                tabs.removeClass("active").eq(i).addClass("active");
                groups.hide().eq(i).show();
            }
            tabs.each(function (i) { $(this).click(function () { call("OnTabClick", { index: i }); select(i); call("OnTabChanged", { index: i }); }); });
            root.find(".togglecontainer").click(function () { $(this).toggleClass("toggleup"); root.find(".groupcontainer").toggle(); call("OnToggleButtonClick"); });
            root.find(".helpcontainer").click(function () { call("OnHelpButtonClick"); });
            root.find(".expander").click(function () { call("OnExpanderClick"); });
            root.find(".applicationmenu").click(function () { root.find(".menucontainer, .pagecontainer").toggle(); });
            root.find(".menucontainer .menuitem").click(function () { call("OnMenuItemClick", { text: $(this).text() }); });
            root.find(".pagecontainer .menutext").each(function (i) {
                $(this).click(function () { root.find(".backstagepage").hide().eq(i).show(); call("OnBackStageItemClick", { index: i }); });
            });
            root.find(".menucontainer, .pagecontainer").hide();
            select(0);
            call("OnLoad");
        });
    };
})(jQuery);
