/* Shared script: names used across modules. */
var jq = jQuery.noConflict();

/* Wiki: marks a block busy while its form posts. */
window.LoadingBanner = window.LoadingBanner || {};
LoadingBanner.showLoaderBtn = LoadingBanner.showLoaderBtn || function (selector) {
    jq(selector).block({ message: null, overlayCSS: { backgroundColor: '#fff', opacity: 0.6 } });
};
