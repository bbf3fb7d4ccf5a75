using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using EVBERA.Core;
using EVBERA.Web.Files.Resources;

namespace EVBERA.Web.Files.Classes
{
    /// <summary>A folder or a file as the lists show it.</summary>
    public class Entry
    {
        public bool IsFolder { get; set; }
        public long ID { get; set; }
        public string Title { get; set; }
        public long FolderID { get; set; }
        public string Owner { get; set; }
        public long Size { get; set; }
        public int Version { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>Changes with each version: the editing service's document key.</summary>
        public string Key { get { return ID + "_" + Version; } }
    }

    /// <summary>
    /// Folders, files and shares of the Files module (tables files_*); a file's versions are stored
    /// below the data folder as files/ID/VERSION.
    /// </summary>
    public static class FileStore
    {
        public const int PageSize = 30;
        public const string AccessRead = "read";
        public const string AccessEdit = "edit";

        private const string FolderColumns = "SELECT 1, id, title, parent_id, owner, 0, 0, created FROM files_folder ";
        private const string FileColumns = "SELECT 0, id, title, folder_id, owner, size, version, modified FROM files_file ";

        private static Entry Map(IDataRecord r)
        {
            return new Entry
            {
                IsFolder = Convert.ToInt32(r[0]) == 1, ID = Convert.ToInt64(r[1]), Title = Convert.ToString(r[2]),
                FolderID = r.IsDBNull(3) ? 0 : Convert.ToInt64(r[3]), Owner = Convert.ToString(r[4]),
                Size = Convert.ToInt64(r[5]), Version = Convert.ToInt32(r[6]),
                Modified = DateTime.Parse(Convert.ToString(r[7])),
            };
        }

        private static string Now { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); } }

        /// <summary>The user's "My documents" folder, made on first use.</summary>
        public static long GetMyFolderID(string userId)
        {
            Db.Execute("INSERT OR IGNORE INTO files_folder (title, parent_id, owner, created) VALUES (?, NULL, ?, ?)",
                FilesUCResource.MyDocuments, userId, Now);
            return Convert.ToInt64(Db.Scalar("SELECT id FROM files_folder WHERE parent_id IS NULL AND owner = ?", userId));
        }

        public static Entry GetFolder(long id)
        {
            return Db.Query(FolderColumns + "WHERE id = ?", Map, id).FirstOrDefault();
        }

        public static Entry GetFile(long id)
        {
            return Db.Query(FileColumns + "WHERE id = ?", Map, id).FirstOrDefault();
        }

        /// <summary>The folder's subfolders, then its files, by title: count entries from the given one.</summary>
        public static List<Entry> GetEntries(long folderId, int from, int count, out int total)
        {
            total = Convert.ToInt32(Db.Scalar("SELECT (SELECT COUNT(*) FROM files_folder WHERE parent_id = ?) + (SELECT COUNT(*) FROM files_file WHERE folder_id = ?)", folderId, folderId));
            return Db.Query(FolderColumns + "WHERE parent_id = ? UNION ALL " + FileColumns + "WHERE folder_id = ? ORDER BY 1 DESC, 3 COLLATE NOCASE, 2 LIMIT ? OFFSET ?",
                Map, folderId, folderId, count, from);
        }

        /// <summary>The files others shared with the user, by title.</summary>
        public static List<Entry> GetSharedFiles(string userId, int from, int count, out int total)
        {
            total = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM files_share WHERE user_id = ?", userId));
            return Db.Query(FileColumns + "WHERE id IN (SELECT file_id FROM files_share WHERE user_id = ?) ORDER BY title COLLATE NOCASE, id LIMIT ? OFFSET ?",
                Map, userId, count, from);
        }

        /// <summary>The user's own files and those shared with the user.</summary>
        public static List<Entry> GetUserFiles(string userId)
        {
            return Db.Query(FileColumns + "WHERE owner = ? OR id IN (SELECT file_id FROM files_share WHERE user_id = ?) ORDER BY title COLLATE NOCASE, id",
                Map, userId, userId);
        }

