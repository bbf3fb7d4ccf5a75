using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Core.Files;

namespace EVBERA.Web.Files.Controls
{
    /// <summary>
    /// The screen of an empty folder: what can be created, uploaded, opened and edited here.
    /// </summary>
    public class EmptyFolder : UserControl
    {
        protected PlaceHolder EmptyScreenFolder;

        protected string ExtsWebPreviewed
        {
            get { return string.Join(", ", FileUtility.ExtsWebPreviewed); }
        }

        protected string ExtsWebEdited
        {
            get { return string.Join(", ", FileUtility.ExtsWebEdited); }
        }
    }
}
