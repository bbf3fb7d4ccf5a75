/*
 * Drives the Blogs module pages through Site sessions signed in as uli, anna or otto, and checks
 * the returned html, the final Url and, for notifications, the mail files. Submit and AddComment
 * fetch a page and post its form back with chosen fields filled in. CreatePost builds on Submit
 * and reads the new post's id from the ViewBlog address it lands on. Titles, tags and texts are
 * made unique with Unique, so tests sharing one data store can still find their own posts. Delete
 * and cancel are sent as postbacks naming the event-target constants below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class BlogsTests
    {
        private const string Blogs = "/Products/Community/Modules/Blogs/";
        /// <summary>
        /// Postback event target of the delete link on ViewBlog; one test sends it even where the
        /// link is not shown, to check that the post survives.
        /// </summary>
        private const string DeleteTarget = "ctl00$ctl00$PageContent$CommunityPageContent$ctrlViewBlogView$lbDelete";
        /// <summary>
        /// The tests post this same target to both AddBlog and EditBlog.
        /// </summary>
        private const string CancelTarget = "ctl00$ctl00$PageContent$CommunityPageContent$lbCancel";

        /// <summary>
        /// Appends the first 8 characters of a new GUID's hyphen-free form, so "list" becomes a
        /// 12-character tag that no other run produces.
        /// </summary>
        private static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Posts the form of AddBlog.aspx (or of EditBlog.aspx?blogid=ID) as BlogsManager.SubmitData does.</summary>
        private static string Submit(Site site, string path, string title, string text, string tags)
        {
            // The form is fetched first because PostBack is given that page's html together with
            // the fields to change. Control names are found by their endings, since the full names
            // carry container prefixes. The editor text goes under the plain name blog_text.
            var html = site.Get(path);
            return site.PostBack(path, html, new Dictionary<string, string>
            {
                { Site.NameEndingWith(html, "$txtTitle"), title },
                { "blog_text", text },
                { Site.NameEndingWith(html, "$txtTags"), tags },
            });
        }

        private static string CreatePost(Site site, string title, string text = "<p>Text</p>", string tags = "")
        {
            Submit(site, Blogs + "AddBlog.aspx", title, text, tags);
            // Saving redirects to ViewBlog.aspx, and the id comes from the blogid query value of
            // that final address; a missing value would give null.
            Assert.Equal(Blogs + "ViewBlog.aspx", site.Url.AbsolutePath);
            return HttpUtility.ParseQueryString(site.Url.Query)["blogid"];
        }

        private static string AddComment(Site site, string blogId, string text)
        {
            var path = Blogs + "ViewBlog.aspx?blogid=" + blogId;
            var html = site.Get(path);
            // The button's name and caption are sent along with the text, as a browser sends the
            // button that was clicked.
            return site.PostBack(path, html, new Dictionary<string, string>
            {
                { Site.NameEndingWith(html, "$commentText"), text },
                { Site.NameEndingWith(html, "$addComment"), "Add comment" },
            });
        }

        [Fact]
        public void ListShowsPostsNewestFirstWithAuthorTagsStartOfTextAndCommentCount()
        {
            var uli = new Site("uli");
            var tag = Unique("list");
            // The older post has markup and an entity, and the newer one a 400-character text to
            // test how the excerpt is cut.
            var older = CreatePost(uli, Unique("Older"), "<p>First &amp; <b>bold</b> words</p>", tag);
            var newer = CreatePost(uli, Unique("Newer"), "<p>" + new string('x', 400) + "</p>", tag + ", other");
            AddComment(uli, older, "one");

            var html = uli.Get(Blogs + "Default.aspx");
            // The trailing quote stops one id from matching the start of a longer one. IndexOf
            // gives -1 for a missing link, so newerAt > 0 fails the test when the newer link is
            // absent, and the comparison fails when the older one is.
            var newerAt = html.IndexOf("ViewBlog.aspx?blogid=" + newer + "\"");
            Assert.True(newerAt > 0 && newerAt < html.IndexOf("ViewBlog.aspx?blogid=" + older + "\""));
            Assert.Contains("Uli User", html);
            // Tags are stripped from the excerpt, but the encoded ampersand stays encoded.
            Assert.Contains("<div class=\"blog-excerpt\">First &amp; bold words</div>", html);
            // Proves only that at least 300 x's come before the ellipsis, not the exact length of
            // the cut.
            Assert.Contains(new string('x', 300) + "...</div>", html);
            Assert.Contains("href=\"" + Blogs + "Default.aspx?tag=" + tag + "\">" + tag + "</a>", html);
            // This is the one comment added to the older post.
            Assert.Contains("Comments: 1", html);
            // An author who is not an outsider gets the link to write a post.
            Assert.Contains("href=\"" + Blogs + "AddBlog.aspx\"", html);
        }

        [Fact]
        public void TagListsOnlyItsPostsAndTagsAreTrimmedWithoutRepeats()
        {
            var uli = new Site("uli");
            var tag = Unique("tag");
            // The tag string has spaces around the tags, an empty entry and an upper-case repeat
            // of the same tag.
            var tagged = CreatePost(uli, Unique("Tagged"), tags: " " + tag + " ,, " + tag.ToUpper() + ", second ");
            var other = CreatePost(uli, Unique("Other"), tags: "second");

            var html = uli.Get(Blogs + "Default.aspx?tag=" + tag);
            Assert.Contains("blogid=" + tagged + "\"", html);
            Assert.DoesNotContain("blogid=" + other + "\"", html);

            html = uli.Get(Blogs + "EditBlog.aspx?blogid=" + tagged);
            // The saved tags come back as two: the empty entry and the upper-case repeat are gone,
            // and "second" is listed before the unique tag.
            Assert.Equal("second, " + tag, Site.FormValues(html)[Site.NameEndingWith(html, "$txtTags")]);
            // The edit page also hands the known tags to its script as an array.
            Assert.Contains("BlogsManager.tags = [", html);
            Assert.Contains("\"" + tag + "\"", html);

            // A tag nobody used gives the empty-list message.
            html = uli.Get(Blogs + "Default.aspx?tag=" + Unique("none"));
            Assert.Contains("There are no posts yet.", html);
        }

        [Fact]
        public void AddedPostOpensWithTitleAuthorTextTagsAndEditControls()
        {
            var uli = new Site("uli");
            var title = Unique("Added");
            // Submit returns the html the post ends on, which here is the new post's view.
            var html = Submit(uli, Blogs + "AddBlog.aspx", title, "<p>Hello <b>blog</b></p>", "news");
            Assert.Equal(Blogs + "ViewBlog.aspx", uli.Url.AbsolutePath);
            Assert.Contains("<span class=\"header\">" + title + "</span>", html);
            Assert.Contains("Uli User", html);
            // The post text is rendered as stored html, not encoded.
            Assert.Contains("<div class=\"blog-text\"><p>Hello <b>blog</b></p></div>", html);
            Assert.Contains(">news</a>", html);
            Assert.Contains("EditBlog.aspx?blogid=", html);
            // The author sees the edit link, the delete postback target and the follow link.
            Assert.Contains(DeleteTarget, html);
            Assert.Contains("follow-link", html);
        }

        [Fact]
        public void EditFillsTheFormAndSavesTitleTextAndTags()
        {
            var uli = new Site("uli");
            var id = CreatePost(uli, Unique("Before"), "<p>old</p>", "a, b");
            var html = uli.Get(Blogs + "EditBlog.aspx?blogid=" + id);
            var values = Site.FormValues(html);
            // The edit form carries the post id and the author's id in hidden fields, and the
            // stored text unchanged.
            Assert.Equal(id, values[Site.NameEndingWith(html, "$hidBlogID")]);
            Assert.Equal("uli", values[Site.NameEndingWith(html, "$hdnUserID")]);
            Assert.Equal("<p>old</p>", values["blog_text"]);
            Assert.Equal("a, b", values[Site.NameEndingWith(html, "$txtTags")]);

            var title = Unique("After");
            html = Submit(uli, Blogs + "EditBlog.aspx?blogid=" + id, title, "<p>new</p>", "c");
            // Saving an edit returns to that post's view, query included.
            Assert.Equal(Blogs + "ViewBlog.aspx?blogid=" + id, uli.Url.PathAndQuery);
            Assert.Contains(title, html);
            Assert.Contains("<p>new</p>", html);
            Assert.Contains(">c</a>", html);
            // Tags are replaced rather than added to, so the old tag a is gone.
            Assert.DoesNotContain(">a</a>", html);
        }

        [Fact]
        public void EmptyTitleShowsTheErrorAndSavesNothing()
        {
            var uli = new Site("uli");
            var text = Unique("kept");
            // A title of two spaces counts as empty.
            var html = Submit(uli, Blogs + "AddBlog.aspx", "  ", text, "");
            Assert.Equal(Blogs + "AddBlog.aspx", uli.Url.AbsolutePath);
            // The page stays on AddBlog, marks the title with the error class by script, keeps the
            // typed text in the textarea and stores no post.
            Assert.Contains("jq('#postHeader').addClass('requiredFieldError');", html);
            Assert.Contains(">" + text + "</textarea>", html);
            Assert.DoesNotContain(text, uli.Get(Blogs + "Default.aspx"));

            var id = CreatePost(uli, Unique("Titled"));
            // An empty title on edit leaves the stored text unchanged.
            Submit(uli, Blogs + "EditBlog.aspx?blogid=" + id, "", "changed", "");
            Assert.DoesNotContain("changed", uli.Get(Blogs + "ViewBlog.aspx?blogid=" + id));
        }

        [Fact]
        public void CancelReturnsToThePostOrToTheList()
        {
            var uli = new Site("uli");
            var id = CreatePost(uli, Unique("Cancel"));
            var path = Blogs + "EditBlog.aspx?blogid=" + id;
            // No fields are changed; only the cancel target is posted.
            uli.PostBack(path, uli.Get(path), new Dictionary<string, string>(), CancelTarget);
            // Cancelling an edit goes back to the post, and cancelling a new post goes to the
            // list.
            Assert.Equal(Blogs + "ViewBlog.aspx?blogid=" + id, uli.Url.PathAndQuery);

            path = Blogs + "AddBlog.aspx";
            uli.PostBack(path, uli.Get(path), new Dictionary<string, string>(), CancelTarget);
            Assert.Equal(Blogs + "Default.aspx", uli.Url.AbsolutePath);
        }

        [Fact]
        public void OnlyAuthorAndAdminsEditOrDeleteAndOutsidersDoNotWrite()
        {
            var uli = new Site("uli");
            var title = Unique("Guarded");
            var id = CreatePost(uli, title);
            var view = Blogs + "ViewBlog.aspx?blogid=" + id;

            // otto is an outsider: he gets no add link, and a message instead of the add and edit
            // forms.
            var otto = new Site("otto");
            Assert.DoesNotContain("AddBlog.aspx", otto.Get(Blogs + "Default.aspx"));
            Assert.Contains("Outsiders cannot write posts.", otto.Get(Blogs + "AddBlog.aspx"));
            Assert.Contains("Only the author of the post and admins can edit it.", otto.Get(Blogs + "EditBlog.aspx?blogid=" + id));
            var html = otto.Get(view);
            Assert.DoesNotContain("EditBlog.aspx", html);
            Assert.DoesNotContain("lbDelete", html);
            // The delete postback is sent although the page lacks the link; uli's session then
            // checks that the post is still there.
            otto.PostBack(view, html, new Dictionary<string, string>(), DeleteTarget);
            Assert.Contains(title, uli.Get(view));

            var anna = new Site("anna");
            // anna, an admin, edits another author's post and then deletes it; the html from her
            // edit is the view page holding the delete control.
            html = Submit(anna, Blogs + "EditBlog.aspx?blogid=" + id, title + " by admin", "<p>t</p>", "");
            Assert.Contains(title + " by admin", html);
            anna.PostBack(view, html, new Dictionary<string, string>(), DeleteTarget);
            // Deleting leads to the list, where the title no longer appears.
            Assert.Equal(Blogs + "Default.aspx", anna.Url.AbsolutePath);
            Assert.DoesNotContain(title, anna.Get(Blogs + "Default.aspx"));
        }

        [Fact]
        public void UnknownPostShowsTheMessageWithoutPostOrComments()
        {
            // 999999 is taken as an id that no test creates.
            var html = new Site("uli").Get(Blogs + "ViewBlog.aspx?blogid=999999");
            Assert.Contains("class=\"not-found\"", html);
            Assert.DoesNotContain("blog-post", html);
            Assert.DoesNotContain("class=\"comments\"", html);
            Assert.Contains("class=\"not-found\"", new Site("uli").Get(Blogs + "EditBlog.aspx?blogid=999999"));
        }

        [Fact]
        public void CommentsAreAddedOldestFirstEmptyOnesRefusedAndOutsidersGetNoForm()
        {
            var uli = new Site("uli");
            var id = CreatePost(uli, Unique("Commented"));
            AddComment(uli, id, "first comment");
            var html = AddComment(new Site("anna"), id, "second comment");
            // Comments are listed in posting order, oldest first.
            Assert.True(html.IndexOf("first comment") < html.IndexOf("second comment"));
            Assert.Contains("Anna Admin", html);

            // A blank comment is refused, and the count stays at the two already added.
            html = AddComment(uli, id, "   ");
            Assert.Contains("Enter the text of the comment.", html);
            Assert.Contains("Comments (2)", html);

            // otto reads the comments but gets neither the comment form nor the follow link.
            html = new Site("otto").Get(Blogs + "ViewBlog.aspx?blogid=" + id);
            Assert.Contains("second comment", html);
            Assert.DoesNotContain("commentText", html);
            Assert.DoesNotContain("follow-link", html);
        }

        [Fact]
        public void NewCommentNotifiesTheFollowersButNotItsAuthor()
        {
            var uli = new Site("uli");
            var id = CreatePost(uli, Unique("Followed"));
            var view = Blogs + "ViewBlog.aspx?blogid=" + id;
            foreach (var site in new[] { uli, new Site("anna") })
            {
                // Each user follows the post by opening the follow link. The href is html-decoded
                // first because ampersands in the attribute are encoded, and the page then offers
                // Unfollow.
                var link = Regex.Match(site.Get(view), "class=\"follow-link\" href=\"([^\"]*)\"").Groups[1].Value;
                Assert.Contains("Unfollow", site.Get(HttpUtility.HtmlDecode(link)));
            }
            var text = Unique("notice");
            // uli follows the post too, but as the author of the comment he gets no mail.
            AddComment(uli, id, text);

            // Mails are read as files from the mail folder under EVBERA_TEST_DATA, which must be
            // set, or Path.Combine throws. The unique text picks this comment's mail out from
            // those of other tests.
            var mails = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("EVBERA_TEST_DATA"), "mail"))
                .Select(File.ReadAllText).Where(m => m.Contains(text)).ToList();
            Assert.Single(mails);
            // The single mail goes to anna's default address from the user list.
            Assert.Contains("To: anna@localhost", mails[0]);
        }
    }
}