        /// <summary>The user's folders, each titled with its path from "My documents".</summary>
        public static List<Entry> GetUserFolders(string userId)
        {
            GetMyFolderID(userId);
            var folders = Db.Query(FolderColumns + "WHERE owner = ? ORDER BY id", Map, userId);
            var byId = folders.ToDictionary(f => f.ID);
            var titles = folders.ToDictionary(f => f.ID, f => f.Title);
            foreach (var folder in folders)
            {
                var path = folder.Title;
                for (var parent = folder.FolderID; byId.ContainsKey(parent); parent = byId[parent].FolderID)
                    path = titles[parent] + "/" + path;
                folder.Title = path;
            }
            return folders.OrderBy(f => f.Title, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>edit for the owner, else the shared access (read or edit), else null.</summary>
        public static string GetAccess(Entry file, string userId)
        {
            if (file == null || userId == null) return null;
            if (file.Owner == userId) return AccessEdit;
            return (string)Db.Scalar("SELECT access FROM files_share WHERE file_id = ? AND user_id = ?", file.ID, userId);
        }

        public static long CreateFolder(long parentId, string title, string owner)
        {
            return Db.Insert("INSERT INTO files_folder (title, parent_id, owner, created) VALUES (?, ?, ?, ?)", title, parentId, owner, Now);
        }

        /// <summary>Stores a file in the folder; a file of that title already there gets it as its next version.</summary>
        public static Entry SaveFile(long folderId, string title, string owner, byte[] content)
        {
            var id = Db.Scalar("SELECT id FROM files_file WHERE folder_id = ? AND title = ?", folderId, title);
            if (id == null)
            {
                id = Db.Insert("INSERT INTO files_file (title, folder_id, owner, size, version, modified) VALUES (?, ?, ?, 0, 0, ?)", title, folderId, owner, Now);
            }
            return SaveVersion(GetFile(Convert.ToInt64(id)), content);
        }

        public static Entry SaveVersion(Entry file, byte[] content)
        {
            var version = file.Version + 1;
            var path = ContentPath(file.ID, version);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
            Db.Execute("UPDATE files_file SET size = ?, version = ?, modified = ? WHERE id = ?", content.Length, version, Now, file.ID);
            return GetFile(file.ID);
        }

        public static string ContentPath(long fileId, int version)
        {
            return Path.Combine(Db.DataFolder, "files", fileId.ToString(), version.ToString());
        }

        public static void DeleteFile(long id)
        {
            Db.Execute("DELETE FROM files_file WHERE id = ?", id);
            var folder = Path.GetDirectoryName(ContentPath(id, 0));
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>Deletes the folder with all its subfolders and files.</summary>
        public static void DeleteFolder(long id)
        {
            var files = Db.Query("WITH RECURSIVE sub(id) AS (SELECT ? UNION ALL SELECT f.id FROM files_folder f JOIN sub ON f.parent_id = sub.id) " +
                "SELECT id FROM files_file WHERE folder_id IN sub", r => r.GetInt64(0), id);
            foreach (var file in files) DeleteFile(file);
            Db.Execute("DELETE FROM files_folder WHERE id = ?", id);
        }

        /// <summary>The access each user was given to the file, by user id.</summary>
        public static Dictionary<string, string> GetShares(long fileId)
        {
            return Db.Query("SELECT user_id, access FROM files_share WHERE file_id = ?", r => new[] { r.GetString(0), r.GetString(1) }, fileId)
                .ToDictionary(s => s[0], s => s[1]);
        }

        /// <summary>Gives the user read or edit access to the file; any other access takes it away.</summary>
        public static void SetShare(long fileId, string userId, string access)
        {
            if (access == AccessRead || access == AccessEdit)
                Db.Execute("INSERT OR REPLACE INTO files_share (file_id, user_id, access) VALUES (?, ?, ?)", fileId, userId, access);
            else
                Db.Execute("DELETE FROM files_share WHERE file_id = ? AND user_id = ?", fileId, userId);
        }
    }
}
