// The client side of the rotator: each interval the next slide comes into view, scrolled to in
// the scroll direction, or shown alone in a slide show.
function SF_Rotator(id, type, direction, interval, count) {
    this.id = id;
    this.type = type;
    this.direction = direction;
    this.count = count;
    this.current = 0;
    var self = this;
    if (count > 0) this.Show(0);
    if (count > 1 && interval > 0) this.timer = setInterval(function () { self.Next(); }, interval);
}
SF_Rotator.prototype.Slide = function (index) { return document.getElementById(this.id + "_Slide" + index); };
SF_Rotator.prototype.Next = function () {
    this.Show((this.current + 1) % this.count);
};
SF_Rotator.prototype.Show = function (index) {
    var root = document.getElementById(this.id), slide = this.Slide(index);
    if (!root || !slide) return;
    this.current = index;
    if (this.type == "SlideShow") {
        for (var i = 0; i < this.count; i++) {
            var s = this.Slide(i);
            if (s) s.style.visibility = i == index ? "visible" : "hidden";
            if (s) s.style.display = i == index ? "" : "none";
        }
        return;
    }
    // Up and Left bring the slides from the start onwards, Down and Right from the end backwards;
    // the frame scrolls to the slide wherever the slides are laid out.
    var backwards = this.direction == "Down" || this.direction == "Right";
    var target = this.Slide(backwards ? this.count - 1 - index : index);
    root.scrollLeft = target.offsetLeft;
    root.scrollTop = target.offsetTop;
};
