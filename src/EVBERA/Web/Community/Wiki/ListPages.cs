using System;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>The page index (ListPages.aspx): the ListPages control, or the empty screen.</summary>
    public partial class ListPages
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = UserControls.Wiki.Resources.WikiResource.menu_PageIndex;
            phListEmptyScreen.Visible = WikiPage.All().Count == 0;
        }
    }
}
