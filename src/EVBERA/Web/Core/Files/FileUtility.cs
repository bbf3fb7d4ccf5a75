/*
 * Classifies file names by extension and reports whether the configured web viewer or editor
 * handles them. Every check lower-cases the extension through GetFileExtension, so comparisons
 * ignore case. The viewed and edited lists are read from the app settings on each access, not
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace EVBERA.Web.Core.Files
{
    /// <summary>
    /// Unknown comes first, so default(FileType) is Unknown.
    /// </summary>
    public enum FileType
    {
        Unknown,
        Document,
        Spreadsheet,
        Presentation,
    }

    /// <summary>
    /// File types by extension, and the extensions the editing service views and edits (settings
    /// FilesExtsWebPreviewed and FilesExtsWebEdited, extensions separated by '|').
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// The one format each known type maps to; Unknown has no entry.
        /// </summary>
        public static readonly Dictionary<FileType, string> InternalExtension = new Dictionary<FileType, string>
        {
            { FileType.Document, ".docx" },
            { FileType.Spreadsheet, ".xlsx" },
            { FileType.Presentation, ".pptx" },
        };

        /// <summary>
        /// Each extension appears in only one of these three arrays, so the order of checks in
        /// GetFileTypeByFileName does not change its result.
        /// </summary>
        private static readonly string[] Spreadsheets = { ".xlsx", ".xls", ".ods", ".csv" };
        private static readonly string[] Presentations = { ".pptx", ".ppt", ".odp" };
        private static readonly string[] Documents = { ".docx", ".doc", ".odt", ".rtf", ".txt", ".html", ".htm", ".pdf" };

        /// <summary>Types the stand-in editor shows as plain text.</summary>
        public static readonly string[] ExtsText = { ".txt", ".csv", ".html", ".htm" };

        /// <summary>
        /// Builds a new list from configuration on every call.
        /// </summary>
        public static List<string> ExtsWebPreviewed { get { return Setting("FilesExtsWebPreviewed"); } }

        public static List<string> ExtsWebEdited { get { return Setting("FilesExtsWebEdited"); } }

        private static List<string> Setting(string key)
        {
            // " .DOCX|.xlsx||" gives [".docx", ".xlsx"]; entries need their dot to match
            // GetFileExtension, and a missing setting gives an empty list, so no extension
            // matches.
            return (ConfigurationManager.AppSettings[key] ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => e.Trim().ToLowerInvariant()).ToList();
        }

        public static string GetFileExtension(string fileName)
        {
            // A null name or a name without an extension gives ""; "Report.PDF" gives ".pdf".
            return (Path.GetExtension(fileName ?? "") ?? "").ToLowerInvariant();
        }

        public static FileType GetFileTypeByFileName(string fileName)
        {
            var ext = GetFileExtension(fileName);
            if (Spreadsheets.Contains(ext)) return FileType.Spreadsheet;
            if (Presentations.Contains(ext)) return FileType.Presentation;
            // An empty or unlisted extension gives Unknown.
            return Documents.Contains(ext) ? FileType.Document : FileType.Unknown;
        }

        public static bool CanWebView(string fileName)
        {
            return ExtsWebPreviewed.Contains(GetFileExtension(fileName));
        }

        public static bool CanWebEdit(string fileName)
        {
            return ExtsWebEdited.Contains(GetFileExtension(fileName));
        }
    }
}
