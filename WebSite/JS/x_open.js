// 弹出窗口：在本页中间显示标题栏与内嵌 url 的框架；窗口的 id 为 x_open_win，框架内的页面可把它隐藏。
function x_open(title, url, width, height) {
    var win = document.getElementById('x_open_win');
    if (!win) {
        win = document.createElement('div');
        win.id = 'x_open_win';
        win.style.cssText = 'position:fixed;left:50%;top:50%;background:#fff;border:1px solid #888;z-index:1000;';
        document.body.appendChild(win);
    }
    win.style.marginLeft = -Math.round(width / 2) + 'px';
    win.style.marginTop = -Math.round(height / 2) + 'px';
    win.innerHTML = '<div style="background:#ddd;padding:2px 4px;"><a href="javascript:void(0)" style="float:right"'
        + ' onclick="document.getElementById(\'x_open_win\').style.display=\'none\';">关闭</a></div>'
        + '<iframe frameborder="0" width="' + width + '" height="' + height + '"></iframe>';
    win.firstChild.appendChild(document.createTextNode(title));
    win.lastChild.src = url;
    win.style.display = 'block';
}
