using System.Web.UI;

namespace EVBERA.Web.Files.Masters
{
    /// <summary>The script includes of the editor page (~/Products/Files/Masters/EditorScripts.ascx).</summary>
    public class EditorScripts : UserControl
    {
        protected string[] Scripts
        {
            get { return new[] { "~/js/lib/jquery.min.js", "~/js/common.js", "~/Products/Files/js/files.js" }; }
        }
    }
}
