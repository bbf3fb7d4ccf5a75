/*
 * End-to-end tests for the forum module create a category and thread through NewForum.aspx, whose
 * reply is JSON, then start topics and replies by posting the NewPost form. They check listings,
 * counts, permissions, search order, following and administration against the resulting HTML and
 * URLs. StartTopic relies on a saved topic landing on Posts.aspx?t=id and reads the id from that
 * query, so ids flow from one call into the next. Control names are found with Site.NameEndingWith
 * because they carry a generated prefix, and Mails reads the message files stored under the
 * EVBERA_TEST_DATA folder to see who was notified.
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
    public class ForumTests
    {
        private const string F = "/Products/Community/Modules/Forum/";

        private static string Unique(string name)
        {
            // No space goes between name and suffix, so the result is one word that a search can
            // match whole.
            return name + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static string NewForum(Site site, string threadName, string categoryId = "-1", string categoryName = "Cat")
        {
            // categoryID -1 makes a new category named categoryName; an existing id puts the
            // thread into that category, and then an empty categoryName is accepted.
            return site.Post(F + "NewForum.aspx", new Dictionary<string, string>
            {
                ["forumAction"] = "save", ["categoryID"] = categoryId, ["categoryName"] = categoryName,
                ["categoryDescription"] = "", ["threadName"] = threadName, ["threadDescription"] = "About " + threadName,
            });
        }

        private static string CreateThread(string name = null)
        {
            // The board is always created by a fresh client for the anna account, so callers need
            // no client of their own.
            var json = NewForum(new Site("anna"), name ?? Unique("Board"));
            // The thread id is cut from the JSON text by regex; a reply without threadID gives an
            // empty string.
            return Regex.Match(json, "\"threadID\":(\\d+)").Groups[1].Value;
        }

        private static string Submit(Site site, string query, string subject, string text)
        {
            var html = site.Get(F + "NewPost.aspx?" + query);
            // Text and the post button are always sent; Reply passes null for the subject, so no
            // subject field is looked up or posted for answers.
            var fields = new Dictionary<string, string> { [Site.NameEndingWith(html, "$text")] = text, [Site.NameEndingWith(html, "$post")] = "Post" };
            if (subject != null) fields[Site.NameEndingWith(html, "$subject")] = subject;
            return site.PostBack(F + "NewPost.aspx?" + query, html, fields);
        }

        /// <summary>Starts a topic; returns its id.</summary>
        private static string StartTopic(Site site, string threadId, string subject, string text = "First post")
        {
            Submit(site, "f=" + threadId, subject, text);
            // A saved topic lands on Posts.aspx?t=id, and the id is the query minus its ?t=
            // prefix, which holds only while t is the sole query value.
            Assert.EndsWith("/Posts.aspx", site.Url.AbsolutePath);
            return site.Url.Query.Substring("?t=".Length);
        }

        private static string Reply(Site site, string topicId, string text)
        {
            return Submit(site, "t=" + topicId, null, text);
        }

        private static string Row(string html, string marker)
        {
            // Matches the table row containing the marker: the (?!</tr>) guard keeps the match
            // from starting in an earlier row, and Singleline lets a row span lines. An absent
            // marker gives an empty string.
            return Regex.Match(html, "<tr[^>]*>(?:(?!</tr>).)*" + Regex.Escape(marker) + ".*?</tr>", RegexOptions.Singleline).Value;
        }

        [Fact]
        public void NewForumCreatesCategoryAndThreadListedOnIndex()
        {
            var anna = new Site("anna");
            Assert.Contains("forum_fmCategoryID", anna.Get(F + "NewForum.aspx"));
            var category = Unique("Cat");
            var board = Unique("Board");
            Assert.Contains("\"success\":true", NewForum(anna, board, "-1", category));
            // The new category's id is read from the option whose text is its name, so the second
            // board joins it with an empty categoryName.
            var categoryId = Regex.Match(anna.Get(F + "NewForum.aspx"), "<option value=\"(\\d+)\">" + category + "<").Groups[1].Value;
            var second = Unique("Board");
            Assert.Contains("\"success\":true", NewForum(anna, second, categoryId, ""));

            var index = anna.Get(F + "Default.aspx");
            Assert.Contains(category, index);
            Assert.Contains("About " + board, index);
            // The first board is listed above the second within the category.
            Assert.True(index.IndexOf(board) < index.IndexOf(second));
            Assert.Matches("href=\"Topics.aspx\\?f=\\d+\">" + second, index);
        }

        [Fact]
        public void NewForumRefusesMissingNamesAndNonAdmins()
        {
            var anna = new Site("anna");
            var board = Unique("Board");
            // A missing category name, a missing forum name and a non-admin account each get an
            // error in the reply, and the board isn't created.
            Assert.Contains("Enter the name of the category.", NewForum(anna, board, "-1", ""));
            Assert.Contains("Enter the name of the forum.", NewForum(anna, "", "-1", Unique("Cat")));
            Assert.Contains("no permission", NewForum(new Site("uli"), board));
            Assert.DoesNotContain(board, anna.Get(F + "Default.aspx"));

            var page = new Site("uli").Get(F + "NewForum.aspx");
            Assert.Contains("no permission", page);
            Assert.DoesNotContain("forum_fmCategoryID", page);
            Assert.Contains("no permission", new Site("otto").Get(F + "ManagementCenter.aspx"));
            // The management link is left out for non-admins.
            Assert.DoesNotContain("ManagementCenter.aspx", new Site("uli").Get(F + "Default.aspx"));
        }

        [Fact]
        public void TopicAndReplyAreShownWithCountsAndRecentUpdate()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            var subject = Unique("Question");
            var topic = StartTopic(uli, thread, subject, "How does it work?");
            var anna = new Site("anna");
            // Angle brackets in the reply come back HTML-encoded, and the reply follows the first
            // post.
            var html = Reply(anna, topic, "Like <this>.");
            Assert.Contains(subject, html);
            Assert.True(html.IndexOf("How does it work?") < html.IndexOf("Like &lt;this&gt;."));

            var row = Row(anna.Get(F + "Topics.aspx?f=" + thread), subject);
            Assert.Contains("href=\"UserTopics.aspx?uid=uli\">Uli User</a>", row);
            // The topic row counts two posts and names the last poster under the recent update.
            Assert.Matches("<td class=\"forum-count\">2</td><td class=\"forum-recent\">.*Anna Admin", row);

            row = Row(anna.Get(F + "Default.aspx"), "Topics.aspx?f=" + thread + "\"");
            // On the index the board row counts one topic and two posts and links the latest
            // topic.
            Assert.Contains("<td class=\"forum-count\">1</td><td class=\"forum-count\">2</td>", row);
            Assert.Contains("Anna Admin", row);
            Assert.Contains("href=\"Posts.aspx?t=" + topic + "\">" + subject, row);
        }

        [Fact]
        public void ReplyPostedInThePagesCharsetKeepsTextOutsideAscii()
        {
            var anna = new Site("anna");
            var topic = StartTopic(anna, CreateThread(), Unique("Umlauts"));
            // The reply is posted in the page's charset; once HTML entities are decoded, the
            // non-ASCII text must come back unchanged.
            Assert.Contains("Grüße über Äpfel 5 €", HttpUtility.HtmlDecode(Reply(anna, topic, "Grüße über Äpfel 5 €")));
        }

        [Fact]
        public void NewPostRefusesEmptyFieldsOutsidersAndUnknownIds()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            // An empty subject and a whitespace-only text are each refused, and the thread still
            // has no topics.
            Assert.Contains("Enter the subject.", Submit(uli, "f=" + thread, "", "text"));
            Assert.Contains("Enter the text.", Submit(uli, "f=" + thread, "Subject", " "));
            Assert.Contains("There are no topics yet.", uli.Get(F + "Topics.aspx?f=" + thread));

            var otto = new Site("otto");
            // An account without access may not post and gets no NewPost link on the topic list.
            Assert.Contains("no permission", otto.Get(F + "NewPost.aspx?f=" + thread));
            Assert.DoesNotContain("NewPost.aspx", otto.Get(F + "Topics.aspx?f=" + thread));
            // An id with no matching topic or thread gives not found on each page.
            Assert.Contains("not found", uli.Get(F + "NewPost.aspx?t=999999"));
            Assert.Contains("not found", uli.Get(F + "Topics.aspx?f=999999"));
            Assert.Contains("not found", uli.Get(F + "Posts.aspx?t=999999"));
        }

        [Fact]
        public void ViewsCountAndOnlyAuthorAndAdminsMayEdit()
        {
            var topic = StartTopic(new Site("uli"), CreateThread(), Unique("Viewed"));
            var anna = new Site("anna");
            // views reads the first forum-count cell of the topic's row on the author's topic
            // list, which these assertions treat as the view count.
            var views = new Func<int>(() => int.Parse(Regex.Match(Row(anna.Get(F + "UserTopics.aspx?uid=uli"), "?t=" + topic + "\""), "forum-count\">(\\d+)<").Groups[1].Value));
            var before = views();
            anna.Get(F + "Posts.aspx?t=" + topic);
            anna.Get(F + "Posts.aspx?t=" + topic);
            // Each of the two Posts.aspx visits adds one view.
            Assert.Equal(before + 2, views());

            // The author and the admin see the edit link; another user sees none and is refused
            // the page.
            Assert.Contains("EditTopic.aspx?t=" + topic, new Site("uli").Get(F + "Posts.aspx?t=" + topic));
            Assert.Contains("EditTopic.aspx?t=" + topic, anna.Get(F + "Posts.aspx?t=" + topic));
            var other = new Site("otto");
            Assert.DoesNotContain("EditTopic.aspx", other.Get(F + "Posts.aspx?t=" + topic));
            Assert.Contains("no permission", other.Get(F + "EditTopic.aspx?t=" + topic));
        }

        [Fact]
        public void EditTopicSavesRefusesEmptyTitleAndDeletes()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            var topic = StartTopic(uli, thread, Unique("Old"));
            var path = F + "EditTopic.aspx?t=" + topic;
            var html = uli.Get(path);
            var title = Site.NameEndingWith(html, "$title");
            var save = Site.NameEndingWith(html, "$save");
            // A whitespace-only title is refused.
            Assert.Contains("Enter the subject.", uli.PostBack(path, html, new Dictionary<string, string> { [title] = " ", [save] = "Save" }));

            var renamed = Unique("New");
            // Title and text are saved in one post; the topic page then marks the post as edited.
            html = uli.PostBack(path, html, new Dictionary<string, string> { [title] = renamed, [Site.NameEndingWith(html, "$text")] = "Changed", [save] = "Save" });
            Assert.EndsWith("/Posts.aspx", uli.Url.AbsolutePath);
            Assert.Contains(renamed, html);
            Assert.Contains("Changed", html);
            Assert.Contains("forum-edited", html);

            html = uli.Get(path);
            uli.PostBack(path, html, new Dictionary<string, string> { [Site.NameEndingWith(html, "$delete")] = "Delete" });
            // Deleting the topic lands on its thread's topic list.
            Assert.Equal("?f=" + thread, uli.Url.Query);
            Assert.Contains("not found", uli.Get(F + "Posts.aspx?t=" + topic));
        }

        [Fact]
        public void UserTopicsAndSearchArePagedNewestFirst()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            var word = Unique("Paged");
            // 21 topics fill one page of 20 and leave one for page 2.
            var topics = Enumerable.Range(1, 21).Select(i => StartTopic(uli, thread, word + " " + i)).ToList();

            var html = uli.Get(F + "UserTopics.aspx?uid=uli");
            // Newest first: the 21st topic comes before the 20th.
            Assert.True(html.IndexOf("?t=" + topics[20] + "\"") < html.IndexOf("?t=" + topics[19] + "\""));
            Assert.Equal(20, Regex.Matches(html, "class=\"forum-topic\"").Count);
            Assert.Contains("href=\"UserTopics.aspx?uid=uli&amp;p=2\"", html);

            // An upper-cased search still finds them; page 2 holds only the oldest topic.
            html = uli.Get(F + "Search.aspx?search=" + word.ToUpperInvariant());
            Assert.Equal(20, Regex.Matches(html, "class=\"forum-topic\"").Count);
            Assert.Contains("?t=" + topics[20] + "\"", html);
            html = uli.Get(F + "Search.aspx?search=" + word + "&p=2");
            Assert.Single(Regex.Matches(html, "class=\"forum-topic\"").Cast<Match>());
            Assert.Contains("?t=" + topics[0] + "\"", html);
        }

        [Fact]
        public void SearchFindsTitlesAndPostsLatestActivityFirst()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            var word = Unique("needle");
            // One topic has the word in its title; the newer one has it upper-cased in its post
            // text, and the newer is listed first.
            var older = StartTopic(uli, thread, "Has " + word + " in title");
            var newer = StartTopic(uli, thread, Unique("Plain"), "text with " + word.ToUpperInvariant());
            var html = uli.Get(F + "Search.aspx?search=" + word);
            Assert.True(html.IndexOf("?t=" + newer + "\"") < html.IndexOf("?t=" + older + "\""));
            Assert.DoesNotContain("Nothing was found.", html);

            // A reply bumps the older topic ahead, so search order follows latest activity.
            Reply(uli, older, "bump");
            html = uli.Get(F + "Search.aspx?search=" + word);
            Assert.True(html.IndexOf("?t=" + older + "\"") < html.IndexOf("?t=" + newer + "\""));

            Assert.Contains("Nothing was found.", uli.Get(F + "Search.aspx?search=" + Unique("absent")));
            // An empty search term also gives nothing found.
            Assert.Contains("Nothing was found.", uli.Get(F + "Search.aspx?search="));
        }

        [Fact]
        public void FollowLinkTogglesAndNewPostMailsFollowerButNotAuthor()
        {
            var thread = CreateThread();
            var uli = new Site("uli");
            var html = uli.Get(F + "Topics.aspx?f=" + thread);
            Assert.Contains(">Follow</a>", html);
            // follow takes an encoded forum/thread/id path; the page redirects back to the plain
            // ?f= query and then offers Unfollow.
            html = uli.Get(F + "Topics.aspx?f=" + thread + "&follow=forum%2fthread%2f" + thread);
            Assert.Equal("?f=" + thread, uli.Url.Query);
            Assert.Contains(">Unfollow</a>", html);

            var anna = new Site("anna");
            var subject = Unique("Mailed");
            var topic = StartTopic(anna, thread, subject);
            // Exactly one mail containing the subject is addressed to the follower uli.
            Assert.Single(Mails(subject), m => m.Contains("uli@localhost"));

            // Both accounts follow the topic before uli replies.
            uli.Get(F + "Posts.aspx?t=" + topic + "&follow=forum%2ftopic%2f" + topic);
            anna.Get(F + "Posts.aspx?t=" + topic + "&follow=forum%2ftopic%2f" + topic);
            Reply(uli, topic, "uli answers");
            var replies = Mails("New post: " + subject);
            // Only one New post mail goes out, and it is addressed to anna, so the reply's author
            // isn't mailed.
            Assert.Single(replies);
            Assert.Contains("anna@localhost", replies[0]);

            // Following the thread a second time turns it off again.
            html = uli.Get(F + "Topics.aspx?f=" + thread + "&follow=forum%2fthread%2f" + thread);
            Assert.Contains(">Follow</a>", html);
            // otto gets no Follow link on this thread.
            Assert.DoesNotContain(">Follow</a>", new Site("otto").Get(F + "Topics.aspx?f=" + thread));
        }

        private static List<string> Mails(string text)
        {
            // With the variable unset the folder is a relative mail folder; a missing folder gives
            // an empty list, so mail checks then fail their assertions instead of throwing.
            var folder = Path.Combine(Environment.GetEnvironmentVariable("EVBERA_TEST_DATA") ?? "", "mail");
            // Every stored mail is read on each call, and any mail containing the text counts.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).Where(m => m.Contains(text)).ToList() : new List<string>();
        }

        [Fact]
        public void ManagementCenterSavesRefusesEmptyTitleAndDeletesThread()
        {
            var name = Unique("Board");
            var thread = CreateThread(name);
            var topic = StartTopic(new Site("uli"), thread, Unique("Inside"));
            var anna = new Site("anna");
            var path = F + "ManagementCenter.aspx";
            var html = anna.Get(path);
            // Each thread's controls in the management center are named after t, the thread id,
            // and the control's role.
            var title = Site.NameEndingWith(html, "$t" + thread + "title");
            var save = Site.NameEndingWith(html, "$t" + thread + "save");
            Assert.Contains("Enter the title.", anna.PostBack(path, html, new Dictionary<string, string> { [title] = "", [save] = "Save" }));

            var renamed = Unique("Renamed");
            // The save reuses the page fetched before the refused post.
            anna.PostBack(path, html, new Dictionary<string, string> { [title] = renamed, [save] = "Save" });
            Assert.Contains(renamed, anna.Get(F + "Topics.aspx?f=" + thread));

            html = anna.Get(path);
            // Deleting the thread takes it off the index and makes its topics not found.
            anna.PostBack(path, html, new Dictionary<string, string> { [Site.NameEndingWith(html, "$t" + thread + "delete")] = "Delete" });
            Assert.DoesNotContain(renamed, anna.Get(F + "Default.aspx"));
            Assert.Contains("not found", anna.Get(F + "Posts.aspx?t=" + topic));
        }
    }
}
