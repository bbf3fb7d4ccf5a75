using System.Web.UI;

namespace EVBERA.Web.Studio.Controls.Common
{
    /// <summary>
    /// The not-found message; pages switch it on with Visible.
    /// </summary>
    public class NotFoundControl : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"not-found\">");
            writer.WriteEncodedText(Resources.Resource.NotFoundMessage);
            writer.Write("</div>");
        }
    }
}
