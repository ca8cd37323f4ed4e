// The client side of the calendar. Clicking a day picks it: the day goes into the calendar's
// hidden field (the form sends it), and the form is sent when asked to. The navigator links and
// the month and year lists write the month to show into the month field and send the form.
function SF_Calendar() {
}
SF_Calendar.prototype.LoadAttributes = function (attributes) {
    this.attributes = attributes;
};
SF_Calendar.prototype.Call = function (name, value) {
    var handler = name && window[name];
    return typeof handler === "function" ? handler(this, value) : undefined;
};
SF_Calendar.prototype.Submit = function (field) {
    var form = field.form;
    if (form) form.submit();
};
SF_Calendar.prototype.Create = function () {
    var self = this, a = this.attributes, root = document.getElementById(a.id);
    var selected = document.getElementById(a.selectedId), month = document.getElementById(a.monthId);
    if (!root || !selected || !month) return;
    var links = root.getElementsByTagName("a");
    for (var i = 0; i < links.length; i++) {
        var link = links[i];
        if (link.getAttribute("data-date")) link.onclick = function () { self.Select(this); return false; };
        else if (link.getAttribute("data-month")) link.onclick = function () { self.ShowMonth(this.getAttribute("data-month")); return false; };
    }
    var lists = root.getElementsByTagName("select");
    for (var j = 0; j < lists.length; j++)
        lists[j].onchange = function () {
            var m = lists[0].value, y = lists.length > 1 ? lists[1].value : month.value.substring(0, 4);
            self.ShowMonth(y + "-" + (m.length < 2 ? "0" + m : m));
        };
};
SF_Calendar.prototype.Select = function (link) {
    var a = this.attributes, date = link.getAttribute("data-date");
    if (this.Call(a.onBeforeSelect, date) === false) return;
    var selected = document.getElementById(a.selectedId), root = document.getElementById(a.id);
    var cells = root.getElementsByTagName("td");
    for (var i = 0; i < cells.length; i++)
        cells[i].className = cells[i].className.replace(/\s+\S+_Selected\b/g, "");
    var cell = link.parentNode, base = cell.className.split(" ")[0];
    cell.className = base + " " + base + "_Selected";
    selected.value = date;
    this.Call(a.onDoSelect, date);
    this.Call(a.onAfterSelect, date);
    if (a.autoPostBack) this.Submit(selected);
};
SF_Calendar.prototype.ShowMonth = function (value) {
    var a = this.attributes, month = document.getElementById(a.monthId);
    if (this.Call(a.onBeforeMonthChange, value) === false) return;
    month.value = value;
    this.Submit(month);
};
