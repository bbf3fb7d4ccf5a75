/*
 * Shows each wiki category with its page count, and shows the empty screen when HasCategories is
 * false.
 */
using System;
using System.Collections.Generic;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>Every category with its page count (ListCategories.aspx), or the empty screen.</summary>
    public partial class ListCategories
    {
        private KeyValuePair<string, int>[] _categories;

        protected KeyValuePair<string, int>[] CategoryDictionary
        {
            // The array is cached on first read, so WikiPage.Categories() runs once per page
            // instance however often the markup reads it; an empty result is cached too.
            get { return _categories ?? (_categories = WikiPage.Categories().ToArray()); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = UserControls.Wiki.Resources.WikiResource.menu_Categories;
            EmptyContent.Visible = !HasCategories;
        }
    }
}
