/*
 * Serves the Files module's HTTP actions from one handler. ProcessRequest reads the action from
 * the request and lets the track callback through before any sign-in check; every other action
 * works for the current user only, checking folder ownership or file access before calling
 * FileStore. Results go back as JSON through Json, and errors go back as plain text with a status
 * code through Fail. ToJson and GetPage build the entry list that both the list action and the
 * Files start page hand to the client script, and DownloadUrl and EditorUrl make the links placed
 * in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using EVBERA.Core;
using EVBERA.Web.Core.Files;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVBERA.Web.Files.Classes
{
    /// <summary>
    /// The Files module's handler (~/Products/Files/Handler.ashx?action=...): list (a page of a
    /// folder's entries), upload, createfolder, delete, download, mailmerge, and track (the editing
    /// service's callback; it comes without sign-in and is checked by the document key).
    /// </summary>
    public class FilesHandler : IHttpHandler
    {
        /// <summary>
        /// The path stays relative with the ~ prefix. DownloadUrl and the editor's callback URL
        /// expand it to a full absolute address, while pages resolve it with ResolveUrl.
        /// </summary>
        public const string Path = "~/Products/Files/Handler.ashx";
        /// <summary>
        /// This value stands for the files shared with the user, in place of a numeric folder id;
        /// GetPage, the start page and the frame all compare against it.
        /// </summary>
        public const string SharedFolder = "shared";

        /// <summary>
        /// The handler keeps nothing per request in fields, only constants, so ASP.NET may reuse
        /// one instance for many requests.
        /// </summary>
        public bool IsReusable { get { return true; } }

        /// <summary>
        /// The URL is full and absolute, not site-relative, because it is also handed out of the
        /// site: as the document url in the editor configuration and as the data-url in the file
        /// picker.
        /// </summary>
        public static string DownloadUrl(long fileId)
        {
            return CommonLinkUtility.GetFullAbsolutePath(Path + "?action=download&fileid=" + fileId);
        }

        /// <summary>
        /// Site-relative only; it is used as a link inside the Files pages.
        /// </summary>
        public static string EditorUrl(long fileId)
        {
            return CommonLinkUtility.ToAbsolute("~/Products/Files/DocEditor.aspx") + "?fileid=" + fileId;
        }

        /// <summary>One entry for the client list (files.js).</summary>
        public static JObject ToJson(Entry entry, string userId)
        {
            // Folders get an empty size and no url. A file whose title has a browser-viewable type
            // opens in the editor page; any other file's url is the download link. For example, a
            // 1536-byte file gets size "1.5 KB". The mine flag compares the owner with the given
            // user id.
            return JObject.FromObject(new
            {
                id = entry.ID,
                title = entry.Title,
                isFolder = entry.IsFolder,
                size = entry.IsFolder ? "" : FormatSize(entry.Size),
                modified = entry.Modified.ToString("yyyy-MM-dd HH:mm"),
                owner = CoreContext.GetUserName(entry.Owner),
                version = entry.Version,
                mine = entry.Owner == userId,
                url = entry.IsFolder ? null : FileUtility.CanWebView(entry.Title) ? EditorUrl(entry.ID) : DownloadUrl(entry.ID),
                editor = !entry.IsFolder && FileUtility.CanWebView(entry.Title),
            });
        }

        public static string FormatSize(long size)
        {
            // The unit is picked by thresholds. Under 1024 bytes it prints whole bytes (500 → "500
            // B"). Under 1 MiB it divides by 1024 with at most one decimal (1536 → "1.5 KB").
            // Otherwise it divides by 1048576 (5242880 → "5 MB"). The decimal separator follows
            // the current culture.
            return size < 1024 ? size + " B" : size < 1024 * 1024 ? (size / 1024.0).ToString("0.#") + " KB" : (size / 1048576.0).ToString("0.#") + " MB";
        }

        /// <summary>A page of the folder's entries (folder: an id or "shared"); null when the folder is not the user's.</summary>
        public static JObject GetPage(string folder, int from, string userId)
        {
            int total;
            List<Entry> entries;
            // The shared pseudo-folder skips the ownership check and asks the store by user id
            // alone.
            if (folder == SharedFolder)
            {
                entries = FileStore.GetSharedFiles(userId, from, FileStore.PageSize, out total);
            }
            else
            {
                long id;
                // A folder value that is not a number gives no entry, so it is treated like a
                // missing folder and the method returns null.
                var entry = long.TryParse(folder, out id) ? FileStore.GetFolder(id) : null;
                // A folder owned by someone else also yields null, which callers turn into a 404
                // answer or the not-found control.
                if (entry == null || entry.Owner != userId) return null;
                entries = FileStore.GetEntries(id, from, FileStore.PageSize, out total);
            }
            // total is the store's count, which lets the client page on. entries is the page
            // starting at from, with FileStore.PageSize as the page size.
            return new JObject(new JProperty("total", total), new JProperty("entries", new JArray(entries.Select(e => ToJson(e, userId)))));
        }

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var action = request["action"];
            // This branch must stay ahead of the CurrentUser check below, because the callback is
            // verified by the document key rather than by a signed-in user.
            if (action == "track")
            {
                Track(context);
                return;
            }
            var user = CoreContext.CurrentUser;
            // Every other action needs a signed-in user; without one the answer is 403.
            if (user == null)
            {
                Fail(response, 403, FilesUCResource.ErrorAccessDenied);
                return;
            }
            long id;
            // folder takes precedence over fileid, and when neither parses, id stays 0. The same
            // id is the target folder for createfolder, upload and mailmerge, and the file for
            // download.
            long.TryParse(request["folder"] ?? request["fileid"], out id);
            var folder = FileStore.GetFolder(id);
            // ownFolder is false both for a missing folder and for one owned by another user, so
            // both answer 404.
            var ownFolder = folder != null && folder.Owner == user.ID;
            // A missing title becomes empty rather than null, so the Length checks below see 0.
            var title = (request["title"] ?? "").Trim();
            switch (action)
            {
                case "list":
                    int from;
                    // A missing or non-numeric from parses to 0, and a negative one is raised to
                    // 0.
                    int.TryParse(request["from"], out from);
                    // list passes the raw folder string, not the parsed id, so ?folder=shared
                    // works here.
                    var page = GetPage(request["folder"], Math.Max(from, 0), user.ID);
                    if (page == null) Fail(response, 404, FilesUCResource.ErrorFolderNotFound);
                    else Json(response, page);
                    break;
                case "createfolder":
                    // The checks run in order: folder ownership (404), then a non-empty title
                    // (400). The reply carries the new folder's id.
                    if (!ownFolder) Fail(response, 404, FilesUCResource.ErrorFolderNotFound);
                    else if (title.Length == 0) Fail(response, 400, FilesUCResource.ErrorEmptyTitle);
                    else Json(response, new { id = FileStore.CreateFolder(id, title, user.ID) });
                    break;
                case "upload":
                    if (!ownFolder)
                    {
                        Fail(response, 404, FilesUCResource.ErrorFolderNotFound);
                        break;
                    }
                    // A request with no posted files answers 400 rather than an empty list.
                    if (request.Files.Count == 0)
                    {
                        Fail(response, 400, FilesUCResource.ErrorNoFileChosen);
                        break;
                    }
                    var saved = new List<Entry>();
                    for (var i = 0; i < request.Files.Count; i++)
                    {
                        var posted = request.Files[i];
                        // Each posted file is read whole into memory, by its declared length,
                        // before it is stored.
                        var content = new BinaryReader(posted.InputStream).ReadBytes(posted.ContentLength);
                        // Only the last path segment of the client's file name is kept as the
                        // title.
                        saved.Add(FileStore.SaveFile(id, System.IO.Path.GetFileName(posted.FileName), user.ID, content));
                    }
                    // The reply is a JSON array with one ToJson entry per stored file, in posting
                    // order.
                    Json(response, saved.Select(e => ToJson(e, user.ID)));
                    break;
                case "mailmerge":
                    // These are the same checks as createfolder, plus an http(s) url. The document
                    // at url is downloaded and stored under title in the folder, and the new entry
                    // is returned.
                    if (!ownFolder) Fail(response, 404, FilesUCResource.ErrorFolderNotFound);
                    else if (title.Length == 0) Fail(response, 400, FilesUCResource.ErrorEmptyTitle);
                    else if (!IsWebUrl(request["url"])) Fail(response, 400, FilesUCResource.ErrorFileNotFound);
                    else Json(response, ToJson(FileStore.SaveFile(id, title, user.ID, new WebClient().DownloadData(request["url"])), user.ID));
                    break;
                case "delete":
                    // folders and files are comma-separated id lists, and empty pieces, such as
                    // one after a trailing comma, are skipped. A folder is deleted only when it
                    // exists, belongs to the user and has a parent (FolderID not 0), so top-level
                    // folders are never removed here.
                    foreach (var entry in (request["folders"] ?? "").Split(',').Where(s => s != "").Select(s => FileStore.GetFolder(long.Parse(s))))
                        if (entry != null && entry.Owner == user.ID && entry.FolderID != 0) FileStore.DeleteFolder(entry.ID);
                    // A file is deleted only when it exists and belongs to the user; edit access
                    // through a share is not enough.
                    foreach (var entry in (request["files"] ?? "").Split(',').Where(s => s != "").Select(s => FileStore.GetFile(long.Parse(s))))
                        if (entry != null && entry.Owner == user.ID) FileStore.DeleteFile(entry.ID);
                    // The answer is ok even when some ids were skipped.
                    Json(response, new { ok = true });
                    break;
                case "download":
                    var file = FileStore.GetFile(id);
                    // Any request for which GetAccess returns null answers 404, so a file the user
                    // cannot reach looks the same as a missing one.
                    if (FileStore.GetAccess(file, user.ID) == null)
                    {
                        Fail(response, 404, FilesUCResource.ErrorFileNotFound);
                        break;
                    }
                    response.ContentType = MimeMapping.GetMimeMapping(file.Title);
                    // Both filename forms carry the percent-encoded title, so "a b.docx" becomes
                    // "a%20b.docx"; filename* marks it as UTF-8.
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + Uri.EscapeDataString(file.Title) + "\"; filename*=UTF-8''" + Uri.EscapeDataString(file.Title));
                    // Serves the stored content of the file's current version.
                    response.WriteFile(FileStore.ContentPath(file.ID, file.Version));
                    break;
                default:
                    // Unknown or missing actions answer 400.
                    Fail(response, 400, FilesUCResource.ErrorAccessDenied);
                    break;
            }
        }

        /// <summary>
        /// The editing service's callback: {"key", "status", "url"}; status 2 (ready to save) stores
        /// the document at url as the file's next version when the key is the file's current one.
        /// </summary>
        private static void Track(HttpContext context)
        {
            long id;
            long.TryParse(context.Request["fileid"], out id);
            var body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            var file = FileStore.GetFile(id);
            // Each of these gets {"error":1}: an unknown file, a key that differs from the file's,
            // or a save request (status 2) whose url is not http(s). A missing status reads as
            // null, never as 2.
            if (file == null || (string)body["key"] != file.Key || ((int?)body["status"] == 2 && !IsWebUrl((string)body["url"])))
            {
                Json(context.Response, new { error = 1 });
                return;
            }
            // Other statuses with the right key are acknowledged with error 0 and change nothing;
            // for example, status 1 stores no version.
            if ((int?)body["status"] == 2)
                FileStore.SaveVersion(file, new WebClient().DownloadData((string)body["url"]));
            Json(context.Response, new { error = 0 });
        }

        /// <summary>Documents are fetched from the editing service over http(s) only.</summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            // A relative or null url fails TryCreate, and absolute URLs with other schemes, such
            // as ftp or file, are refused.
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private static void Json(HttpResponse response, object value)
        {
            // The status code is left at its default, and the value is serialized with
            // Newtonsoft's default settings.
            response.ContentType = "application/json";
            response.Write(JsonConvert.SerializeObject(value));
        }

        private static void Fail(HttpResponse response, int status, string message)
        {
            // The message goes out as plain text after the status code is set.
            response.StatusCode = status;
            response.ContentType = "text/plain";
            response.Write(message);
        }
    }
}
