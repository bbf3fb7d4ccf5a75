/* Wiki: the editor's markup buttons and preview, the history's version choice, the upload box. */

function wikiMarkupArea() {
    return jq('textarea.wikiMarkupArea')[0];
}

/* Puts before and after around the selection of the editor's text area. */
function WrapSelectedMarkup(before, after) {
    var area = wikiMarkupArea();
    if (!area) return false;
    var start = area.selectionStart, end = area.selectionEnd, text = area.value;
    area.value = text.substring(0, start) + before + text.substring(start, end) + after + text.substring(end);
    area.focus();
    area.setSelectionRange(start + before.length, end + before.length);
    return false;
}

/* Puts the text in place of the selection of the editor's text area. */
function InsertMarkup(text) {
    var area = wikiMarkupArea();
    if (!area) return false;
    var start = area.selectionStart;
    area.value = area.value.substring(0, start) + text + area.value.substring(area.selectionEnd);
    area.focus();
    area.setSelectionRange(start + text.length, start + text.length);
    return false;
}

/* Before save or cancel posts: the preview goes and the buttons take no second click. */
function WikiEditBtns() {
    HidePreview();
    jq('.editCommandPanel a').css('pointer-events', 'none');
}

/* Renders the text area's markup on the server into the preview block, then calls onReady. */
function ShowPreview(areaId, containerId, viewId, onReady) {
    jq.post('WikiHandler.ashx', { markup: jq('#' + areaId).val() }, function (html) {
        jq('#' + viewId).html(html);
        jq('#' + containerId).show();
        if (typeof window[onReady] === 'function') window[onReady]();
    });
}

function scrollPreview() {
    jq('html, body').animate({ scrollTop: jq('#_PrevContainer').offset().top }, 200);
}

function HidePreview() {
    jq('#_PrevContainer').hide();
}

var EVBERA = window.EVBERA || {};
EVBERA.Community = EVBERA.Community || {};
EVBERA.Community.Wiki = {
    /* Keeps one old and one newer new version checked: only older versions than the checked new
       one offer the old button, only newer ones than the checked old one the new button. */
    PageHistoryVersionSelected: function (radio) {
        var box = function (input) { return jq(input).is('[_Version]') ? jq(input) : jq(input).parent(); };
        var version = function (input) { return +box(input).attr('_Version'); };
        var kind = /rbOldDiff/.test(radio.id) ? 'rbOldDiff' : 'rbNewDiff';
        jq('input[id$="' + kind + '"]').not(radio).prop('checked', false);
        var oldVersion = version(jq('input[id$="rbOldDiff"]:checked')), newVersion = version(jq('input[id$="rbNewDiff"]:checked'));
        jq('input[id$="rbOldDiff"]').each(function () { box(this).toggle(version(this) < newVersion); });
        jq('input[id$="rbNewDiff"]').each(function () { box(this).toggle(version(this) > oldVersion); });
    }
};

/* The upload box of the file list, over a dimmed page. */
function ShowUploadFileBox() {
    jq('#wiki_blockOverlay, #wiki_UploadFileBox').show();
}

function HideUploadFileBox() {
    jq('#wiki_blockOverlay, #wiki_UploadFileBox').hide();
}
