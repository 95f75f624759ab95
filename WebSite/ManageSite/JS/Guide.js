// 菜单树：行的 treeItemLevel 给出层级，一个分组拥有其后层级更深的行。
function displayChildren(img) {
    var row = img.parentNode.parentNode, level = +row.getAttribute('treeItemLevel');
    var open = img.getAttribute('isOpen') != 'true';
    img.setAttribute('isOpen', open ? 'true' : 'false');
    img.src = img.src.replace(open ? 'plus.gif' : 'minus.gif', open ? 'minus.gif' : 'plus.gif');
    var limit = level + 1;
    for (var r = row.nextElementSibling; r && +r.getAttribute('treeItemLevel') > level; r = r.nextElementSibling) {
        var lv = +r.getAttribute('treeItemLevel');
        var show = open && lv <= limit;
        r.style.display = show ? '' : 'none';
        if (show) {
            var opener = r.querySelector('img[isOpen]');
            limit = opener && opener.getAttribute('isOpen') == 'true' ? lv + 1 : lv;
        }
    }
}
// 点中的菜单项加粗，其余恢复。
function openFolderByA(a) {
    var links = document.querySelectorAll('a[isTreeLink]');
    for (var i = 0; i < links.length; i++) links[i].style.fontWeight = '';
    a.style.fontWeight = 'bold';
}
