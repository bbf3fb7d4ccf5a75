using System;
using System.Web.UI;

namespace EVBERA.Web.Community
{
    /// <summary>
    /// The Community frame (~/Products/Community/Master/Community.Master): the community
    /// navigation in the side panel, the current module marked.
    /// </summary>
    public class CommunityMaster : MasterPage
    {
        /// <summary>" active" when the current page belongs to the module (Forum, Blogs, Wiki).</summary>
        protected string ActiveClass(string module)
        {
            return Page.AppRelativeVirtualPath.StartsWith("~/Products/Community/Modules/" + module + "/", StringComparison.OrdinalIgnoreCase)
                ? " active" : string.Empty;
        }
    }
}
