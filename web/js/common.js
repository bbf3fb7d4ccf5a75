/* Shared script: names used across modules. */
var jq = jQuery.noConflict();

/* CRM settings: popups closed by Esc only while EnableEsc is true. */
window.PopupKeyUpActionProvider = window.PopupKeyUpActionProvider || { EnableEsc: true };
