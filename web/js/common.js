/* Shared script: names used across modules. */
var jq = jQuery.noConflict();
/* Files: closes the open popup dialog (Esc or its own buttons). */
window.PopupKeyUpActionProvider = window.PopupKeyUpActionProvider || {
    CloseDialog: function () {
        jq(".popup-modal").hide();
        if (jq.unblockUI) jq.unblockUI();
    }
};
