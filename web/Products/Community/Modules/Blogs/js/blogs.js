/* Blogs: the post form (post, cancel, preview) and the completion of its tags box. */
var BlogsManager = {
    // The tags in use; the post form publishes them.
    tags: [],

    // Posts the form back: a postback without an event target saves the post.
    SubmitData: function (button) {
        if (jq(button).hasClass("disable")) return;
        jq(button).addClass("disable");
        jq.blockUI({ message: null });
        var form = jq(button).closest("form");
        form.find("#__EVENTTARGET").val("");
        form.submit();
    },

    OnClickCancel: function () {
        jq("#blogTagsAutocomplete, #previewHolder").hide();
        jq.blockUI({ message: null });
    },

    ShowPreview: function (titleId) {
        if (jq("#btnPreview").hasClass("disable")) return;
        var holder = jq("#previewHolder").html("<h2 class=\"blog-title\"></h2><div class=\"blog-text\"></div>").show();
        holder.children(".blog-title").text(jq("#" + titleId).val());
        holder.children(".blog-text").html(jq("#ckEditor").val());
    },

    // Lists the tags in use that start with the tag being typed (the text after the last comma).
    OfferTags: function (input) {
        var typed = jq.trim(input.value.split(",").pop()).toLowerCase();
        var list = jq("#blogTagsAutocomplete");
        if (!list.length) {
            list = jq("<div id=\"blogTagsAutocomplete\" class=\"blog-tags-autocomplete\"></div>").insertAfter(input)
                .on("mousedown", "div", function () { BlogsManager.CompleteTag(input, jq(this).text()); return false; });
        }
        var found = typed ? jq.grep(BlogsManager.tags, function (tag) {
            return tag.toLowerCase().indexOf(typed) == 0 && tag.toLowerCase() != typed;
        }) : [];
        list.empty().toggle(found.length > 0);
        jq.each(found, function (i, tag) { jq("<div></div>").text(tag).appendTo(list); });
    },

    CompleteTag: function (input, tag) {
        var parts = input.value.split(",");
        parts[parts.length - 1] = (parts.length > 1 ? " " : "") + tag;
        input.value = parts.join(",") + ", ";
        jq("#blogTagsAutocomplete").hide();
    }
};

// The tags box's onkeydown: Enter or Tab takes the first offered tag; Enter never posts the form.
function blogTagsAutocompleteInputOnKeyDown(event) {
    var input = event.target || event.srcElement;
    var offered = jq("#blogTagsAutocomplete:visible div");
    if ((event.keyCode == 13 || event.keyCode == 9) && offered.length) {
        BlogsManager.CompleteTag(input, offered.first().text());
        return false;
    }
    if (event.keyCode == 13) return false;
    setTimeout(function () { BlogsManager.OfferTags(input); }, 0);
    return true;
}

jq(function () {
    jq("#ckEditor").on("input", function () { jq("#btnPreview").toggleClass("disable", !this.value); });
    jq(document).on("focusout", "input[onkeydown*=blogTags]", function () { jq("#blogTagsAutocomplete").hide(); });
});
