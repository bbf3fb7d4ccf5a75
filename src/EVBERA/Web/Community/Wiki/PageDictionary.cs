using System.Collections.Generic;
using EVBERA.Web.UserControls.Wiki.Data;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>The pages whose names begin with one letter (HeadName).</summary>
    public class PageDictionary
    {
        public string HeadName { get; set; }
        public List<Page> Pages { get; set; }
    }
}
