// Counts down, each second, the minutes given in the hidden #set-time that the start button writes,
// and shows what is left as mm:ss in #tiles, stopping at 00:00.
(function () {
    var setTime = document.getElementById("set-time");
    var tiles = document.getElementById("tiles");
    if (!setTime || !tiles) {
        return;
    }
    var left = Math.round(parseFloat(setTime.value) * 60);
    function show() {
        var minutes = Math.floor(left / 60), seconds = left % 60;
        tiles.textContent = (minutes < 10 ? "0" : "") + minutes + ":" + (seconds < 10 ? "0" : "") + seconds;
    }
    show();
    var timer = setInterval(function () {
        left--;
        show();
        if (left <= 0) {
            clearInterval(timer);
        }
    }, 1000);
})();
