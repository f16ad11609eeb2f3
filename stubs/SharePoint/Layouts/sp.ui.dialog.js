// Stands in for SharePoint 2010 (Microsoft.SharePoint) for the EasyBox example site and host program: the modal dialog script of /_layouts.
var SP = window.SP || {};
window.SP = SP;
SP.UI = SP.UI || {};
SP.UI.DialogResult = { OK: 1, cancel: 0 };
SP.UI.ModalDialog = SP.UI.ModalDialog || {};
SP.SOD = SP.SOD || {};

(function () {
    // The dialogs open in this window, the last on top: { overlay, frame, callback }.
    var dialogs = [];

    function close(dialog, result, value) {
        for (var i = 0; i < dialogs.length; i++) {
            if (dialogs[i] === dialog) {
                dialogs.splice(i, 1);
                break;
            }
        }
        if (dialog.overlay.parentNode) {
            dialog.overlay.parentNode.removeChild(dialog.overlay);
        }
        if (typeof dialog.callback === 'function') {
            dialog.callback(result, value);
        }
    }

    // Shows options.url in an iframe over the page; options: url, title, width, height, dialogReturnValueCallback.
    SP.UI.ModalDialog.showModalDialog = function (options) {
        var width = options.width || 600;
        var height = options.height || 400;
        var doc = document.documentElement;
        var scrollLeft = window.pageXOffset || doc.scrollLeft;
        var scrollTop = window.pageYOffset || doc.scrollTop;
        var viewWidth = window.innerWidth || doc.clientWidth;
        var viewHeight = window.innerHeight || doc.clientHeight;

        var overlay = document.createElement('div');
        overlay.className = 'ms-dlgOverlay';
        overlay.style.cssText = 'position:absolute;left:0;top:0;z-index:' + (1000 + dialogs.length * 2) + ';' +
            'width:' + Math.max(doc.scrollWidth, viewWidth) + 'px;height:' + Math.max(doc.scrollHeight, viewHeight) + 'px;' +
            'background:rgba(0,0,0,0.4);';

        var box = document.createElement('div');
        box.className = 'ms-dlgContent';
        box.style.cssText = 'position:absolute;background:#fff;border:1px solid #777;box-shadow:0 2px 12px rgba(0,0,0,0.5);' +
            'left:' + (scrollLeft + Math.max(0, Math.round((viewWidth - width) / 2))) + 'px;' +
            'top:' + (scrollTop + Math.max(10, Math.round((viewHeight - height - 32) / 2))) + 'px;';

        var bar = document.createElement('div');
        bar.style.cssText = 'height:32px;line-height:32px;padding:0 8px;background:#f0f0f0;border-bottom:1px solid #ccc;font:bold 13px sans-serif;';
        var title = document.createElement('span');
        title.className = 'ms-dlgTitleText';
        title.appendChild(document.createTextNode(options.title || ''));
        var closeButton = document.createElement('button');
        closeButton.type = 'button';
        closeButton.title = 'Close';
        closeButton.className = 'ms-dlgCloseBtn';
        closeButton.style.cssText = 'float:right;margin-top:5px;cursor:pointer;';
        closeButton.appendChild(document.createTextNode('\u00d7'));
        bar.appendChild(closeButton);
        bar.appendChild(title);

        var frame = document.createElement('iframe');
        frame.className = 'ms-dlgFrame';
        frame.frameBorder = '0';
        frame.style.cssText = 'display:block;border:0;width:' + width + 'px;height:' + height + 'px;';
        frame.src = options.url;

        box.appendChild(bar);
        box.appendChild(frame);
        overlay.appendChild(box);

        var dialog = { overlay: overlay, frame: frame, callback: options.dialogReturnValueCallback };
        closeButton.onclick = function () {
            close(dialog, SP.UI.DialogResult.cancel, null);
        };
        dialogs.push(dialog);
        document.body.appendChild(overlay);
        return dialog;
    };

    // Called inside the dialog's page: closes the dialog in the parent window and calls its callback with (result, value).
    // Called in the page that opened dialogs, it closes the top one. (source: the dialog page's window, passed on by the
    // dialog page's own copy of this script.)
    SP.UI.ModalDialog.commonModalDialogClose = function (result, value, source) {
        var parent = window.parent;
        if (!source && parent && parent !== window && parent.SP && parent.SP.UI && parent.SP.UI.ModalDialog) {
            parent.SP.UI.ModalDialog.commonModalDialogClose(result, value, window);
            return;
        }
        for (var i = dialogs.length - 1; i >= 0; i--) {
            if (!source || dialogs[i].frame.contentWindow === source) {
                close(dialogs[i], result, value);
                return;
            }
        }
    };

    // A dialogReturnValueCallback: reloads the page that opened the dialog when the dialog ended with OK.
    SP.UI.ModalDialog.RefreshPage = function (result) {
        if (result === SP.UI.DialogResult.OK) {
            window.location.reload();
        }
    };

    // Scripts load with the page here, so the function runs at once.
    SP.SOD.executeFunc = function (key, name, fn) {
        fn();
    };
})();
