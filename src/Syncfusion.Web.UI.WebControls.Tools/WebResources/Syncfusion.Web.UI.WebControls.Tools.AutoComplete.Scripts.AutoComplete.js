// The client side of the auto-complete box: asks the handler for the values that start with the
// typed text and shows the table it answers under the box; a click takes a value.
function SF_AutoComplete(box, e, url, id) {
    var list = document.getElementById(id + "_list");
    if (!list) { list = document.createElement("div"); list.id = id + "_list"; box.parentNode.insertBefore(list, box.nextSibling); }
    if (!box.value) { list.innerHTML = ""; return; }
    var xhr = new XMLHttpRequest();
    xhr.onreadystatechange = function () {
        if (xhr.readyState !== 4 || xhr.status !== 200) return;
        list.innerHTML = xhr.responseText.substring(0, xhr.responseText.length - id.length);
        var cells = list.getElementsByTagName("td");
        for (var i = 0; i < cells.length; i++) cells[i].onclick = function () { box.value = this.innerText || this.textContent; list.innerHTML = ""; };
    };
    xhr.open("GET", url + "?SrchKey=" + encodeURIComponent(box.value) + "&ACID=" + encodeURIComponent(id), true);
    xhr.send(null);
}
