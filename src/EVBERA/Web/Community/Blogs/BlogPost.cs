using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using EVBERA.Core;
using EVBERA.Web.Studio.UserControls.Common.Comments;

namespace EVBERA.Web.Community.Blogs
{
    /// <summary>
    /// A blog post (text as HTML) with its tags, and the module's SQL.
    /// </summary>
    public class BlogPost
    {
        private const string Columns = "SELECT id, title, text, author, created, updated FROM blogs_posts ";

        public long ID { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Author { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
        public List<string> Tags { get; set; }

        /// <summary>The id of the post's comments and followers.</summary>
        public string ObjectID
        {
            get { return "blogs/post/" + ID; }
        }

        /// <summary>The list of the posts carrying the tag.</summary>
        public static string TagUrl(string tag)
        {
            return VirtualPathUtility.ToAbsolute("~/Products/Community/Modules/Blogs/Default.aspx") + "?tag=" + HttpUtility.UrlEncode(tag);
        }

        /// <summary>The author and admins may edit and delete a post.</summary>
        public bool CanEdit(UserInfo user)
        {
            return user != null && (user.IsAdmin || user.ID == Author);
        }

        public static BlogPost Get(long id)
        {
            return Db.Query(Columns + "WHERE id = ?", Read, id).FirstOrDefault();
        }

        /// <summary>The posts, newest first; with a tag, only those carrying it.</summary>
        public static List<BlogPost> List(string tag)
        {
            return string.IsNullOrEmpty(tag)
                ? Db.Query(Columns + "ORDER BY created DESC, id DESC", Read)
                : Db.Query(Columns + "WHERE id IN (SELECT post_id FROM blogs_tags WHERE name = ?) ORDER BY created DESC, id DESC", Read, tag);
        }

        /// <summary>Every tag in use, in name order.</summary>
        public static List<string> AllTags()
        {
            return Db.Query("SELECT DISTINCT name FROM blogs_tags ORDER BY name", r => r.GetString(0));
        }

        /// <summary>The tags of a comma-separated list: trimmed, without empty ones and repeats.</summary>
        public static List<string> ParseTags(string tags)
        {
            return (tags ?? string.Empty).Split(',').Select(t => t.Trim()).Where(t => t.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Creates the post (ID 0) or updates it, and replaces its tags.</summary>
        public void Save()
        {
            var now = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
            if (ID == 0)
                ID = Db.Insert("INSERT INTO blogs_posts (title, text, author, created, updated) VALUES (?, ?, ?, ?, ?)", Title, Text, Author, now, now);
            else
                Db.Execute("UPDATE blogs_posts SET title = ?, text = ?, updated = ? WHERE id = ?", Title, Text, now, ID);
            Db.Execute("DELETE FROM blogs_tags WHERE post_id = ?", ID);
            foreach (var tag in Tags)
                Db.Execute("INSERT INTO blogs_tags (post_id, name) VALUES (?, ?)", ID, tag);
        }

        /// <summary>Deletes the post with its tags and comments.</summary>
        public void Delete()
        {
            CommentsList.Delete(ObjectID);
            Db.Execute("DELETE FROM blogs_posts WHERE id = ?", ID);
        }

        private static BlogPost Read(IDataRecord r)
        {
            var post = new BlogPost
            {
                ID = r.GetInt64(0), Title = r.GetString(1), Text = r.GetString(2), Author = r.GetString(3),
                Created = DateTime.Parse(r.GetString(4), CultureInfo.InvariantCulture),
                Updated = DateTime.Parse(r.GetString(5), CultureInfo.InvariantCulture),
            };
            post.Tags = Db.Query("SELECT name FROM blogs_tags WHERE post_id = ? ORDER BY name", t => t.GetString(0), post.ID);
            return post;
        }
    }
}
