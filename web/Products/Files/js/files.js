/* Files module: the start page's list and bar, the file picker and the mail merge page. */
window.FilesManager = (function ($) {
    var data, shown = 0;

    var handlerUrl = function (params) {
        return data.handler + "?" + $.param(params);
    };

    var entryHtml = function (entry) {
        var item = $("<li class=\"file-row\"></li>").toggleClass("folder-row", entry.isFolder).data("entry", entry);
        if (entry.mine) item.append($("<input type=\"checkbox\" class=\"checkbox\" />"));
        var link = $("<a class=\"entry-title\"></a>").text(entry.title);
        if (entry.isFolder) {
            link.attr("href", "Default.aspx?folder=" + entry.id);
        } else {
            link.attr("href", entry.url);
            if (entry.editor) link.attr("target", "_blank");
        }
        return item.append(link,
            $("<span class=\"entry-size gray-text\"></span>").text(entry.size),
            $("<span class=\"entry-modified gray-text\"></span>").text(entry.modified));
    };

    var render = function (entries) {
        $.each(entries, function (i, entry) { $("#filesMainContent").append(entryHtml(entry)); });
        shown += entries.length;
        $("#pageNavigatorHolder").toggle(shown < data.total);
        $("#emptyContainer").toggle(data.total == 0);
        $("#filesMainContent").toggle(data.total > 0);
    };

    var fail = function (xhr) {
        alert(xhr.responseText);
    };

    var showTooltip = function (row) {
        var entry = row.data("entry"), s = data.strings;
        var lines = [s.owner + ": " + entry.owner, s.modified + ": " + entry.modified];
        if (!entry.isFolder) lines.push(s.size + ": " + entry.size, s.version + ": " + entry.version);
        var tooltip = $("#entryTooltip").empty().append($("<b></b>").text(entry.title));
        $.each(lines, function (i, line) { tooltip.append($("<div></div>").text(line)); });
        var offset = row.offset();
        tooltip.css({ top: offset.top + row.outerHeight(), left: offset.left + 40 }).show();
    };

    var selected = function () {
        return $("#filesMainContent input:checked").map(function () { return $(this).closest("li").data("entry"); }).get();
    };

    var init = function (page) {
        data = page;
        shown = 0;
        var toParent = $(".to-parent-folder").toggle(data.parent != null);
        if (data.parent != null) toParent.attr("href", "Default.aspx?folder=" + data.parent);
        render(data.entries);

        $("#pageNavigatorHolder a").click(function () {
            $.getJSON(handlerUrl({ action: "list", folder: data.folder, from: shown })).done(function (result) {
                data.total = result.total;
                render(result.entries);
            }).fail(fail);
        });
        $("#filesMainContent").on("mouseenter", "li", function () { showTooltip($(this)); })
            .on("mouseleave", "li", function () { $("#entryTooltip").hide(); });

        $("#filesUpload").click(function () { $("#filesUploadInput").click(); });
        $("#filesUploadInput").change(function () {
            var form = new FormData();
            $.each(this.files, function (i, file) { form.append("file" + i, file); });
            $.ajax({ url: handlerUrl({ action: "upload", folder: data.folder }), type: "POST", data: form, processData: false, contentType: false })
                .done(function () { location.href = "Default.aspx?folder=" + data.folder; }).fail(fail);
        });
        $("#filesCreateFolder").click(function () {
            var title = $.trim($("#filesNewFolderTitle").val());
            if (!title) return alert(data.strings.emptyTitle);
            $.post(handlerUrl({ action: "createfolder", folder: data.folder }), { title: title })
                .done(function () { location.href = "Default.aspx?folder=" + data.folder; }).fail(fail);
        });
        $("#filesDelete").click(function () {
            var entries = selected();
            if (!entries.length || !confirm(data.strings.confirmDelete)) return;
            var ids = function (folders) { return $.map(entries, function (e) { return e.isFolder == folders ? e.id : null; }).join(","); };
            $.post(handlerUrl({ action: "delete" }), { folders: ids(true), files: ids(false) })
                .done(function () { location.href = "Default.aspx?folder=" + data.folder; }).fail(fail);
        });
        $("#filesShare").click(function () {
            var entries = selected();
            if (entries.length != 1 || entries[0].isFolder) return alert(data.strings.chooseOwnFile);
            location.href = "Share.aspx?fileid=" + entries[0].id;
        });
    };

    /* FileChoice.aspx: sends the chosen file to the window that opened the picker. */
    $(document).on("click", "a.file-choice", function () {
        var link = $(this), target = window.opener || window.parent;
        target.postMessage(JSON.stringify({ id: link.data("id"), title: link.data("title"), url: link.data("url") }), "*");
        if (window.opener) window.close();
    });

    /* MailMerge.aspx: stores the merged document in the chosen folder. */
    $(document).on("click", "#mailMergeSave", function () {
        var input = $("#mailMergeTitle"), title = $.trim(input.val());
        if (!title) return alert($("#mailMergeSave").data("empty"));
        var openTab = $("#mailMergeOpenTab").is(":checked") ? window.open("", "_blank") : null;
        $.post($(this).data("handler") + "?action=mailmerge", { folder: $("input[name=mailMergeFolder]:checked").val(), title: title, url: input.data("url") })
            .done(function (file) {
                if (openTab) openTab.location.href = file.url;
                $("#mailMergeSave").replaceWith($("<div class=\"info-message\"></div>").text(file.title));
            })
            .fail(function (xhr) { if (openTab) openTab.close(); fail(xhr); });
    });

    $(document).keyup(function (e) {
        if (e.which == 27) PopupKeyUpActionProvider.CloseDialog();
    });

    return { init: init };
})(jQuery);
