// EasyBox: the client code of the message grid.
var EasyBox = window.EasyBox || {};
window.EasyBox = EasyBox;

// A click on a message row (elsewhere than on its check box or a link) clicks the row's check box, which selects the message.
EasyBox.selectRow = function (row, e) {
    var target = (e || window.event).target || (e || window.event).srcElement;
    if (target.tagName === 'INPUT' || target.tagName === 'A') {
        return;
    }
    var box = row.getElementsByTagName('input')[0];
    if (box) {
        box.click();
    }
};
