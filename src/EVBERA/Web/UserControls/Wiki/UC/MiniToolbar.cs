using System.Web.UI;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>The markup buttons over the editor's text area (wiki.js acts on its selection).</summary>
    public class MiniToolbar : UserControl
    {
    }
}
