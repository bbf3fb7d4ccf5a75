/*
 * Builds the control tree and HTML for the wiki's Default page, on top of the page class it
 * inherits from. The constructor builds, once per application domain, the list of master,
 * user-control and page files the page depends on. FrameworkInitialize builds the tree: it sets
 * the master page, registers the HeadContent and WikiContents templates, and adds the saved
 * dependencies. Each builder method creates one control, stores it in an inherited field, wires
 * its events to inherited handlers and adds it as a child in a fixed order. The render methods
 * write static markup and render children by index, so child order and those indexes must change
 * together. Category results come from three nested repeaters, and each inner repeater binds to
 * the data item of the item that contains it.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///products_community_modules_wiki_default_aspx 的类
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class products_community_modules_wiki_default_aspx : EVBERA.Web.Community.Wiki._Default, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor call, just after __fileDependencies is filled, so
        /// later instances skip rebuilding the list. Being static, it is shared by every instance
        /// in the application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped list returned by GetWrappedFileDependencies. FrameworkInitialize
        /// passes it to AddWrappedFileDependencies on every request, so it must already be set by
        /// the time that runs.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_community_modules_wiki_default_aspx() {
            string[] dependencies;
            ((global::System.Web.UI.TemplateControl)(this)).AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/Default.aspx";
            if ((global::ASP.products_community_modules_wiki_default_aspx.@__initialized == false)) {
                // The size must equal the highest index plus one: 15 entries, indexes 0 to 14.
                // Adding a file means raising this size as well, or the new assignment throws
                // IndexOutOfRangeException.
                dependencies = new string[15];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Products/Community/Master/Community.Master";
                dependencies[2] = "~/Masters/BodyScripts.ascx";
                dependencies[3] = "~/Products/Community/Modules/Wiki/WikiUC/EditFile.ascx";
                dependencies[4] = "~/Masters/CommonStyles.ascx";
                dependencies[5] = "~/Masters/ThemeStyles.ascx";
                dependencies[6] = "~/Products/Community/Modules/Wiki/WikiUC/EditPage.ascx";
                dependencies[7] = "~/Products/Community/Modules/Wiki/WikiUC/ViewPage.ascx";
                dependencies[8] = "~/Masters/HeadStyles.ascx";
                dependencies[9] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[10] = "~/Products/Community/Modules/Wiki/Default.aspx";
                dependencies[11] = "~/Products/Community/Modules/Wiki/Wiki.Master";
                dependencies[12] = "~/Masters/HeadScripts.ascx";
                dependencies[13] = "~/Products/Community/Modules/Wiki/WikiUC/MiniToolbar.ascx";
                dependencies[14] = "~/Products/Community/Modules/Wiki/WikiUC/ViewFile.ascx";
                // The flag is set only after this field is assigned, so an instance that sees the
                // flag as true also finds the list stored.
                global::ASP.products_community_modules_wiki_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.products_community_modules_wiki_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the context's profile to DefaultProfile. If the configured profile is of another
        /// type, reading this property throws InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application instance to global_asax, which throws InvalidCastException
        /// if the application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #pragma warning disable 1591

        /// <summary>
        /// Builds the HeadContent template. It adds no children and hands rendering to
        /// __Render__control2, so the container's output is exactly what that method writes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control2));
        }

        /// <summary>
        /// Writes a stylesheet link that applies only when printing. ToAbsolute resolves the
        /// leading tilde against the application root: for an application mounted at /portal, the
        /// href becomes
        /// /portal/products/community/modules/wiki/app_themes/default/css/wikicssprint.css.
        /// </summary>
        private void @__Render__control2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
@__w.Write("\r\n    <link href=\"");
    @__w.Write((global::System.Web.VirtualPathUtility.ToAbsolute("~/products/community/modules/wiki/app_themes/default/css/wikicssprint.css")));
    @__w.Write("\"\r\n        rel=\"stylesheet\" type=\"text/css\" media=\"print\" />\r\n");
}

        /// <summary>
        /// Creates the Literal kept in SubscribeLinkBlock. No Text is set here, so it renders
        /// nothing until its Text is set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControlSubscribeLinkBlock() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.@SubscribeLinkBlock = @__ctrl;
            @__ctrl.ID = "SubscribeLinkBlock";
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the header at the top of WikiContents. Controls[0] is SubscribeLinkBlock, the
        /// only child __BuildControlWikiSideHolder adds. It is rendered only when IsOutsider
        /// returns false, while the surrounding markup is written for every visitor.
        /// </summary>
        private void @__RenderWikiSideHolder(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
@__w.Write("\r\n  \r\n    <div class=\"WikiHeaderBlock header-with-menu\" style=\"margin-bottom: 16px;\">\r\n        <span class=\"header\">");
    // The page name is HTML-encoded before it goes into the span, so markup characters in a name
    // appear as text.
    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.WikiPageName));
    @__w.Write("</span>\r\n        ");
if (!EVBERA.Web.Community.Product.CommunitySecurity.IsOutsider())
        {
            parameterContainer.Controls[0].RenderControl(@__w);
}
    @__w.Write("\r\n        <span class=\"menu-small topic\"></span>\r\n    </div>\r\n    ");
}

        /// <summary>
        /// Writes the WikiContents layout around the nine children added by
        /// __BuildControl__control3, addressed by index: 0 WikiSideHolder, 1 pView, 2 ActionPanel,
        /// 3 wikiEditPage, 4 wikiEditFile, 5 pEditButtons, 6 pCredits, 7 phCategoryResult, 8
        /// commentList. Adding, removing or reordering a child there shifts these indexes. An index
        /// past the last child throws ArgumentOutOfRangeException. A child whose Visible is false
        /// writes nothing when RenderControl is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__Render__control3(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
@__w.Write("\r\n    <div id=\"actionWikiPage\">\r\n\r\n\r\n    ");
    parameterContainer.Controls[0].RenderControl(__w);
    @__w.Write("\r\n\r\n\r\n\r\n    ");
    parameterContainer.Controls[1].RenderControl(__w);
    @__w.Write("\r\n\r\n    ");
    parameterContainer.Controls[2].RenderControl(__w);
    @__w.Write("\r\n    <div id=\"edit_container\">\r\n        ");
    parameterContainer.Controls[3].RenderControl(__w);
    @__w.Write("\r\n        ");
    parameterContainer.Controls[4].RenderControl(__w);
    @__w.Write("\r\n    </div>\r\n    <div class = \"big-button-container\">\r\n        ");
    parameterContainer.Controls[5].RenderControl(__w);
    // The _PrevContainer and _PrevValue ids match the PreviewContainer and PreviewView values
    // given to wikiEditPage, so renaming either side breaks the link between them. The container
    // starts hidden through display: none. The Hide link calls HidePreview and returns false so
    // its href is not followed.
    @__w.Write("\r\n    </div>\r\n    <div id=\"_PrevContainer\" style=\"display: none;\">\r\n        <div class=\"headerPanel\">\r\n            ");
    // The preview heading and the Hide caption come from WikiResource and are written as they are,
    // between fixed markup.
    @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiResource.PagePreview);
    @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            <div id=\"_PrevValue\" class=\"wiki\">\r\n            </div>\r\n        </div>\r\n        <div class = \"big-button-container\">\r\n            <a class=\"button blue big\" onclick=\"HidePreview(); return false;\" href=\"javascript:void(0);\">\r\n                ");
    @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiResource.cmdHide);
    @__w.Write("\r\n            </a>\r\n        </div>\r\n    </div>\r\n    ");
    parameterContainer.Controls[6].RenderControl(__w);
    @__w.Write("\r\n    ");
    parameterContainer.Controls[7].RenderControl(__w);
    // The page name is HTML-encoded here because it goes into an attribute value. For example, a
    // name containing a double quote becomes &quot; and cannot end the value="..." attribute
    // early.
    @__w.Write("\r\n    <div id=\"wikiCommentsDiv\">\r\n        <input type=\"hidden\" id=\"hdnPageName\" value=\"");
    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.WikiPageName));
    @__w.Write("\"/>\r\n        ");
    parameterContainer.Controls[8].RenderControl(__w);
    @__w.Write("\r\n    </div>\r\n</div>\r\n");
}

        /// <summary>
        /// WikiSideHolder gets the Literal as its first and only child, which is why
        /// __RenderWikiSideHolder can refer to Controls[0].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder @__BuildControlWikiSideHolder() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.@WikiSideHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "WikiSideHolder";
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControlSubscribeLinkBlock();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // Once a render delegate is set, the PlaceHolder's children are written only where
            // __RenderWikiSideHolder renders them, not in the default order.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderWikiSideHolder));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes PrintPageNameEncoded as it stands, with no encoding applied here, between two
        /// whitespace runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__RenderPrintHeader(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
@__w.Write("\r\n            ");
    @__w.Write(this.PrintPageNameEncoded);
    @__w.Write("\r\n        ");
}

        /// <summary>
        /// ApplyStyleSheetSkin(this) applies the page's stylesheet-theme skin first, so the ID and
        /// CssClass set afterwards win over any values in the skin. The panel's only content comes
        /// from __RenderPrintHeader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlPrintHeader() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.@PrintHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PrintHeader";
            @__ctrl.CssClass = "PrintHeader";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderPrintHeader));
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl(this.Page) attaches the user control to the page so its own
        /// initialization runs. Each of the three events is removed and then added, which leaves
        /// the page handler attached exactly once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.products_community_modules_wiki_wikiuc_viewpage_ascx @__BuildControlwikiViewPage() {
            global::ASP.products_community_modules_wiki_wikiuc_viewpage_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_viewpage_ascx();
            this.@wikiViewPage = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wikiViewPage";
            @__ctrl.PageEmpty -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PageEmptyHamdler(this.@OnPageEmpty);
            @__ctrl.PageEmpty += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PageEmptyHamdler(this.@OnPageEmpty);
            @__ctrl.PublishVersionInfo -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.PublishVersionInfo += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.WikiPageLoaded -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiViewPage_WikiPageLoaded);
            @__ctrl.WikiPageLoaded += new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiViewPage_WikiPageLoaded);
            return @__ctrl;
        }
        
        /// <summary>
        /// The file view is wired to the same three handlers as wikiViewPage, including
        /// wikiViewPage_WikiPageLoaded, so a loaded page and a loaded file are reported through the
        /// same method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.products_community_modules_wiki_wikiuc_viewfile_ascx @__BuildControlwikiViewFile() {
            global::ASP.products_community_modules_wiki_wikiuc_viewfile_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_viewfile_ascx();
            this.@wikiViewFile = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wikiViewFile";
            @__ctrl.PageEmpty -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PageEmptyHamdler(this.@OnPageEmpty);
            @__ctrl.PageEmpty += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PageEmptyHamdler(this.@OnPageEmpty);
            @__ctrl.PublishVersionInfo -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.PublishVersionInfo += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.WikiPageLoaded -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiViewPage_WikiPageLoaded);
            @__ctrl.WikiPageLoaded += new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiViewPage_WikiPageLoaded);
            return @__ctrl;
        }
        
        /// <summary>
        /// The label gets the lblNotExists class and no Text here. Its message comes from whatever
        /// code sets Text later.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControltxtPageEmptyLabel() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.@txtPageEmptyLabel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPageEmptyLabel";
            @__ctrl.CssClass = "lblNotExists";
            return @__ctrl;
        }
        
        /// <summary>
        /// pPageIsNotExists has no render delegate, so it writes its children in the order added: a
        /// whitespace literal, txtPageEmptyLabel, then another whitespace literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpPageIsNotExists() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.@pPageIsNotExists = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pPageIsNotExists";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControltxtPageEmptyLabel();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// pView has no render delegate, so the order of the AddParsedSubObject calls below is its
        /// output order: PrintHeader, wikiViewPage, wikiViewFile, then pPageIsNotExists, with
        /// whitespace literals between them. It is rendered at index 1 of WikiContents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpView() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.@pView = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pView";
            @__ctrl.CssClass = "wikiBody";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlPrintHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.products_community_modules_wiki_wikiuc_viewpage_ascx @__ctrl2 = this.@__BuildControlwikiViewPage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n        "));
            global::ASP.products_community_modules_wiki_wikiuc_viewfile_ascx @__ctrl3 = this.@__BuildControlwikiViewFile();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n        "));
            global::System.Web.UI.WebControls.Panel @__ctrl4 = this.@__BuildControlpPageIsNotExists();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// ActionPanel is an empty Literal that __Render__control3 writes at index 2, between pView
        /// and the edit container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControlActionPanel() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.@ActionPanel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ActionPanel";
            return @__ctrl;
        }
        
        /// <summary>
        /// PreviewContainer and PreviewView must name the two div ids written in
        /// __Render__control3. OnPreviewReadyHandler names the client function scrollPreview. The
        /// editor raises five events, and each handler is removed and then added so it is attached
        /// once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.products_community_modules_wiki_wikiuc_editpage_ascx @__BuildControlwikiEditPage() {
            global::ASP.products_community_modules_wiki_wikiuc_editpage_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_editpage_ascx();
            this.@wikiEditPage = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.PreviewContainer = "_PrevContainer";
            @__ctrl.PreviewView = "_PrevValue";
            @__ctrl.OnPreviewReadyHandler = "scrollPreview";
            @__ctrl.ID = "wikiEditPage";
            @__ctrl.PublishVersionInfo -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.PublishVersionInfo += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.SaveNewCategoriesAdded -= new EVBERA.Web.UserControls.Wiki.UC.EditPage.SaveNewCategoriesAddedHandler(this.@wikiEditPage_SaveNewCategoriesAdded);
            @__ctrl.SaveNewCategoriesAdded += new EVBERA.Web.UserControls.Wiki.UC.EditPage.SaveNewCategoriesAddedHandler(this.@wikiEditPage_SaveNewCategoriesAdded);
            @__ctrl.SetNewFCKMode -= new EVBERA.Web.UserControls.Wiki.UC.EditPage.SetNewFCKModeHandler(this.@wikiEditPage_SetNewFCKMode);
            @__ctrl.SetNewFCKMode += new EVBERA.Web.UserControls.Wiki.UC.EditPage.SetNewFCKModeHandler(this.@wikiEditPage_SetNewFCKMode);
            @__ctrl.GetUserFriendlySizeFormat -= new EVBERA.Web.UserControls.Wiki.UC.EditPage.GetUserFriendlySizeFormatHandler(this.@wikiEditPage_GetUserFriendlySizeFormat);
            @__ctrl.GetUserFriendlySizeFormat += new EVBERA.Web.UserControls.Wiki.UC.EditPage.GetUserFriendlySizeFormatHandler(this.@wikiEditPage_GetUserFriendlySizeFormat);
            @__ctrl.WikiPageLoaded -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiEditPage_WikiPageLoaded);
            @__ctrl.WikiPageLoaded += new EVBERA.Web.UserControls.Wiki.BaseUserControl.WikiPageLoadedHandler(this.@wikiEditPage_WikiPageLoaded);
            return @__ctrl;
        }
        
        /// <summary>
        /// The file editor only reports version info, to the same On_PublishVersionInfo handler
        /// that the views and the page editor use.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.products_community_modules_wiki_wikiuc_editfile_ascx @__BuildControlwikiEditFile() {
            global::ASP.products_community_modules_wiki_wikiuc_editfile_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_editfile_ascx();
            this.@wikiEditFile = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wikiEditFile";
            @__ctrl.PublishVersionInfo -= new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            @__ctrl.PublishVersionInfo += new EVBERA.Web.UserControls.Wiki.BaseUserControl.PublishVersionInfoHandler(this.@On_PublishVersionInfo);
            return @__ctrl;
        }
        
        /// <summary>
        /// OnClientClick runs WikiEditBtns in the browser before the postback, then cmdSave_Click
        /// runs on the server once the postback arrives.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlcmdSave() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.@cmdSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdSave";
            @__ctrl.CssClass = "button blue big";
            @__ctrl.OnClientClick = "javascript:WikiEditBtns();";
            @__ctrl.Click -= new System.EventHandler(this.@cmdSave_Click);
            @__ctrl.Click += new System.EventHandler(this.@cmdSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// The preview link gets only its ID and button classes here. No NavigateUrl or click
        /// handler is set in this builder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlhlPreview() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.@hlPreview = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "hlPreview";
            @__ctrl.CssClass = "button blue big";
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel runs the same client script as Save before posting back, and its extra class
        /// cancelFckEditorChangesButtonMarker is set alongside the button classes. Its server click
        /// goes to cmdCancel_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlcmdCancel() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.@cmdCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdCancel";
            @__ctrl.CssClass = "button gray big cancelFckEditorChangesButtonMarker";
            @__ctrl.OnClientClick = "javascript:WikiEditBtns();";
            @__ctrl.Click -= new System.EventHandler(this.@cmdCancel_Click);
            @__ctrl.Click += new System.EventHandler(this.@cmdCancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Holds Save, Preview and Cancel in that order, with a splitter span between each pair. It
        /// is written at index 5, inside the big-button-container div.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpEditButtons() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.@pEditButtons = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pEditButtons";
            @__ctrl.CssClass = "editCommandPanel";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl1 = this.@__BuildControlcmdSave();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <span class=\"splitter-buttons\"></span>\r\n            "));
            global::System.Web.UI.WebControls.HyperLink @__ctrl2 = this.@__BuildControlhlPreview();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <span class=\"splitter-buttons\"></span>\r\n            "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl3 = this.@__BuildControlcmdCancel();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// litAuthorInfo starts empty and sits inside the wikiVersionInfo span of pCredits.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitAuthorInfo() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.@litAuthorInfo = @__ctrl;
            @__ctrl.ID = "litAuthorInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts hidden, with two non-breaking spaces as text. It writes nothing until its Visible
        /// is set to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitVersionSeparator() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.@litVersionSeparator = @__ctrl;
            @__ctrl.ID = "litVersionSeparator";
            @__ctrl.Visible = false;
            @__ctrl.Text = "&nbsp; &nbsp;";
            return @__ctrl;
        }
        
        /// <summary>
        /// The delete link starts with empty Text and the classes linkMedium and display-none. A
        /// click posts back to cmdDelete_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlcmdDelete() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.@cmdDelete = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdDelete";
            @__ctrl.CssClass = "linkMedium display-none";
            @__ctrl.Text = "";
            @__ctrl.Click -= new System.EventHandler(this.@cmdDelete_Click);
            @__ctrl.Click += new System.EventHandler(this.@cmdDelete_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Like litVersionSeparator, it starts hidden and sits between cmdDelete and hlVersionPage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitVersionSeparatorDel() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.@litVersionSeparatorDel = @__ctrl;
            @__ctrl.ID = "litVersionSeparatorDel";
            @__ctrl.Visible = false;
            @__ctrl.Text = "&nbsp; &nbsp;";
            return @__ctrl;
        }
        
        /// <summary>
        /// The version link starts hidden, and no URL or text is set in this builder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlhlVersionPage() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.@hlVersionPage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "hlVersionPage";
            @__ctrl.CssClass = "linkMedium";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// The Style attribute is copied in verbatim, line break included. The children are written
        /// in order: the author-info span, then the actionsBar span holding separator, delete link,
        /// separator and version link, then a clearing div.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpCredits() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.@pCredits = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pCredits";
            @__ctrl.CssClass = "wikiCredits";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin: 6px 0px 36px 0px;\r\n        clear: both;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <span class=\"wikiVersionInfo gray-text\" style=\"padding-left: 5px;\">\r\n            "));
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitAuthorInfo();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </span>\r\n        <span class=\"actionsBar\">\r\n            "));
            global::System.Web.UI.WebControls.Literal @__ctrl2 = this.@__BuildControllitVersionSeparator();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl3 = this.@__BuildControlcmdDelete();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.Literal @__ctrl4 = this.@__BuildControllitVersionSeparatorDel();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.HyperLink @__ctrl5 = this.@__BuildControlhlVersionPage();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </span>\r\n        <div style=\"clear: both;\">\r\n            &nbsp;</div>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Header of the outer category repeater. It opens a table and its only row, which the
        /// footer in __BuildControl__control14 closes, so every outer item becomes one cell of that
        /// single row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table class=\"catDict\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\">\r\n                    <tr>\r\n            "));
        }
        
        /// <summary>
        /// DataBoundLiteralControl(2, 1) holds two static strings and one bound string, written as
        /// static 0, bound 0, static 1. That puts HeadName inside the letter div and leaves the
        /// block div open until the closing literal added in __BuildControl__control7.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control8() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                            <div class=\"block\">\r\n                                <div class=\"letter\">\r\n                                    ");
            @__ctrl.SetStaticString(1, "\r\n                                </div>\r\n                                ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control8);
            return @__ctrl;
        }

        /// <summary>
        /// BindingContainer is the rptPageList item being bound. Its DataItem is cast with as, so
        /// an item that is not a PageDictionary gives null and reading HeadName throws
        /// NullReferenceException.
        /// </summary>
        public void @__DataBind__control8(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::System.Web.UI.WebControls.RepeaterItem Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(((Container.DataItem as EVBERA.Web.Community.Wiki.PageDictionary).HeadName), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        <div class=\"catList\">\r\n                                    "));
        }
        
        /// <summary>
        /// With four static and three bound strings, the output is static 0, bound 0, static 1,
        /// bound 1, static 2, bound 2, static 3. That places the view link in href and the page
        /// name in both title and the link text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control12() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                        <div class=\"category\">\r\n                                            <a class = \"linkHeaderMedium\" href=\"");
            @__ctrl.SetStaticString(1, "\"\r\n                                                title=\"");
            @__ctrl.SetStaticString(2, "\">\r\n                                                ");
            @__ctrl.SetStaticString(3, "</a>\r\n                                        </div>\r\n                                    ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control12);
            return @__ctrl;
        }

        /// <summary>
        /// Bound string 0 comes from GetPageViewLink. Strings 1 and 2 are the HTML-encoded
        /// PageName, which keeps quotes from ending the title attribute. Each use repeats the as
        /// cast, so a non-Page item throws NullReferenceException.
        /// </summary>
        public void @__DataBind__control12(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::System.Web.UI.WebControls.RepeaterItem Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetPageViewLink(Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.Page), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.Page).PageName.HtmlEncode(), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.Page).PageName.HtmlEncode(), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Item template of rptPages: each page yields one DataBoundLiteralControl and nothing
        /// else.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.@__BuildControl__control12();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        </div>\r\n                                    "));
        }
        
        /// <summary>
        /// Runs when rptPages is data-bound. It takes the Pages list from the enclosing
        /// PageDictionary item, so the inner list is set just before the repeater reads it.
        /// </summary>
        public void @__DataBinding__control9(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.Repeater @__ctrl = ((global::System.Web.UI.WebControls.Repeater)(sender));
            global::System.Web.UI.WebControls.RepeaterItem Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.DataSource = (Container.DataItem as EVBERA.Web.Community.Wiki.PageDictionary).Pages;
        }
        
        /// <summary>
        /// Header and footer wrap all page links of one heading in a single catList div. The
        /// ItemTemplate adds one link block per page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater @__BuildControl__control9() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            @__ctrl.TemplateControl = this;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));
            @__ctrl.ID = "rptPages";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control9);
            return @__ctrl;
        }

        /// <summary>
        /// Item template of rptPageList. It writes the opened block div with its letter, then the
        /// page repeater, then the literal that closes the block div, so the three children must
        /// stay in this order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.@__BuildControl__control8();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Repeater @__ctrl2 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            </div>\r\n                        "));
        }
        
        /// <summary>
        /// Uses the outer item's DataItem itself as the source. Each rptCategoryPageList item must
        /// therefore be an enumerable whose elements are PageDictionary objects, since the nested
        /// templates cast them.
        /// </summary>
        public void @__DataBinding__control6(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.Repeater @__ctrl = ((global::System.Web.UI.WebControls.Repeater)(sender));
            global::System.Web.UI.WebControls.RepeaterItem Container = ((global::System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.DataSource = Container.DataItem;
        }
        
        /// <summary>
        /// Middle repeater. It has no header or footer, so each item writes only a letter block and
        /// its page list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater @__BuildControl__control6() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            @__ctrl.TemplateControl = this;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.ID = "rptPageList";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control6);
            return @__ctrl;
        }
        
        /// <summary>
        /// Each outer item writes one catLetter table cell that holds a whole rptPageList.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <td class=\"catLetter\">\r\n                    "));
            global::System.Web.UI.WebControls.Repeater @__ctrl1 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </tr> </table>\r\n            "));
        }
        
        /// <summary>
        /// Outer repeater kept in rptCategoryPageList. Unlike the inner repeaters, no DataSource or
        /// DataBinding handler is set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater @__BuildControlrptCategoryPageList() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.@rptCategoryPageList = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14));
            @__ctrl.ID = "rptCategoryPageList";
            return @__ctrl;
        }
        
        /// <summary>
        /// The placeholder only wraps the outer repeater. It is written at index 7 of WikiContents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder @__BuildControlphCategoryResult() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.@phCategoryResult = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "phCategoryResult";
            global::System.Web.UI.WebControls.Repeater @__ctrl1 = this.@__BuildControlrptCategoryPageList();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// The comments list gets an inline width style and starts with Visible false, so it writes
        /// nothing at index 8 until it is made visible.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList @__BuildControlcommentList() {
            EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList @__ctrl;
            @__ctrl = new EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList();
            this.@commentList = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "commentList";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds WikiContents. The order of these nine AddParsedSubObject calls fixes the child
        /// indexes that __Render__control3 relies on. The render delegate is set last, replacing
        /// the default rendering of these children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.@__BuildControlWikiSideHolder();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.@__BuildControlpView();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.WebControls.Literal @__ctrl3 = this.@__BuildControlActionPanel();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::ASP.products_community_modules_wiki_wikiuc_editpage_ascx @__ctrl4 = this.@__BuildControlwikiEditPage();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::ASP.products_community_modules_wiki_wikiuc_editfile_ascx @__ctrl5 = this.@__BuildControlwikiEditFile();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.WebControls.Panel @__ctrl6 = this.@__BuildControlpEditButtons();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.WebControls.Panel @__ctrl7 = this.@__BuildControlpCredits();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl8 = this.@__BuildControlphCategoryResult();
            @__parser.AddParsedSubObject(@__ctrl8);
            EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList @__ctrl9 = this.@__BuildControlcommentList();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control3));
        }
        
        #pragma warning restore 1591

        /// <summary>
        /// MasterPageFile is set before any content template is added. The names passed to
        /// AddContentTemplate are matched to placeholders of the master page. InitializeCulture
        /// runs here, before either template builder is invoked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_default_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Wiki/Wiki.Master";
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Registering a template does not build its controls. The builder methods run only
            // when the master page instantiates the template into its placeholder.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2)));
            this.AddContentTemplate("WikiContents", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Order matters here: base initialization first, then the control tree, then the file
        /// dependencies saved by the constructor, which are present because a constructor has run
        /// before this method is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.products_community_modules_wiki_default_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed value for this page type instead of computing one at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1575528122;
        }
        
        /// <summary>
        /// Passes the request straight to the base page, which runs the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
