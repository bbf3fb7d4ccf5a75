using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using EVBERA.Core;

namespace EVBERA.Web.UserControls.Wiki.Data
{
    /// <summary>
    /// A wiki file: its name, the uploaded file's name and size, who uploaded it when; the content
    /// is stored below the data folder. An upload under an existing name replaces the content and
    /// counts as the file's next version.
    /// </summary>
    public class File
    {
        private const string Columns = "name, upload_name, size, author, created, version, location";

        public string FileName { get; set; }
        public string UploadFileName { get; set; }
        public long FileSize { get; set; }
        public string UserID { get; set; }
        public DateTime Date { get; set; }
        public int Version { get; set; }
        public string FileLocation { get; set; }

        /// <summary>The stored content's full path.</summary>
        public string StoredPath
        {
            get { return Path.Combine(Db.DataFolder, FileLocation); }
        }

        /// <summary>Its uploader and admins may delete a file.</summary>
        public bool CanDelete(UserInfo user)
        {
            return user.IsAdmin || user.ID == UserID;
        }

        private static File Read(IDataRecord r)
        {
            return new File
            {
                FileName = r.GetString(0),
                UploadFileName = r.GetString(1),
                FileSize = Convert.ToInt64(r.GetValue(2)),
                UserID = r.GetString(3),
                Date = DateTime.Parse(r.GetString(4), CultureInfo.InvariantCulture),
                Version = Convert.ToInt32(r.GetValue(5)),
                FileLocation = r.GetString(6),
            };
        }

        public static File Get(string name)
        {
            return Db.Query("SELECT " + Columns + " FROM wiki_files WHERE name = ?", Read, name).FirstOrDefault();
        }

        /// <summary>All files, by name.</summary>
        public static List<File> All()
        {
            return Db.Query("SELECT " + Columns + " FROM wiki_files ORDER BY name", Read);
        }

        /// <summary>Stores the content under the name: a new file, or the next version of the one there.</summary>
        public static File Save(string name, string uploadFileName, Stream content, string userId)
        {
            var old = Get(name);
            var file = new File
            {
                FileName = name,
                UploadFileName = uploadFileName,
                UserID = userId,
                Date = DateTime.Now,
                Version = old == null ? 1 : old.Version + 1,
                FileLocation = Path.Combine("wiki", Guid.NewGuid().ToString("N")),
            };
            Directory.CreateDirectory(Path.GetDirectoryName(file.StoredPath));
            using (var stored = System.IO.File.Create(file.StoredPath))
                content.CopyTo(stored);
            file.FileSize = new FileInfo(file.StoredPath).Length;
            Db.Execute("INSERT OR REPLACE INTO wiki_files (" + Columns + ") VALUES (?, ?, ?, ?, ?, ?, ?)", name, uploadFileName,
                file.FileSize, userId, file.Date.ToString("s", CultureInfo.InvariantCulture), file.Version, file.FileLocation);
            if (old != null) System.IO.File.Delete(old.StoredPath);
            return file;
        }

        public static void Delete(File file)
        {
            Db.Execute("DELETE FROM wiki_files WHERE name = ?", file.FileName);
            System.IO.File.Delete(file.StoredPath);
        }
    }
}
