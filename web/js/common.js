/* Shared script: names used across modules. */
var jq = jQuery.noConflict();

/* Popup dialogs (Files, CRM settings): CloseDialog closes the open one; Esc closes it while
   EnableEsc is true. */
window.PopupKeyUpActionProvider = {
    EnableEsc: true,
    CloseDialog: function () {
        jq(".popup-modal").hide();
        if (jq.unblockUI) jq.unblockUI();
    }
};

/* Wiki: marks a block busy while its form posts. */
window.LoadingBanner = window.LoadingBanner || {};
LoadingBanner.showLoaderBtn = LoadingBanner.showLoaderBtn || function (selector) {
    jq(selector).block({ message: null, overlayCSS: { backgroundColor: '#fff', opacity: 0.6 } });
};
