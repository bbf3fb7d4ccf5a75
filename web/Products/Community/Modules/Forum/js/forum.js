/* Forum: the forum bar's search, the new-forum form (NewForum.aspx). */
var ForumManager = {
    Search: function () {
        location.href = jq("#forum_search").length ? "Search.aspx?search=" + encodeURIComponent(jq("#forum_search").val()) : "Search.aspx";
    },

    SearchKey: function (event) {
        if (event.keyCode != 13) return true;
        ForumManager.Search();
        return false;
    },

    /* Disables both buttons of the new-forum form while its request runs. */
    BlockButtons: function () {
        jq("#forum_fmContent .big-button-container .button").addClass("disable").attr("disabled", "disabled");
    },

    UnblockButtons: function () {
        jq("#forum_fmContent .big-button-container .button").removeClass("disable").removeAttr("disabled");
    },

    /* Goes to url, or to the forum index when url is empty. */
    CancelForum: function (url) {
        location.href = url || "Default.aspx";
    }
};

var ForumMakerProvider = {
    /* The name and description of a category apply only when "new category" (-1) is chosen. */
    SelectCategory: function () {
        jq("#forum_fmCaregoryNameBox, #forum_fmCaregoryDescriptionBox").toggle(jq("#forum_fmCategoryID").val() == "-1");
    },

    SaveThreadCategory: function () {
        if (jq("#createThreadCategoryBth").attr("disabled")) return;
        ForumManager.BlockButtons();
        jq("#forum_fmMessage").hide().text("");
        jq.post(location.pathname, {
            forumAction: "save",
            categoryID: jq("#forum_fmCategoryID").val(),
            categoryName: jq("#forum_fmCategoryName").val(),
            categoryDescription: jq("#forum_fmCategoryDescription").val(),
            threadName: jq("#forum_fmThreadName").val(),
            threadDescription: jq("#forum_fmThreadDescription").val()
        }, function (result) {
            ForumManager.UnblockButtons();
            if (!result.success) {
                jq("#forum_fmMessage").text(result.message).show();
                return;
            }
            jq("#forum_fmContent").hide();
            jq("#forum_fmInfo").show();
        }, "json").fail(function () {
            ForumManager.UnblockButtons();
        });
    }
};

jq(function () {
    if (jq("#forum_fmCategoryID").length) {
        jq("#forum_fmMessage").hide();
        ForumMakerProvider.SelectCategory();
    }
});
