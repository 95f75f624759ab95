// AJAXRequest: update(id, url, interval) fetches url every interval ms and puts the answer into the element id.
function AJAXRequest() {
    this.update = function (id, url, interval) {
        setInterval(function () {
            var xhr = new XMLHttpRequest();
            xhr.open("GET", url, true);
            xhr.onreadystatechange = function () {
                if (xhr.readyState == 4 && xhr.status == 200)
                    document.getElementById(id).innerHTML = xhr.responseText;
            };
            xhr.send(null);
        }, interval);
    };
}
