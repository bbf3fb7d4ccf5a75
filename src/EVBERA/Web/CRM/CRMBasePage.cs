using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// Base of the CRM record pages: the holders their generated classes fill, and the small
    /// helpers that write their lists, cards and forms (plain HTML posted back to the page).
    /// </summary>
    public class CRMBasePage : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder _navigationPanelContent;
        protected PlaceHolder CommonContainerHolder;
        protected PlaceHolder loaderHolder;

        /// <summary>The int value of a query parameter, or 0.</summary>
        protected int QueryId(string name)
        {
            int id;
            return int.TryParse(Request.QueryString[name], out id) ? id : 0;
        }

        /// <summary>A posted field, trimmed; empty when absent.</summary>
        protected string Field(string name)
        {
            return (Request.Form[name] ?? "").Trim();
        }

        protected bool Posted(string button)
        {
            return IsPostBack && Request.Form[button] != null;
        }

        protected static string Enc(object value)
        {
            return HttpUtility.HtmlEncode(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        protected void Write(string html)
        {
            CommonContainerHolder.Controls.Add(new LiteralControl(html));
        }

        /// <summary>The title bar: the title and, when given, the "create" link.</summary>
        protected void SetTitleBar(string title, string createUrl, string createText)
        {
            Title = title;
            var html = "<div class=\"page-title\"><h1>" + Enc(title) + "</h1>";
            if (createUrl != null)
                html += "<a class=\"button blue\" href=\"" + Enc(createUrl) + "\">" + Enc(createText) + "</a>";
            _navigationPanelContent.Controls.Add(new LiteralControl(html + "</div>"));
        }

        protected static string Link(string url, string text)
        {
            return "<a href=\"" + Enc(url) + "\">" + Enc(text) + "</a>";
        }

        /// <summary>A table of the given header cells and rows (cells already HTML).</summary>
        protected static string Table(string[] headers, IEnumerable<string[]> rows, string emptyText)
        {
            var list = rows.ToList();
            if (list.Count == 0) return "<p class=\"gray-text\">" + Enc(emptyText) + "</p>";
            var html = new StringBuilder("<table class=\"list\"><tr>");
            foreach (var header in headers) html.Append("<th>").Append(Enc(header)).Append("</th>");
            html.Append("</tr>");
            foreach (var row in list) html.Append("<tr><td>").Append(string.Join("</td><td>", row)).Append("</td></tr>");
            return html.Append("</table>").ToString();
        }

        /// <summary>A form row: label and input.</summary>
        protected static string Row(string label, string input)
        {
            return "<div class=\"crm-form-row\"><label>" + Enc(label) + "</label> " + input + "</div>";
        }

        protected static string TextBox(string name, string value, string type = "text")
        {
            return "<input type=\"" + type + "\" name=\"" + name + "\" value=\"" + Enc(value) + "\" />";
        }

        /// <summary>A select of the given value/title pairs; an empty first option when emptyText is given.</summary>
        protected static string Select(string name, IEnumerable<KeyValuePair<string, string>> items, string selected, string emptyText = null)
        {
            var html = new StringBuilder("<select name=\"" + name + "\">");
            if (emptyText != null) html.Append("<option value=\"\">").Append(Enc(emptyText)).Append("</option>");
            foreach (var item in items)
                html.AppendFormat("<option value=\"{0}\"{1}>{2}</option>", Enc(item.Key), item.Key == selected ? " selected=\"selected\"" : "", Enc(item.Value));
            return html.Append("</select>").ToString();
        }

        protected static string Submit(string name, string text, string confirm = null)
        {
            return "<input type=\"submit\" class=\"button\" name=\"" + name + "\" value=\"" + Enc(text) + "\"" +
                (confirm == null ? "" : " onclick=\"return confirm('" + HttpUtility.JavaScriptStringEncode(confirm) + "');\"") + " />";
        }

        protected static string Message(string text)
        {
            return "<div class=\"error-message\">" + Enc(text) + "</div>";
        }

        protected static string Header(string text)
        {
            return "<h2 class=\"crm-header\">" + Enc(text) + "</h2>";
        }

        /// <summary>Loads the task list control for a card.</summary>
        protected void AddTaskList(EVBERA.CRM.Core.EntityType entityType, int entityId, int contactId)
        {
            Write(Header(CRMCommonResource.Tasks));
            var tasks = (Controls.Tasks.ListTaskView)LoadControl("~/Products/CRM/Controls/Tasks/ListTaskView.ascx");
            tasks.ID = "taskList";
            tasks.EntityType = entityType;
            tasks.EntityID = entityId;
            tasks.ContactID = contactId;
            tasks.ShowRelativeItem = contactId > 0;
            CommonContainerHolder.Controls.Add(tasks);
        }
    }
}
