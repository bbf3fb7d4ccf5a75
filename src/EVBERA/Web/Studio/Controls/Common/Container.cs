/*
 * Renders a boxed block. The Header and Body setters keep the two controls in the child
 * collection, and Render writes them into fixed wrapper divs, header first, with the body wrapper
 * always present.
 */
using System.Web.UI;

namespace EVBERA.Web.Studio.Controls.Common
{
    /// <summary>
    /// A boxed block: the Header control above the Body control.
    /// </summary>
    public class Container : Control
    {
        private Control _header;
        private Control _body;

        public Control Header
        {
            get { return _header; }
            // Setting a new header removes the old one from Controls first, so each slot holds one
            // child; setting null just removes it.
            set { Replace(_header, value); _header = value; }
        }

        public Control Body
        {
            get { return _body; }
            set { Replace(_body, value); _body = value; }
        }

        private void Replace(Control old, Control value)
        {
            if (old != null) Controls.Remove(old);
            if (value != null) Controls.Add(value);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"container\"");
            // The id attribute is written only when the control has an ID, and it uses the
            // ClientID.
            if (!string.IsNullOrEmpty(ID)) writer.Write(" id=\"{0}\"", ClientID);
            writer.Write(">");
            if (_header != null)
            {
                writer.Write("<div class=\"container-header\">");
                _header.RenderControl(writer);
                writer.Write("</div>");
            }
            writer.Write("<div class=\"container-body\">");
            if (_body != null) _body.RenderControl(writer);
            writer.Write("</div></div>");
        }
    }
}
