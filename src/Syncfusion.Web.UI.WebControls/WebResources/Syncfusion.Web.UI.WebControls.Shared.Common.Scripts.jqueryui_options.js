// jqueryui_options.js: the jQuery UI controls write jQuery UI 1.8's options; the site's jQuery UI
// 1.10 names the tabs' selected tab active, so the tabs take selected as active.
(function ($) {
    $.widget("ui.tabs", $.ui.tabs, {
        _create: function () {
            if (this.options.selected !== undefined) this.options.active = this.options.selected;
            this._super();
        }
    });
})(jQuery);
