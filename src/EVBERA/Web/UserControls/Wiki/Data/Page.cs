using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using EVBERA.Core;

namespace EVBERA.Web.UserControls.Wiki.Data
{
    /// <summary>
    /// One saved version of a wiki page. Every version is kept; the categories are those the
    /// latest version declares.
    /// </summary>
    public class Page
    {
        private const string Columns = "name, version, body, author, created";

        public string PageName { get; set; }
        public int Version { get; set; }
        public string Body { get; set; }
        public string UserID { get; set; }
        public DateTime Date { get; set; }

        private static Page Read(IDataRecord r)
        {
            return new Page
            {
                PageName = r.GetString(0),
                Version = Convert.ToInt32(r.GetValue(1)),
                Body = r.GetString(2),
                UserID = r.GetString(3),
                Date = DateTime.Parse(r.GetString(4), CultureInfo.InvariantCulture),
            };
        }

        /// <summary>The given version of the page (0: the latest), or null.</summary>
        public static Page Get(string name, int version = 0)
        {
            return version > 0
                ? Db.Query("SELECT " + Columns + " FROM wiki_pages WHERE name = ? AND version = ?", Read, name, version).FirstOrDefault()
                : Db.Query("SELECT " + Columns + " FROM wiki_pages WHERE name = ? ORDER BY version DESC LIMIT 1", Read, name).FirstOrDefault();
        }

        public static bool Exists(string name)
        {
            return Db.Scalar("SELECT 1 FROM wiki_pages WHERE name = ?", name) != null;
        }

        /// <summary>Who saved the first version.</summary>
        public static string Creator(string name)
        {
            return Db.Scalar("SELECT author FROM wiki_pages WHERE name = ? ORDER BY version LIMIT 1", name) as string;
        }

        /// <summary>All versions of the page, newest first.</summary>
        public static List<Page> History(string name)
        {
            return Db.Query("SELECT " + Columns + " FROM wiki_pages WHERE name = ? ORDER BY version DESC", Read, name);
        }

        /// <summary>The latest version of every page, by name.</summary>
        public static List<Page> All()
        {
            return Db.Query("SELECT " + Columns + " FROM wiki_pages p WHERE version = (SELECT MAX(version) FROM wiki_pages WHERE name = p.name) ORDER BY name", Read);
        }

        /// <summary>The latest version of the pages filed under the category, by name.</summary>
        public static List<Page> InCategory(string category)
        {
            return Db.Query("SELECT " + Columns + " FROM wiki_pages p JOIN wiki_categories c ON c.page = p.name WHERE c.category = ? AND version = (SELECT MAX(version) FROM wiki_pages WHERE name = p.name) ORDER BY name", Read, category);
        }

        /// <summary>Every category with its page count, by name.</summary>
        public static List<KeyValuePair<string, int>> Categories()
        {
            return Db.Query("SELECT category, COUNT(*) FROM wiki_categories GROUP BY category ORDER BY category",
                r => new KeyValuePair<string, int>(r.GetString(0), Convert.ToInt32(r.GetValue(1))));
        }

        /// <summary>Saves the body as the page's next version; the page's categories are cleared.</summary>
        public static Page Save(string name, string body, string userId)
        {
            var page = new Page { PageName = name, Body = body, UserID = userId, Date = DateTime.Now };
            page.Version = Convert.ToInt32(Db.Scalar("SELECT COALESCE(MAX(version), 0) + 1 FROM wiki_pages WHERE name = ?", name));
            Db.Execute("INSERT INTO wiki_pages (" + Columns + ") VALUES (?, ?, ?, ?, ?)",
                name, page.Version, body, userId, page.Date.ToString("s", CultureInfo.InvariantCulture));
            Db.Execute("DELETE FROM wiki_categories WHERE page = ?", name);
            return page;
        }

        public static void SaveCategories(string name, IEnumerable<string> categories)
        {
            foreach (var category in categories)
                Db.Execute("INSERT OR IGNORE INTO wiki_categories (category, page) VALUES (?, ?)", category, name);
        }

        /// <summary>Deletes the page with all its versions and categories.</summary>
        public static void Delete(string name)
        {
            Db.Execute("DELETE FROM wiki_pages WHERE name = ?", name);
            Db.Execute("DELETE FROM wiki_categories WHERE page = ?", name);
        }
    }
}
