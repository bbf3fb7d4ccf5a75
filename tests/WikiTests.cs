/*
 * Exercises the wiki module end to end against the running site: pages, versions, diffs, markup,
 * categories, following and file uploads. Each test makes its own Site sessions as uli, anna or
 * otto. Every page or file gets a GUID-suffixed name, so tests sharing one site and data store
 * don't meet each other's records. The helpers read a page with GET, find WebForms field names and
 * postback targets by the suffix of their ids, and post the form back with the changed fields.
 * Save and PostFile each begin with a fresh GET of the page they post to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class WikiTests
    {
        /// <summary>
        /// Every wiki URL here is built from this path, which ends in a slash so page names join
        /// directly.
        /// </summary>
        private const string Wiki = "/Products/Community/Modules/Wiki/";

        private static string Unique(string prefix)
        {
            // Uses eight hex digits of a fresh GUID; for example, Unique("Page ") gives "Page
            // 3f2a9c1b". Pages and files stay on the shared site, so a fixed name would collide
            // with pages left by other tests.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static string PageUrl(string name, string rest = "")
        {
            // Uri.EscapeDataString turns a space into %20, so "Page x" becomes page=Page%20x. rest
            // is appended unescaped and must start with &.
            return Wiki + "Default.aspx?page=" + Uri.EscapeDataString(name) + rest;
        }

        /// <summary>The postback target of the LinkButton whose id ends with id.</summary>
        private static string Target(string html, string id)
        {
            // Link buttons render as __doPostBack('...') with the quotes HTML-encoded as &#39;.
            // The group stops at the first & and must end in $ plus id, so "xcmdSave" won't match
            // cmdSave. A missing button throws, naming the id.
            var match = Regex.Match(html, "__doPostBack\\(&#39;([^&]*\\$" + Regex.Escape(id) + ")&#39;");
            if (!match.Success) throw new InvalidOperationException("no link button *" + id);
            return match.Groups[1].Value;
        }

        /// <summary>Saves through the editor (new page when name is given); returns the resulting page.</summary>
        private static string Save(Site site, string path, string body, string name = null)
        {
            // The field names, view state and save target all come from this GET, so the post must
            // follow it.
            var html = site.Get(path);
            // Control names carry their container prefixes, so the body box is found by its
            // $txtBody suffix.
            var fields = new Dictionary<string, string> { { Site.NameEndingWith(html, "$txtBody"), body } };
            // Only new pages are given a name; on edits, any name field keeps the value PostBack
            // reads from the page.
            if (name != null) fields[Site.NameEndingWith(html, "$txtPageName")] = name;
            // Passing the cmdSave target makes PostBack set __EVENTTARGET, which raises the save.
            // The returned HTML is the page after any redirect.
            return site.PostBack(path, html, fields, Target(html, "cmdSave"));
        }

        private static string Create(Site site, string name, string body)
        {
            return Save(site, Wiki + "Default.aspx?action=New", body, name);
        }

        private static string Preview(Site site, string markup)
        {
            // Posts raw markup to the handler and returns its rendered HTML, without saving any
            // page.
            return site.Post(Wiki + "WikiHandler.ashx", new Dictionary<string, string> { { "markup", markup } });
        }

        [Fact]
        public void NewPageIsCreatedAndShownWithItsCredits()
        {
            var site = new Site("uli");
            var name = Unique("Page ");
            var html = Create(site, name, "Hello '''wiki'''");
            // The redirect encodes spaces as + while PageUrl uses %20, so the path is normalized
            // before comparing.
            Assert.Equal(PageUrl(name), site.Url.PathAndQuery.Replace("+", "%20"));
            Assert.Contains("Hello <b>wiki</b>", html);
            Assert.Contains("Version 1, Uli User,", html);
            Assert.Contains("PageHistoryList.aspx?page=", html);
            Assert.Contains("commentText", html);
        }

        [Fact]
        public void MissingPageOffersCreationToUsersOnly()
        {
            var name = Unique("Missing ");
            var html = new Site("uli").Get(PageUrl(name));
            Assert.Contains("This page does not exist yet.", html);
            // uli gets a Create it link to action=edit; otto, below, sees the same message without
            // the link.
            Assert.Contains("action=edit\">Create it</a>", html);
            html = new Site("otto").Get(PageUrl(name));
            Assert.Contains("This page does not exist yet.", html);
            Assert.DoesNotContain("Create it", html);
        }

        [Fact]
        public void PageTitleShowsTheRequestedNameAsText()
        {
            // The name closes the title tag and opens a script. It must appear HTML-encoded inside
            // a single title element.
            var html = new Site("uli").Get(PageUrl("</title><script>alert(1)</script>"));
            Assert.Matches("<title>\\s*&lt;/title&gt;&lt;script&gt;alert\\(1\\)&lt;/script&gt;\\s*</title>", html);
        }

        [Fact]
        public void EditorRefusesEmptyNameEmptyBodyAndTakenName()
        {
            var site = new Site("uli");
            var name = Unique("Taken ");
            Create(site, name, "first");
            // A name of one space counts as empty, and so does a body of two spaces.
            Assert.Contains("Enter the name of the page.", Create(site, " ", "text"));
            Assert.Contains("Enter the text of the page.", Create(site, Unique("Empty "), "  "));
            var html = Create(site, name, "second");
            Assert.Contains("A page with this name already exists.", html);
            // A fresh session shows the refused save under the taken name left the body "first" in
            // place.
            Assert.Contains("first", new Site("uli").Get(PageUrl(name)));
        }

        [Fact]
        public void OutsiderGetsNoEditorAndNoActions()
        {
            var name = Unique("Closed ");
            Create(new Site("uli"), name, "text");
            var otto = new Site("otto");
            // Neither action=edit on an existing page nor action=New gives otto the wikiMarkupArea
            // editor, and the history link and comment box are absent too.
            var html = otto.Get(PageUrl(name, "&action=edit"));
            Assert.DoesNotContain("wikiMarkupArea", html);
            Assert.DoesNotContain("PageHistoryList.aspx", html);
            Assert.DoesNotContain("commentText", html);
            Assert.DoesNotContain("wikiMarkupArea", otto.Get(Wiki + "Default.aspx?action=New"));
        }

        [Fact]
        public void VersionsAreKeptOnlyForChangesAndRevertSavesAnOldBodyAsNewest()
        {
            var site = new Site("uli");
            var name = Unique("Versions ");
            Create(site, name, "one");
            Save(site, PageUrl(name, "&action=edit"), "two");
            // This save repeats the body "two", so it must add no version; the history lists only
            // 2 and 1, newest first.
            Save(site, PageUrl(name, "&action=edit"), "two");
            var history = site.Get(Wiki + "PageHistoryList.aspx?page=" + Uri.EscapeDataString(name));
            var versions = Regex.Matches(history, "ver=(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(new[] { "2", "1" }, versions);

            // ver=1 shows that version's body with a link to the current version, which the
            // current page itself lacks.
            var old = site.Get(PageUrl(name, "&ver=1"));
            Assert.Contains("<p>one</p>", old);
            Assert.Contains("Go to the current version", old);
            Assert.DoesNotContain("Go to the current version", site.Get(PageUrl(name)));

            // Single asserts the history offers exactly one revert button. Posting it with no
            // other fields saves version 1's body as version 3.
            var revert = Regex.Matches(history, "__doPostBack\\(&#39;([^&]*\\$cmdRevert)&#39;").Cast<Match>().Single().Groups[1].Value;
            var html = site.PostBack(Wiki + "PageHistoryList.aspx?page=" + Uri.EscapeDataString(name), history, new Dictionary<string, string>(), revert);
            Assert.Contains("<p>one</p>", html);
            Assert.Contains("Version 3, Uli User,", html);
        }

        [Fact]
        public void DiffMarksAddedAndRemovedLinesOfTheCheckedVersions()
        {
            var site = new Site("uli");
            var name = Unique("Diff ");
            Create(site, name, "same\nold line");
            Save(site, PageUrl(name, "&action=edit"), "same\nnew line");
            var path = Wiki + "PageHistoryList.aspx?page=" + Uri.EscapeDataString(name);
            var history = site.Get(path);
            // No fields are set, so the versions compared are those whose boxes the history
            // renders checked, which FormValues keeps. The diff URL then carries ov=1&nv=2.
            var html = site.PostBack(path, history, new Dictionary<string, string>(), Target(history, "cmdDiff"));
            Assert.Contains("ov=1&nv=2", site.Url.Query);
            // Each diff line is its own list item, ending in &nbsp; and classed as unchanged,
            // removed or added.
            Assert.Contains("<li class=\"diffUnchanged\">same&nbsp;</li>", html);
            Assert.Contains("<li class=\"diffRemoved\">old line&nbsp;</li>", html);
            Assert.Contains("<li class=\"diffAdded\">new line&nbsp;</li>", html);
            // Asking for version 9 of a two-version page gives a message instead of a diff.
            Assert.Contains("does not exist", site.Get(Wiki + "Diff.aspx?page=" + Uri.EscapeDataString(name) + "&ov=1&nv=9"));
        }

        [Fact]
        public void MarkupRendersEveryToolbarConstructAndEncodesTheRest()
        {
            var site = new Site("uli");
            var existing = Unique("Target ");
            Create(site, existing, "x");
            // One text covers headings with one to four = signs; bold, italic, underline, strike,
            // sub and sup; links to an existing page, a missing page and an external URL; an
            // image, a file and a category; a rule, a line break and a paragraph break; and raw
            // HTML that must come out encoded.
            var html = Preview(site, "=One=\n==Two==\n===Three===\n====Four====\n'''b''' ''i'' __u__ --s-- <sub>1</sub><sup>2</sup>\n"
                + "[[" + existing + " | there]] [[NoSuchPage42 | nowhere]] [[http://example.org/x?a=1 | out]]\n"
                + "[[Image:pic.png]] [[File:doc.txt | doc]] [[Category:Cats]]\n----\nline1\nline2\n\n<script>alert(1)</script> & \"q\"");
            Assert.Contains("<h1>One</h1><h2>Two</h2><h3>Three</h3><h4>Four</h4>", html);
            Assert.Contains("<b>b</b> <i>i</i> <u>u</u> <s>s</s> <sub>1</sub><sup>2</sup>", html);
            // Page links put + for spaces in the name, and a page that doesn't exist gets the
            // extra missing class.
            Assert.Contains("<a class=\"wikiLink\" href=\"" + Wiki + "Default.aspx?page=" + existing.Replace(" ", "+") + "\">there</a>", html);
            Assert.Contains("<a class=\"wikiLink missing\" href=\"" + Wiki + "Default.aspx?page=NoSuchPage42\">nowhere</a>", html);
            Assert.Contains("<a class=\"wikiExternal\" href=\"http://example.org/x?a=1\" target=\"_blank\">out</a>", html);
            // Image and File markers both point to WikiHandler.ashx with the file name. Image uses
            // the name as alt text; File uses its label.
            Assert.Contains("<img class=\"wikiImage\" src=\"" + Wiki + "WikiHandler.ashx?file=pic.png\" alt=\"pic.png\" />", html);
            Assert.Contains("<a class=\"wikiFile\" href=\"" + Wiki + "WikiHandler.ashx?file=doc.txt\">doc</a>", html);
            Assert.Contains("<a class=\"wikiCategory\" href=\"" + Wiki + "Default.aspx?cat=Cats\">Cats</a>", html);
            Assert.Contains("<hr /><p>line1<br />line2</p><p>&lt;script&gt;alert(1)&lt;/script&gt; &amp; &quot;q&quot;</p>", html);
        }

        [Fact]
        public void CategoriesFollowTheLatestVersion()
        {
            var site = new Site("uli");
            var category = Unique("Cat");
            // The leading Q makes the page sort under that letter on the category page.
            var name = "Q" + Unique("page ");
            Create(site, name, "text [[Category:" + category + "]]");
            var html = site.Get(Wiki + "Default.aspx?cat=" + category);
            Assert.Contains("Category: " + category, html);
            // The letter heading is matched with its exact line break and indentation, so any
            // layout change on the category page breaks this check.
            Assert.Contains("<div class=\"letter\">\r\n                                    Q", html);
            Assert.Contains("title=\"" + name + "\"", html);
            // A body without the marker must drop the page from the category, since categories
            // follow the latest version.
            Save(site, PageUrl(name, "&action=edit"), "no category now");
            Assert.DoesNotContain("title=\"" + name + "\"", site.Get(Wiki + "Default.aspx?cat=" + category));
        }

        [Fact]
        public void OnlyTheCreatorAndAdminsDeleteAPage()
        {
            var name = Unique("Delete ");
            Create(new Site("uli"), name, "doomed");
            var anna = new Site("anna");
            var view = anna.Get(PageUrl(name));
            var other = new Site("otto");
            var html = other.Get(PageUrl(name));
            // otto's view carries the hidden class on the delete link, but the postback target is
            // still in the page. The delete is posted anyway, and the page must survive.
            Assert.Contains("linkMedium display-none", html);
            other.PostBack(PageUrl(name), html, new Dictionary<string, string>(), Target(html, "cmdDelete"));
            Assert.Contains("doomed", anna.Get(PageUrl(name)));
            // anna's view, read before any delete, shows the link; her postback removes the page
            // and its history.
            Assert.DoesNotContain("linkMedium display-none", view);
            anna.PostBack(PageUrl(name), view, new Dictionary<string, string>(), Target(view, "cmdDelete"));
            Assert.Contains("This page does not exist yet.", anna.Get(PageUrl(name)));
            Assert.DoesNotContain("ver=1", anna.Get(Wiki + "PageHistoryList.aspx?page=" + Uri.EscapeDataString(name)));
        }

        [Fact]
        public void FollowersAreMailedANewVersion()
        {
            var name = Unique("Follow ");
            Create(new Site("anna"), name, "text");
            var uli = new Site("uli");
            // A follow value of wiki/page/ plus the name subscribes uli, and the page then answers
            // with Unfollow.
            Assert.Contains("Unfollow", uli.Get(PageUrl(name, "&follow=" + Uri.EscapeDataString("wiki/page/" + name))));
            Save(new Site("anna"), PageUrl(name, "&action=edit"), "changed");
            // Mails are read as files from the mail folder under EVBERA_TEST_DATA, which must be
            // set. They are filtered by the unique page name so other tests' mails are ignored,
            // and exactly one, to uli, must remain.
            var mail = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("EVBERA_TEST_DATA"), "mail"))
                .Select(File.ReadAllText).Where(m => m.Contains(name)).ToList();
            Assert.Single(mail);
            Assert.Contains("uli@localhost", mail[0]);
        }
    
        /// <summary>Posts the file list's upload box with the file; returns the resulting page.</summary>
        private static string Upload(Site site, string fileName, byte[] content)
        {
            return PostFile(site, Wiki + "ListFiles.aspx", "cmdFileUpload", fileName, content);
        }

        /// <summary>Posts the page's form with the file in its fuFile, raising the button's click.</summary>
        private static string PostFile(Site site, string path, string button, string fileName, byte[] content)
        {
            var html = site.Get(path);
            var values = Site.FormValues(html);
            // Setting __EVENTTARGET to the button's target raises its click, as PostBack does for
            // eventTarget.
            values["__EVENTTARGET"] = Target(html, button);
            // A multipart body carries the file. Each form value becomes a text part, and the
            // bytes go under the full fuFile name with fileName as the upload's name.
            var form = new MultipartFormDataContent();
            foreach (var field in values) form.Add(new StringContent(field.Value), field.Key);
            form.Add(new ByteArrayContent(content), Site.NameEndingWith(html, "$fuFile"), fileName);
            return site.Post(path, form);
        }

        private static byte[] Bytes(string text)
        {
            return System.Text.Encoding.UTF8.GetBytes(text);
        }

        [Fact]
        public void FileSizesAreShownInBytesKilobytesAndMegabytes()
        {
            Assert.Equal("12 bytes", EVBERA.Web.Community.Wiki.Common.WikiBasePage.GetFileLengthToString(12));
            // Expected results: 1023 stays in bytes, 1229 / 1024 ≈ 1.20 gives 1.2 KB, and 3565158
            // / 1048576 ≈ 3.40 gives 3.4 MB.
            Assert.Equal("1023 bytes", EVBERA.Web.Community.Wiki.Common.WikiBasePage.GetFileLengthToString(1023));
            Assert.Equal("1.2 KB", EVBERA.Web.Community.Wiki.Common.WikiBasePage.GetFileLengthToString(1229));
            Assert.Equal("3.4 MB", EVBERA.Web.Community.Wiki.Common.WikiBasePage.GetFileLengthToString(3565158));
        }

        [Fact]
        public void UploadedFileIsListedViewedAndDownloaded()
        {
            var site = new Site("uli");
            var name = Unique("notes-") + ".txt";
            var html = Upload(site, name, Bytes("hello wiki"));
            // "hello wiki" is 10 UTF-8 bytes, hence "10 bytes" beside the name.
            Assert.Contains(name + " - 10 bytes", html);
            Assert.Contains("ftText", html);
            var view = site.Get(Wiki + "Default.aspx?file=" + name);
            Assert.Contains("<a class=\"wikiFile\" href=\"" + Wiki + "WikiHandler.ashx?file=" + name + "\">" + name + "</a> (10 bytes)", view);
            Assert.Contains("Version 1, Uli User,", view);
            // The handler returns the raw content, answers 404 for an unknown name, and the file
            // view shows a message instead.
            Assert.Equal("hello wiki", site.Get(Wiki + "WikiHandler.ashx?file=" + name));
            site.Get(Wiki + "WikiHandler.ashx?file=nosuch" + name);
            Assert.Equal(HttpStatusCode.NotFound, site.Status);
            Assert.Contains("This file does not exist.", site.Get(Wiki + "Default.aspx?file=nosuch" + name));
        }

        [Fact]
        public void ImageFileIsShownAsImageAndOpensInThePopup()
        {
            var site = new Site("uli");
            var name = Unique("pic-") + ".png";
            var html = Upload(site, name, new byte[] { 137, 80, 78, 71 });
            Assert.Contains("popitup(&#39;" + Wiki + "WikiHandler.ashx?file=" + name + "&#39;)", html.Replace("\\u0027", "&#39;"));
            Assert.Contains("<img class=\"wikiImage\" src=\"" + Wiki + "WikiHandler.ashx?file=" + name + "\"", site.Get(Wiki + "Default.aspx?file=" + name));
        }

        [Fact]
        public void UploadUnderAnExistingNameReplacesTheContentAsANewVersion()
        {
            var site = new Site("uli");
            var name = Unique("data-") + ".csv";
            Upload(site, name, Bytes("a"));
            // An upload under the same name from anna replaces the content and records version 2
            // under her name.
            Upload(new Site("anna"), name, Bytes("bb"));
            Assert.Equal("bb", site.Get(Wiki + "WikiHandler.ashx?file=" + name));
            Assert.Contains("Version 2, Anna Admin,", site.Get(Wiki + "Default.aspx?file=" + name));

            // Posting the file's edit page with a file named other.csv updates this file as
            // version 3; the uploaded name doesn't rename it.
            var html = PostFile(site, Wiki + "Default.aspx?file=" + name + "&action=edit", "cmdSave", "other.csv", Bytes("ccc"));
            Assert.Contains("Version 3, Uli User,", html);
            Assert.Equal("ccc", site.Get(Wiki + "WikiHandler.ashx?file=" + name));
        }

        [Fact]
        public void EmptyAndTooLargeUploadsAreRefused()
        {
            var site = new Site("uli");
            var empty = Unique("empty-") + ".txt";
            Assert.Contains("Choose a file that is not empty", Upload(site, empty, new byte[0]));
            var large = Unique("large-") + ".bin";
            // 5 * 1024 * 1024 + 1 = 5242881 bytes, one byte over the 5 MB limit the editor states.
            // Neither refused upload may be listed.
            Assert.Contains("Choose a file that is not empty", Upload(site, large, new byte[5 * 1024 * 1024 + 1]));
            var list = site.Get(Wiki + "ListFiles.aspx");
            Assert.DoesNotContain(empty, list);
            Assert.DoesNotContain(large, list);
        }

        /// <summary>The postback target of the delete button in the row of the file.</summary>
        private static string DeleteTarget(string html, string fileName, string id)
        {
            // From the file's link, the lazy scan may not cross another file=, so the button found
            // belongs to that file's row. With no match, Groups[1].Value is empty, which the tests
            // use to assert that a button is absent.
            return Regex.Match(html, "file=" + Regex.Escape(fileName) + "\"(?:(?!file=)[\\s\\S])*?__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value;
        }

        [Fact]
        public void OnlyTheUploaderAndAdminsDeleteAFileAndOutsidersDoNotUpload()
        {
            var name = Unique("mine-") + ".txt";
            Upload(new Site("anna"), name, Bytes("x"));
            var html = new Site("otto").Get(Wiki + "ListFiles.aspx");
            Assert.Contains(name, html);
            // otto can read the list but gets neither the upload control nor any delete button.
            Assert.DoesNotContain("$fuFile", html);
            Assert.DoesNotContain("$cmdDelete", html);

            var uli = new Site("uli");
            var edit = uli.Get(Wiki + "Default.aspx?action=New");
            Assert.Contains("Maximum file size: 5 MB", edit);
            Assert.Contains("WikiHandler.ashx?file=" + name, edit);
            // uli's editor lists anna's file and the size limit but offers uli no delete button
            // for it, and neither does the file list.
            Assert.Equal("", DeleteTarget(edit, name, "cmdDeleteFile"));
            Assert.Equal("", DeleteTarget(uli.Get(Wiki + "ListFiles.aspx"), name, "cmdDelete"));

            var anna = new Site("anna");
            html = anna.Get(Wiki + "ListFiles.aspx");
            // anna uploaded the file, so her delete removes it and the handler then answers 404.
            anna.PostBack(Wiki + "ListFiles.aspx", html, new Dictionary<string, string>(), DeleteTarget(html, name, "cmdDelete"));
            anna.Get(Wiki + "WikiHandler.ashx?file=" + name);
            Assert.Equal(HttpStatusCode.NotFound, anna.Status);
        }

        [Fact]
        public void PageIndexAndCategoriesListEveryPageAndCategory()
        {
            // otto reads the index and the categories, while the pages are created by separate uli
            // sessions.
            var site = new Site("otto");
            var category = Unique("Topic");
            var names = new[] { Unique("Index "), Unique("Index ") };
            foreach (var name in names) Create(new Site("uli"), name, "[[Category:" + category + "]]");
            var index = site.Get(Wiki + "ListPages.aspx");
            // The index links each page with + for the space in its name.
            Assert.All(names, n => Assert.Contains("Default.aspx?page=" + n.Replace(" ", "+") + "\">", index));
            Assert.DoesNotContain("There are no pages in the wiki yet.", index);
            var categories = site.Get(Wiki + "ListCategories.aspx");
            // Both pages are filed under the same fresh category, so its entry shows a count of 2.
            Assert.Matches("Default.aspx\\?cat=" + category + "\">" + category + "</a>\\s*<span class=\"gray-text\">\\(2\\)</span>", categories);
            Assert.DoesNotContain("No page is filed under a category yet.", categories);
        }
    }
}
