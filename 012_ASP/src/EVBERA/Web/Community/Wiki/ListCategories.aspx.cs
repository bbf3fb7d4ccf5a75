/*
 * Binds the base page's CategoryDictionary to the category repeater just before rendering, and
 * exposes HasCategories, which is true when that collection holds at least one entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace EVBERA.Web.Community.Wiki
{
    public partial class ListCategories : EVBERA.Web.Community.Wiki.Common.WikiBasePage
    {
        protected Repeater rptCategoryList;
        protected PlaceHolder EmptyContent;

        
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void IndexPageInit()
        {

        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Binding after base.OnPreRender means the repeater gets the collection late in the
            // page lifecycle, after load and postback event handlers have run.
            rptCategoryList.DataSource = CategoryDictionary;
            rptCategoryList.DataBind();
        }

        public bool HasCategories
        {
            get
            {
                return (CategoryDictionary.Length > 0);
            }
        }
    }
}
