/*
 * Binds the latest version of every wiki page to a repeater on each load, post-backs included, and
 * gives the markup each page's URL through GetPageLink.
 */
using System;
using System.Web.UI.WebControls;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>Every wiki page by name, each linking to it.</summary>
    public class ListPages : BaseUserControl
    {
        protected Repeater rptListPages;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            rptListPages.DataSource = Data.Page.All();
            rptListPages.DataBind();
        }

        public string GetPageLink(string pageName)
        {
            return WikiMarkup.PageUrl(pageName);
        }
    }
}
