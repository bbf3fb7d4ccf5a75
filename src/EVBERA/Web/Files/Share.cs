/*
 * Lets a file's owner set each other user's access. OnLoad refuses anyone but the owner and stores
 * the posted choices when the save button was used. It then reads the shares back and renders one
 * select per other user, offering no, read or edit access.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Resources;

namespace EVBERA.Web.Files
{
    /// <summary>
    /// Share.aspx?fileid=ID: the file's owner gives the other users no, read or edit access;
    /// posting the page back stores it.
    /// </summary>
    public class Share : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder CommonContainerHolder;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            long id;
            long.TryParse(Request["fileid"], out id);
            var file = FileStore.GetFile(id);
            var user = CoreContext.CurrentUser;
            // A missing file and a file owned by someone else get the same owner-only message.
            if (file == null || file.Owner != user.ID)
            {
                CommonContainerHolder.Controls.Add(new LiteralControl("<div class=\"error-message\">" + HttpUtility.HtmlEncode(FilesUCResource.ErrorShareOwnerOnly) + "</div>"));
                return;
            }
            Title = HttpUtility.HtmlEncode(file.Title);
            // Every user except the owner gets a row.
            var others = CoreContext.Users.Where(u => u.ID != user.ID).ToList();
            var html = new StringBuilder();
            // Saving runs before GetShares below, so the table shows the values just stored.
            if (Request.Form["shareSave"] != null)
            {
                // Each user's select posts its value under share_ plus that user's id, and the
                // empty value stands for no access.
                foreach (var other in others) FileStore.SetShare(file.ID, other.ID, Request.Form["share_" + other.ID]);
                html.AppendFormat("<div class=\"info-message\">{0}</div>", HttpUtility.HtmlEncode(FilesUCResource.ShareSaved));
            }
            var shares = FileStore.GetShares(file.ID);
            html.AppendFormat("<div class=\"page-title\"><h1>{0}</h1></div><table id=\"shareList\" class=\"list\">", HttpUtility.HtmlEncode(file.Title));
            foreach (var other in others)
            {
                string access;
                // A user with no share leaves access null, which matches the empty option, so "no
                // access" is preselected.
                shares.TryGetValue(other.ID, out access);
                html.AppendFormat("<tr><td>{0}</td><td><select name=\"share_{1}\">", HttpUtility.HtmlEncode(other.DisplayName), HttpUtility.HtmlAttributeEncode(other.ID));
                foreach (var option in new[] { new[] { "", FilesUCResource.AccessNone }, new[] { FileStore.AccessRead, FilesUCResource.AccessRead }, new[] { FileStore.AccessEdit, FilesUCResource.AccessEdit } })
                    html.AppendFormat("<option value=\"{0}\"{1}>{2}</option>", option[0], option[0] == (access ?? "") ? " selected=\"selected\"" : "", HttpUtility.HtmlEncode(option[1]));
                html.Append("</select></td></tr>");
            }
            html.AppendFormat("</table><br /><input type=\"submit\" name=\"shareSave\" class=\"button blue\" value=\"{0}\" />", HttpUtility.HtmlAttributeEncode(FilesUCResource.ButtonSave));
            CommonContainerHolder.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
