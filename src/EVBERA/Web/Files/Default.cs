/*
 * Builds the Files start page for one folder. OnInit places the desktop block and the content
 * list, with the empty-folder screen inside the list. OnLoad fetches the first page of entries
 * through FilesHandler.GetPage, adds the folder details and the UI strings, and registers the
 * result through InlineScript as the argument of FilesManager.init. A folder the user does not
 * own, or one that does not parse, shows the not-found control instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Controls;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Controls.Common;
using Newtonsoft.Json.Linq;

namespace EVBERA.Web.Files
{
    /// <summary>
    /// The Files start page (~/Products/Files/Default.aspx?folder=ID|shared): the Desktop, the
    /// page's bar and the ContentList, whose list files.js fills from the first page of entries
    /// published here.
    /// </summary>
    public class _Default : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder DesktopHolder;
        protected PlaceHolder FolderHolder;
        protected PlaceHolder ContentHolder;
        protected NotFoundControl NotFound;

        protected bool IsShared
        {
            get { return Request["folder"] == FilesHandler.SharedFolder; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            DesktopHolder.Controls.Add(LoadControl("~/Products/Files/Controls/Desktop/Desktop.ascx"));
            var contentList = LoadControl(typeof(ContentList), null);
            ContentHolder.Controls.Add(contentList);
            // The empty-folder screen goes into the content list's EmptyScreenFolder placeholder,
            // so the content list has to be loaded and added first.
            contentList.FindControl("EmptyScreenFolder").Controls.Add(LoadControl("~/Products/Files/Controls/EmptyFolder/EmptyFolder.ascx"));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var user = CoreContext.CurrentUser;
            // Without a folder value, the user's own folder id is used.
            var folder = IsShared ? FilesHandler.SharedFolder : Request["folder"] ?? FileStore.GetMyFolderID(user.ID).ToString();
            var page = FilesHandler.GetPage(folder, 0, user.ID);
            if (page == null)
            {
                FolderHolder.Visible = false;
                NotFound.Visible = true;
                return;
            }
            // long.Parse cannot fail here: GetPage returns a page for a non-shared folder only
            // when the value parsed and the folder belongs to the user.
            var entry = IsShared ? null : FileStore.GetFolder(long.Parse(folder));
            var title = IsShared ? FilesUCResource.SharedWithMe : entry.Title;
            Title = HttpUtility.HtmlEncode(title);
            page["folder"] = folder;
            page["title"] = title;
            // parent is null for the shared view and for a top-level folder (FolderID 0); a folder
            // inside folder 7 gets parent 7.
            page["parent"] = entry == null || entry.FolderID == 0 ? null : (JToken)entry.FolderID;
            page["handler"] = ResolveUrl(FilesHandler.Path);
            page["strings"] = JObject.FromObject(new
            {
                owner = FilesUCResource.TooltipOwner, modified = FilesUCResource.TooltipModified, size = FilesUCResource.TooltipSize,
                version = FilesUCResource.TooltipVersion, emptyTitle = FilesUCResource.ErrorEmptyTitle,
                confirmDelete = FilesUCResource.ConfirmDelete, chooseOwnFile = FilesUCResource.ChooseOwnFile,
            });
            InlineScript.Register("FilesManager.init(" + page.ToString(Newtonsoft.Json.Formatting.None) + ");");
        }
    }
}
