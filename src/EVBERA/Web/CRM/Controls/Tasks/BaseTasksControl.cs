using System.Web;
using System.Web.UI;

namespace EVBERA.Web.CRM.Controls.Tasks
{
    /// <summary>
    /// Base of the CRM task controls: names of the control's own posted fields.
    /// </summary>
    public class BaseTasksControl : UserControl
    {
        /// <summary>The posted name of this control's field.</summary>
        protected string FieldName(string name)
        {
            return UniqueID + "$" + name;
        }

        /// <summary>This control's posted field, trimmed; empty when absent.</summary>
        protected string Field(string name)
        {
            return (Request.Form[FieldName(name)] ?? "").Trim();
        }

        protected static string Enc(string value)
        {
            return HttpUtility.HtmlEncode(value);
        }
    }
}
