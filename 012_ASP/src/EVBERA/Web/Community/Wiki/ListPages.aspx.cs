/*
 * Code-behind for the wiki page list, declaring the empty-list placeholder and empty load and init
 * handlers, with no data logic here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EVBERA.Web.Community.Wiki
{
    public partial class ListPages : EVBERA.Web.Community.Wiki.Common.WikiBasePage
    {
        protected PlaceHolder phListEmptyScreen;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void IndexListInit()
        {

        }
    }
}
