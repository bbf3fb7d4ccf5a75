/*
 * Loads one version of the named page when visible, with Version 0 giving the latest. It raises
 * PageEmpty when none is found, otherwise WikiPageLoaded and then the version's credits.
 * RenderPageContent turns the loaded body into HTML, or returns an empty string.
 */
using System;
using EVBERA.Web.UserControls.Wiki.Data;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>Shows a version of a page (Version 0: the latest) rendered from its markup.</summary>
    public class ViewPage : BaseUserControl
    {
        private Page _page;

        public string PageName { get; set; }
        public int Version { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Visible) return;
            _page = Data.Page.Get(PageName, Version);
            if (_page == null)
            {
                RaisePageEmpty();
                return;
            }
            RaiseWikiPageLoaded(false, _page.PageName);
            RaisePublishVersionInfo(_page.Version, _page.UserID, _page.Date);
        }

        public string RenderPageContent()
        {
            return _page == null ? string.Empty : WikiMarkup.ToHtml(_page.Body);
        }
    }
}
