/* Shared script: names used across modules. */
var jq = jQuery.noConflict();
