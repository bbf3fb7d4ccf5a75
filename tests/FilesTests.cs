/*
 * End-to-end tests for the Files product mostly check the JSON that pages hand to their scripts:
 * Init reads the object passed to FilesManager.init and Config reads the one passed to the
 * DocEditor constructor. Folders, uploads, deletes and merges go through Handler.ashx with an
 * action query, and their JSON replies supply the ids used by later requests. NewFolder gives each
 * test its own folder under the account's My documents, so entries from other tests don't show up
 * in its listings. Several checks read site.Status after a call to confirm the handler's HTTP
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class FilesTests
    {
        private const string P = "/Products/Files/";

        /// <summary>
        /// Unlike the CRM helper, no space is inserted, so U("s") + ".txt" is a plain file name.
        /// </summary>
        private static string U(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        private static Dictionary<string, string> F(params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            // Pairs are read as name, value, name, value; an odd count throws on the missing
            // value, and a repeated name keeps its last value.
            for (var i = 0; i < pairs.Length; i += 2) fields[pairs[i]] = pairs[i + 1];
            return fields;
        }

        /// <summary>
        /// Greedy .* without Singleline takes everything up to the last ); on the same line, so the
        /// init call must end its line. With no match, JObject.Parse receives an empty string and
        /// fails.
        /// </summary>
        private static JObject Init(string html) { return JObject.Parse(Regex.Match(html, @"FilesManager\.init\((.*)\);").Groups[1].Value); }

        /// <summary>
        /// Reads the second argument of the DocEditor call for the iframeEditor element the same
        /// way.
        /// </summary>
        private static JObject Config(string html) { return JObject.Parse(Regex.Match(html, @"DocEditor\(""iframeEditor"", (.*)\);").Groups[1].Value); }

        /// <summary>A new folder in the user's My documents.</summary>
        private static string NewFolder(Site site)
        {
            // The start page with no folder query opens My documents, whose id is the folder
            // property of the init object.
            var my = (string)Init(site.Get(P + "Default.aspx"))["folder"];
            // createfolder takes the parent in the query and the title as a form field, and
            // replies with JSON holding the new id.
            return (string)JObject.Parse(site.Post(P + "Handler.ashx?action=createfolder&folder=" + my, F("title", U("folder"))))["id"];
        }

        private static JObject Upload(Site site, string folder, string name, string text)
        {
            // The text goes up as UTF-8 bytes in one multipart part named file, with the given
            // name as its file name.
            var content = new MultipartFormDataContent();
            content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(text)), "file", name);
            // The handler replies with an array of stored files; only the first is returned.
            return (JObject)JArray.Parse(site.Post(P + "Handler.ashx?action=upload&folder=" + folder, content))[0];
        }

        [Fact]
        public void StartPageListsSubfoldersThenFilesAndGoesUp()
        {
            var site = new Site("uli");
            var folder = NewFolder(site);
            // A subfolder titled zz sub still comes before a.txt, so folders are listed ahead of
            // files whatever their titles.
            site.Post(P + "Handler.ashx?action=createfolder&folder=" + folder, F("title", "zz sub"));
            Upload(site, folder, "a.txt", "a");
            Upload(site, folder, "b.zip", "b");
            var html = site.Get(P + "Default.aspx?folder=" + folder);
            Assert.Contains("<ul id=\"filesMainContent\"", html);
            var page = Init(html);
            Assert.Equal(new[] { "zz sub", "a.txt", "b.zip" }, page["entries"].Select(e => (string)e["title"]));
            // A text file's url opens the editor with its id, while the zip only gets a download
            // url and editor false.
            Assert.Equal(P + "DocEditor.aspx?fileid=" + page["entries"][1]["id"], (string)page["entries"][1]["url"]);
            Assert.Contains("action=download", (string)page["entries"][2]["url"]);
            Assert.False((bool)page["entries"][2]["editor"]);
            // The new folder reports a parent, while My documents, opened with no folder, reports
            // none.
            Assert.NotNull((string)page["parent"]);
            Assert.Null((string)Init(site.Get(P + "Default.aspx"))["parent"]);
        }

        [Fact]
        public void EmptyFolderShowsHintsWithTheEditorsExtensions()
        {
            var site = new Site("otto");
            var html = site.Get(P + "Default.aspx?folder=" + NewFolder(site));
            // An empty folder reports total 0 and shows the hint panel listing the editable
            // extensions.
            Assert.Equal(0, (int)Init(html)["total"]);
            Assert.Contains("id=\"hintEditPanel\"", html);
            Assert.Contains("(.docx), a spreadsheet (.xlsx)", html);
            Assert.Contains(".txt, .csv, .html", html);
        }

        [Fact]
        public void WelcomeDialogShowsOnlyOnFirstVisit()
        {
            var site = new Site("anna");
            // first=1 brings up the welcome dialog; a later plain visit leaves it out.
            var html = site.Get(P + "Default.aspx?first=1");
            Assert.Contains("id=\"desktopWelcome\"", html);
            Assert.Contains("/Auth.aspx\" class=\"button blue big\"", html);
            Assert.Contains("mailto:sales@localhost", html);
            Assert.DoesNotContain("desktopWelcome", site.Get(P + "Default.aspx"));
        }

        [Fact]
        public void BarCreatesFoldersRefusingEmptyTitlesAndDeletes()
        {
            var site = new Site("uli");
            var folder = NewFolder(site);
            // A whitespace-only title is refused with 400.
            site.Post(P + "Handler.ashx?action=createfolder&folder=" + folder, F("title", "  "));
            Assert.Equal(HttpStatusCode.BadRequest, site.Status);
            var sub = (string)JObject.Parse(site.Post(P + "Handler.ashx?action=createfolder&folder=" + folder, F("title", "Sub")))["id"];
            Upload(site, sub, "deep.txt", "x");
            var file = Upload(site, folder, "c.txt", "c");
            // total counts the subfolder and c.txt, not deep.txt inside the subfolder.
            Assert.Equal(2, (int)Init(site.Get(P + "Default.aspx?folder=" + folder))["total"]);
            // One delete post carries folder ids and file ids in separate fields; deleting the
            // subfolder also leaves the count at zero.
            site.Post(P + "Handler.ashx?action=delete", F("folders", sub, "files", (string)file["id"]));
            Assert.Equal(0, (int)Init(site.Get(P + "Default.aspx?folder=" + folder))["total"]);
            // Downloading the deleted file answers 404.
            site.Get(P + "Handler.ashx?action=download&fileid=" + file["id"]);
            Assert.Equal(HttpStatusCode.NotFound, site.Status);
        }

        [Fact]
        public void UploadUnderAnExistingTitleIsItsNextVersion()
        {
            var site = new Site("uli");
            var folder = NewFolder(site);
            var first = Upload(site, folder, "v.txt", "one");
            // The editor key for the first version is kept so it can be compared after the
            // re-upload.
            var key = (string)Config(site.Get(P + "DocEditor.aspx?fileid=" + first["id"]))["document"]["key"];
            var second = Upload(site, folder, "v.txt", "two!");
            // Uploading under the same title keeps the file id and raises the version to 2; 4 B is
            // the byte length of two!.
            Assert.Equal((long)first["id"], (long)second["id"]);
            Assert.Equal(2, (int)second["version"]);
            Assert.Equal("4 B", (string)second["size"]);
            // The editor key differs once the new version exists.
            Assert.NotEqual(key, (string)Config(site.Get(P + "DocEditor.aspx?fileid=" + first["id"]))["document"]["key"]);
            Assert.Equal("two!", site.Get(P + "Handler.ashx?action=download&fileid=" + first["id"]));
            // A multipart post without a file part is refused with a message and 400.
            Assert.Contains("Choose a file to upload.", site.Post(P + "Handler.ashx?action=upload&folder=" + folder, new MultipartFormDataContent { { new StringContent(""), "none" } }));
            Assert.Equal(HttpStatusCode.BadRequest, site.Status);
        }

        [Fact]
        public void ListShowsThirtyEntriesAndTheNextThirtyOnRequest()
        {
            var site = new Site("otto");
            var folder = NewFolder(site);
            // Uploads 31 files, p00 to p30, whose two-digit numbers make names sort in upload
            // order; with the folder added below there are 32 entries.
            for (var i = 0; i < 31; i++) Upload(site, folder, "p" + i.ToString("00") + ".txt", "p");
            site.Post(P + "Handler.ashx?action=createfolder&folder=" + folder, F("title", "zz"));
            var page = Init(site.Get(P + "Default.aspx?folder=" + folder));
            Assert.Equal(32, (int)page["total"]);
            Assert.Equal(30, page["entries"].Count());
            // The folder comes first though created last, so the first page of 30 holds zz and p00
            // to p28.
            Assert.Equal("zz", (string)page["entries"][0]["title"]);
            // from=30 starts at the 31st entry, which leaves p29 and p30.
            var more = JObject.Parse(site.Get(P + "Handler.ashx?action=list&folder=" + folder + "&from=30"));
            Assert.Equal(new[] { "p29.txt", "p30.txt" }, more["entries"].Select(e => (string)e["title"]));
        }

        [Fact]
        public void EditorSavesThroughTheServiceAsNextVersionOnlyForTheCurrentKey()
        {
            var site = new Site("anna");
            var file = Upload(site, NewFolder(site), "e.txt", "before");
            var html = site.Get(P + "DocEditor.aspx?fileid=" + file["id"]);
            var config = Config(html);
            Assert.Equal("edit", (string)config["editorConfig"]["mode"]);
            Assert.Equal("text", (string)config["documentType"]);
            Assert.Contains("images/text.svg' rel='shortcut icon'", html);
            // The document url in the config is absolute; cutting off Site.BaseUrl lets the same
            // client fetch it and get back the uploaded text.
            Assert.Equal("before", site.Get(((string)config["document"]["url"]).Substring(Site.BaseUrl.Length)));
            // The editor service's address is the folder of its api.js script, and save is
            // appended to it below.
            var service = Regex.Match(html, "src=\"([^\"]*)api\\.js\"").Groups[1].Value;
            // save posts JSON with the config's key and callback url to the service and returns
            // the reply text, blocking on .Result.
            Func<string, string> save = text => new HttpClient().PostAsync(service + "save", new StringContent(new JObject(
                new JProperty("key", config["document"]["key"]), new JProperty("callbackUrl", config["editorConfig"]["callbackUrl"]),
                new JProperty("user", "anna"), new JProperty("text", text)).ToString())).Result.Content.ReadAsStringAsync().Result;
            // The first save uses the current key, succeeds and becomes the file's content.
            Assert.Contains("\"error\":0", save("after"));
            Assert.Equal("after", site.Get(P + "Handler.ashx?action=download&fileid=" + file["id"]));
            // The second save reuses the key from before the first save created a new version; it
            // is refused with error 1 and the content stays after.
            Assert.Contains("\"error\":1", save("stale"));
            Assert.Equal("after", site.Get(P + "Handler.ashx?action=download&fileid=" + file["id"]));
        }

        [Fact]
        public void SharingGivesReadOrEditAccessAndOnlyTheOwnerShares()
        {
            var anna = new Site("anna");
            var folder = NewFolder(anna);
            var text = Upload(anna, folder, U("s") + ".txt", "shared");
            var pdf = Upload(anna, folder, U("s") + ".pdf", "%PDF");
            var uli = new Site("uli");
            var otto = new Site("otto");
            // Before sharing, another account gets an editor error, a not-found folder page and a
            // 404 from the list handler.
            Assert.Contains("error-message", uli.Get(P + "DocEditor.aspx?fileid=" + text["id"]));
            Assert.Contains("class=\"not-found\"", uli.Get(P + "Default.aspx?folder=" + folder));
            uli.Get(P + "Handler.ashx?action=list&folder=" + folder);
            Assert.Equal(HttpStatusCode.NotFound, uli.Status);

            foreach (var file in new[] { text, pdf })
            {
                var share = P + "Share.aspx?fileid=" + file["id"];
                // The share form has one select per user, named share_ plus the login, set to read
                // or edit.
                anna.PostBack(share, anna.Get(share), F("share_uli", "read", "share_otto", "edit", "shareSave", "Save"));
            }
            Assert.Contains("<option value=\"read\" selected=\"selected\">", anna.Get(P + "Share.aspx?fileid=" + text["id"]));
            Assert.Contains((string)text["title"], uli.Get(P + "Default.aspx?folder=shared"));
            // Read access opens in view mode; edit access opens the text file in edit mode but the
            // PDF in view, so the mode also depends on the file type.
            Assert.Equal("view", (string)Config(uli.Get(P + "DocEditor.aspx?fileid=" + text["id"]))["editorConfig"]["mode"]);
            Assert.Equal("edit", (string)Config(otto.Get(P + "DocEditor.aspx?fileid=" + text["id"]))["editorConfig"]["mode"]);
            Assert.Equal("view", (string)Config(otto.Get(P + "DocEditor.aspx?fileid=" + pdf["id"]))["editorConfig"]["mode"]);
            // Edit access doesn't let a user share; the page says only the owner may, with the
            // apostrophe HTML-encoded.
            Assert.Contains("Only the file&#39;s owner", otto.Get(P + "Share.aspx?fileid=" + text["id"]));
            // A delete by the editing user leaves the owner's file downloadable.
            otto.Post(P + "Handler.ashx?action=delete", F("files", (string)text["id"]));
            Assert.Equal("shared", anna.Get(P + "Handler.ashx?action=download&fileid=" + text["id"]));

            // An empty value removes that user's share, and the file leaves their shared list.
            anna.PostBack(P + "Share.aspx?fileid=" + text["id"], anna.Get(P + "Share.aspx?fileid=" + text["id"]), F("share_uli", "", "shareSave", "Save"));
            Assert.DoesNotContain((string)text["title"], uli.Get(P + "Default.aspx?folder=shared"));
        }

        [Fact]
        public void FileChoiceListsTheUsersFilesOfTheExtension()
        {
            var site = new Site("otto");
            var folder = NewFolder(site);
            var csv = U("r") + ".csv";
            var txt = U("r") + ".txt";
            Upload(site, folder, csv, "a,b");
            Upload(site, folder, txt, "a");
            // ext=csv limits the choice to that extension and labels it (CSV); without ext all the
            // account's files show, and another account sees none of them.
            var html = site.Get(P + "FileChoice.aspx?ext=csv");
            Assert.Contains("(CSV)", html);
            Assert.Contains(csv, html);
            Assert.DoesNotContain(txt, html);
            html = site.Get(P + "FileChoice.aspx");
            Assert.Contains(csv, html);
            Assert.Contains(txt, html);
            Assert.DoesNotContain(csv, new Site("uli").Get(P + "FileChoice.aspx"));
        }

        [Fact]
        public void MailMergeStoresTheMergedDocumentInTheChosenFolder()
        {
            var site = new Site("uli");
            var folder = NewFolder(site);
            var file = Upload(site, folder, "letter.txt", "Dear");
            // This capture keeps api.js in the url, unlike the one in the editor save test.
            var service = Regex.Match(site.Get(P + "DocEditor.aspx?fileid=" + file["id"]), "src=\"([^\"]*api\\.js)\"").Groups[1].Value;
            var html = site.Get(P + "MailMerge.aspx?fileid=" + file["id"] + "&url=" + Uri.EscapeDataString(service));
            // The merge page suggests the title with (merged) before the extension and preselects
            // the file's own folder.
            Assert.Contains("value=\"letter (merged).txt\"", html);
            Assert.Contains("value=\"" + folder + "\"", html);
            // A blank title and a file: url are each refused with 400.
            site.Post(P + "Handler.ashx?action=mailmerge", F("folder", folder, "title", " ", "url", service));
            Assert.Equal(HttpStatusCode.BadRequest, site.Status);
            site.Post(P + "Handler.ashx?action=mailmerge", F("folder", folder, "title", "local.txt", "url", "file:///etc/hostname"));
            Assert.Equal(HttpStatusCode.BadRequest, site.Status);
            // The merge stores whatever the url returned, here the api.js script, so the new
            // file's content contains DocsAPI.
            var merged = JObject.Parse(site.Post(P + "Handler.ashx?action=mailmerge", F("folder", folder, "title", "merged.txt", "url", service)));
            Assert.Contains("DocsAPI", site.Get(P + "Handler.ashx?action=download&fileid=" + merged["id"]));
            Assert.Contains("merged.txt", site.Get(P + "Default.aspx?folder=" + folder));
        }

        [Fact]
        public void MailMergeOffersEachFolderOnceByItsPath()
        {
            var site = new Site("uli");
            var my = (string)Init(site.Get(P + "Default.aspx"))["folder"];
            var title = U("Pick");
            var pick = (string)JObject.Parse(site.Post(P + "Handler.ashx?action=createfolder&folder=" + my, F("title", title)))["id"];
            site.Post(P + "Handler.ashx?action=createfolder&folder=" + pick, F("title", "Merged"));
            var file = Upload(site, pick, "letter.txt", "Dear");
            // The folder choice labels each folder with its path from My documents, for example My
            // documents, the random Pick title, then Merged.
            Assert.Contains("/> My documents/" + title + "/Merged</label>", site.Get(P + "MailMerge.aspx?fileid=" + file["id"]));
        }
    }
}
