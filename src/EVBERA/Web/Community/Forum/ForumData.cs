/*
 * Holds the forum's plain data classes and the SQL that fills them. Categories hold threads,
 * threads hold topics and topics hold posts. Thread and topic rows carry their counts and their
 * newest post, computed inside one select, so a single row gives everything a list needs. Dates
 * are written as text by Now and are read back as unchanged strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using EVBERA.Core;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// A category as the index shows it; only Categories fills Threads.
    /// </summary>
    public class ForumCategory
    {
        public long ID;
        public string Title, Description;
        public List<ForumThread> Threads = new List<ForumThread>();
    }

    /// <summary>
    /// One board row; ThreadSelect counts TopicCount over the thread's topics and PostCount over
    /// their posts.
    /// </summary>
    public class ForumThread
    {
        public long ID, CategoryID;
        public string Title, Description;
        public int TopicCount, PostCount;
        /// <summary>The newest post of the thread, or null.</summary>
        public ForumRecentPost Recent;
    }

    /// <summary>
    /// A topic row from TopicSelect; ThreadTitle comes from the join to its thread, and Created is
    /// the stored text date.
    /// </summary>
    public class ForumTopic
    {
        public long ID, ThreadID;
        public string Title, Author, Created, ThreadTitle;
        public int Views, PostCount;
        public ForumRecentPost Recent;
    }

    /// <summary>
    /// Edited holds null when the column is empty; UpdateTopic sets it for a topic's first post.
    /// </summary>
    public class ForumPost
    {
        public long ID;
        public string Author, Text, Created, Edited;
    }

    public class ForumRecentPost
    {
        public long TopicID;
        public string TopicTitle, Author, Created;
    }

    /// <summary>
    /// The forum's data: categories, threads (the boards), topics and posts. Counts and the
    /// recent update come from the posts; the newest post is the one with the highest id.
    /// </summary>
    public static class ForumData
    {
        /// <summary>
        /// Topics per page; PagerHtml uses the same value to count the pages.
        /// </summary>
        public const int PageSize = 20;

        /// <summary>
        /// Column 0 to 3 are the thread, 4 and 5 its topic and post counts, 6 and 7 the newest
        /// post's author and date, and 8 and 9 that post's topic id and title. The newest post is
        /// the highest post id across the thread's topics. The LEFT JOINs keep threads without
        /// posts, whose columns 6 to 9 are then null.
        /// </summary>
        private const string ThreadSelect =
            "SELECT th.id, th.category_id, th.title, th.description, " +
            "(SELECT COUNT(*) FROM forum_topics t WHERE t.thread_id = th.id), " +
            "(SELECT COUNT(*) FROM forum_posts p JOIN forum_topics t ON t.id = p.topic_id WHERE t.thread_id = th.id), " +
            "lp.author, lp.created, lt.id, lt.title " +
            "FROM forum_threads th " +
            "LEFT JOIN forum_posts lp ON lp.id = (SELECT MAX(p.id) FROM forum_posts p JOIN forum_topics t ON t.id = p.topic_id WHERE t.thread_id = th.id) " +
            "LEFT JOIN forum_topics lt ON lt.id = lp.topic_id ";

        /// <summary>
        /// Column 0 to 5 are the topic, 6 its post count, 7 and 8 its newest post's author and
        /// date, and 9 the thread title; the inner join leaves out topics whose thread row is
        /// missing.
        /// </summary>
        private const string TopicSelect =
            "SELECT t.id, t.thread_id, t.title, t.author, t.created, t.views, " +
            "(SELECT COUNT(*) FROM forum_posts p WHERE p.topic_id = t.id), lp.author, lp.created, th.title " +
            "FROM forum_topics t JOIN forum_threads th ON th.id = t.thread_id " +
            "LEFT JOIN forum_posts lp ON lp.id = (SELECT MAX(p.id) FROM forum_posts p WHERE p.topic_id = t.id) ";

        public static string Now()
        {
            // Zero-padded fields, most significant first, make these strings sort as text in time
            // order; seconds are not kept.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        private static string Text(IDataRecord r, int i)
        {
            // Turns a database null into null, for the columns the LEFT JOINs may leave empty.
            return r.IsDBNull(i) ? null : r.GetString(i);
        }

        private static ForumThread ReadThread(IDataRecord r)
        {
            // Recent is null when column 8, the newest post's topic id, is null, as it is for a
            // thread without posts.
            return new ForumThread
            {
                ID = r.GetInt64(0), CategoryID = r.GetInt64(1), Title = r.GetString(2), Description = r.GetString(3),
                TopicCount = r.GetInt32(4), PostCount = r.GetInt32(5),
                Recent = r.IsDBNull(8) ? null : new ForumRecentPost { Author = Text(r, 6), Created = Text(r, 7), TopicID = r.GetInt64(8), TopicTitle = Text(r, 9) }
            };
        }

        private static ForumTopic ReadTopic(IDataRecord r)
        {
            // Recent reuses the topic's own id and title, because the newest post lies in this
            // topic; column 7 is null when the topic has no posts.
            return new ForumTopic
            {
                ID = r.GetInt64(0), ThreadID = r.GetInt64(1), Title = r.GetString(2), Author = r.GetString(3), Created = r.GetString(4),
                Views = r.GetInt32(5), PostCount = r.GetInt32(6), ThreadTitle = r.GetString(9),
                Recent = r.IsDBNull(7) ? null : new ForumRecentPost { TopicID = r.GetInt64(0), TopicTitle = r.GetString(2), Author = Text(r, 7), Created = Text(r, 8) }
            };
        }

        /// <summary>The categories in their order, each with its threads in their order.</summary>
        public static List<ForumCategory> Categories()
        {
            // Uses two queries rather than one per category. All threads are read once and grouped
            // here; Where keeps their sort order, and a thread whose category is not in the list
            // appears nowhere.
            var categories = Db.Query("SELECT id, title, description FROM forum_categories ORDER BY sort_order, id",
                r => new ForumCategory { ID = r.GetInt64(0), Title = r.GetString(1), Description = r.GetString(2) });
            var threads = Db.Query(ThreadSelect + "ORDER BY th.sort_order, th.id", ReadThread);
            foreach (var category in categories)
                category.Threads.AddRange(threads.Where(t => t.CategoryID == category.ID));
            return categories;
        }

        public static ForumThread GetThread(long id)
        {
            return Db.Query(ThreadSelect + "WHERE th.id = ?", ReadThread, id).FirstOrDefault();
        }

        public static ForumTopic GetTopic(long id)
        {
            return Db.Query(TopicSelect + "WHERE t.id = ?", ReadTopic, id).FirstOrDefault();
        }

        /// <summary>One page (from 1) of the topics matching the condition; total is the number of all matches.</summary>
        public static List<ForumTopic> Topics(string where, string order, int page, out int total, params object[] args)
        {
            // The count reads forum_topics alone, so the where text must work with just the alias
            // t; the page query adds the thread and newest-post joins. For example, page 3 gives
            // LIMIT 20 OFFSET 40, and page 0 or below counts as page 1.
            total = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM forum_topics t WHERE " + where, args));
            return Db.Query(TopicSelect + "WHERE " + where + " ORDER BY " + order + " LIMIT ? OFFSET ?", ReadTopic,
                args.Concat(new object[] { PageSize, (Math.Max(page, 1) - 1) * PageSize }).ToArray());
        }

        /// <summary>All topics of a thread, latest activity first.</summary>
        public static List<ForumTopic> ThreadTopics(long threadId)
        {
            // Sorting by the newest post's id puts the topic with the latest post first.
            return Db.Query(TopicSelect + "WHERE t.thread_id = ? ORDER BY lp.id DESC", ReadTopic, threadId);
        }

        /// <summary>The topics a user started, newest first.</summary>
        public static List<ForumTopic> UserTopics(string userId, int page, out int total)
        {
            return Topics("t.author = ?", "t.id DESC", page, out total, userId);
        }

        /// <summary>Topics whose title or any post contains the text (case-insensitive), latest activity first.</summary>
        public static List<ForumTopic> Search(string text, int page, out int total)
        {
            // Both sides are lowercased and instr looks for a substring, so "Net" finds "dotnet";
            // the text is passed twice, once for each placeholder.
            var lower = text.ToLowerInvariant();
            return Topics("(instr(lower(t.title), ?) > 0 OR EXISTS (SELECT 1 FROM forum_posts s WHERE s.topic_id = t.id AND instr(lower(s.text), ?) > 0))",
                "lp.id DESC", page, out total, lower, lower);
        }

        public static List<ForumPost> Posts(long topicId)
        {
            return Db.Query("SELECT id, author, text, created, edited FROM forum_posts WHERE topic_id = ? ORDER BY id",
                r => new ForumPost { ID = r.GetInt64(0), Author = r.GetString(1), Text = r.GetString(2), Created = r.GetString(3), Edited = Text(r, 4) }, topicId);
        }

        public static void AddView(long topicId)
        {
            Db.Execute("UPDATE forum_topics SET views = views + 1 WHERE id = ?", topicId);
        }

        /// <summary>Starts a topic with its first post; returns the topic's id.</summary>
        public static long CreateTopic(long threadId, string title, string author, string text)
        {
            var id = Db.Insert("INSERT INTO forum_topics (thread_id, title, author, created) VALUES (?, ?, ?, ?)", threadId, title, author, Now());
            AddPost(id, author, text);
            return id;
        }

        public static long AddPost(long topicId, string author, string text)
        {
            return Db.Insert("INSERT INTO forum_posts (topic_id, author, text, created) VALUES (?, ?, ?, ?)", topicId, author, text, Now());
        }

        /// <summary>Changes the topic's title and its first post's text.</summary>
        public static void UpdateTopic(long topicId, string title, string text)
        {
            Db.Execute("UPDATE forum_topics SET title = ? WHERE id = ?", title, topicId);
            // Only the lowest-id post, the opening one, changes, and only when its text differs,
            // so saving unchanged text keeps the edited date as it was.
            Db.Execute("UPDATE forum_posts SET text = ?, edited = ? WHERE id = (SELECT MIN(id) FROM forum_posts WHERE topic_id = ?) AND text <> ?",
                text, Now(), topicId, text);
        }

        public static void DeleteTopic(long topicId)
        {
            Db.Execute("DELETE FROM forum_topics WHERE id = ?", topicId);
        }

        public static bool CategoryExists(long id)
        {
            return Db.Scalar("SELECT 1 FROM forum_categories WHERE id = ?", id) != null;
        }

        public static long CreateCategory(string title, string description)
        {
            // The new category goes last: its sort_order is the current maximum plus one, or 1
            // when the table is empty.
            return Db.Insert("INSERT INTO forum_categories (title, description, sort_order) VALUES (?, ?, (SELECT COALESCE(MAX(sort_order), 0) + 1 FROM forum_categories))",
                title, description ?? "");
        }

        public static long CreateThread(long categoryId, string title, string description)
        {
            // Threads are numbered the same way within their own category, which is why categoryId
            // is passed twice.
            return Db.Insert("INSERT INTO forum_threads (category_id, title, description, sort_order) VALUES (?, ?, ?, (SELECT COALESCE(MAX(sort_order), 0) + 1 FROM forum_threads WHERE category_id = ?))",
                categoryId, title, description ?? "", categoryId);
        }

        public static void UpdateCategory(long id, string title, string description)
        {
            Db.Execute("UPDATE forum_categories SET title = ?, description = ? WHERE id = ?", title, description ?? "", id);
        }

        public static void UpdateThread(long id, string title, string description)
        {
            Db.Execute("UPDATE forum_threads SET title = ?, description = ? WHERE id = ?", title, description ?? "", id);
        }

        public static void DeleteCategory(long id)
        {
            Db.Execute("DELETE FROM forum_categories WHERE id = ?", id);
        }

        public static void DeleteThread(long id)
        {
            Db.Execute("DELETE FROM forum_threads WHERE id = ?", id);
        }
    }
}
