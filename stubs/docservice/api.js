/* Stand-in for the document editing service's editor API (served by stubs/docservice/server.py):
   DocsAPI.DocEditor(placeholderId, config) shows the document's title and, for text types, its
   content in a textarea (read-only in view mode); Save hands the text to the service, which posts
   the portal's callback. Other types get a download link. */
(function () {
    var service = document.currentScript.src.replace(/api\.js(\?.*)?$/, "");
    var textTypes = ["txt", "csv", "html", "htm"];

    function element(tag, attributes, text) {
        var node = document.createElement(tag);
        for (var name in attributes) node.setAttribute(name, attributes[name]);
        if (text) node.textContent = text;
        return node;
    }

    window.DocsAPI = {
        DocEditor: function (placeholderId, config) {
            var holder = document.getElementById(placeholderId);
            var doc = config.document, edit = config.editorConfig.mode == "edit";
            holder.className = "docservice-editor";
            holder.appendChild(element("h2", { "class": "docservice-title" }, doc.title));
            if (textTypes.indexOf(doc.fileType) < 0) {
                holder.appendChild(element("a", { href: doc.url, "class": "docservice-download" }, "Download"));
                return;
            }
            var area = element("textarea", { id: "docserviceText", rows: "25", cols: "100" });
            area.readOnly = !edit;
            holder.appendChild(area);
            fetch(doc.url, { credentials: "same-origin" }).then(function (r) { return r.text(); }).then(function (text) { area.value = text; });
            if (!edit) return;
            var status = element("span", { id: "docserviceStatus" });
            var save = element("button", { type: "button", id: "docserviceSave" }, "Save");
            save.onclick = function () {
                status.textContent = "Saving...";
                fetch(service + "save", {
                    method: "POST",
                    body: JSON.stringify({ key: doc.key, callbackUrl: config.editorConfig.callbackUrl, user: config.editorConfig.user.id, text: area.value })
                }).then(function (r) { return r.json(); }).then(function (result) {
                    if (result.error) { status.textContent = "Not saved"; return; }
                    status.textContent = "Saved";
                    location.reload();
                });
            };
            holder.appendChild(element("div", {}, ""));
            holder.lastChild.appendChild(save);
            holder.lastChild.appendChild(status);
        }
    };
})();
