/*
 * Builds the single-post view page on top of the ViewBlog base class. The CommunityPageContent
 * region gets a header showing the HTML-encoded blog title and a subscribe block, followed by a
 * Container whose Body holds a hidden not-found control, the post view user control and a comments
 * list. The subscribe block is rendered only when CommunitySecurity.IsOutsider() returns false.
 * The page turns off view state and event validation, and it uses the same once-per-AppDomain
 * static dependency list as the edit page.
 */
namespace ASP {
    
    
    /// <summary>
    /// products_community_modules_blogs_viewblog_aspx 的类。
    /// </summary>
    public class products_community_modules_blogs_viewblog_aspx : EVBERA.Web.Community.Blogs.ViewBlog, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has stored the ten-entry dependency list; later constructors
        /// skip rebuilding it.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list, which also includes the ViewBlogView.ascx user
        /// control this page embeds.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// 生成的构造函数。
        /// 请勿直接修改或覆盖此构造函数的内容。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_blogs_viewblog_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Blogs/ViewBlog.aspx";
            if ((ASP.products_community_modules_blogs_viewblog_aspx.__initialized == false)) {
                // Ten entries, one more than the edit page, because the ViewBlogView user control
                // is also tracked.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Masters/ThemeStyles.ascx";
                dependencies[4] = "~/Masters/BodyScripts.ascx";
                dependencies[5] = "~/Products/Community/Modules/Blogs/ViewBlog.aspx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Products/Community/Master/Community.Master";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                dependencies[9] = "~/Products/Community/Modules/Blogs/Views/ViewBlogView.ascx";
                ASP.products_community_modules_blogs_viewblog_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.products_community_modules_blogs_viewblog_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile 属性。
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 属性。
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlSubscribeLinkBlock() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControlSubscribeLinkBlock() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.SubscribeLinkBlock = @__ctrl;
            // The literal starts empty and is filled by base-class code through the
            // SubscribeLinkBlock field.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "SubscribeLinkBlock";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control3() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control3() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblMessage() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private EVBERA.Web.Studio.Controls.Common.NotFoundControl __BuildControllblMessage() {
            EVBERA.Web.Studio.Controls.Common.NotFoundControl @__ctrl;
            @__ctrl = new EVBERA.Web.Studio.Controls.Common.NotFoundControl();
            this.lblMessage = @__ctrl;
            // Starts hidden; it shows only if page code sets Visible to true.
            @__ctrl.Visible = false;
            @__ctrl.ID = "lblMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlctrlViewBlogView() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private products_community_modules_blogs_views_viewblogview_ascx __BuildControlctrlViewBlogView() {
            products_community_modules_blogs_views_viewblogview_ascx @__ctrl;
            @__ctrl = new products_community_modules_blogs_views_viewblogview_ascx();
            this.ctrlViewBlogView = @__ctrl;
            // Tells the user control it belongs to this page before it joins the tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ctrlViewBlogView";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlcommentList() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList __BuildControlcommentList() {
            EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList @__ctrl;
            @__ctrl = new EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList();
            this.commentList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "commentList";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control4() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control4() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            // No render delegate is set here, so the children render in insertion order: not-found
            // message, post view, then the comments list wrapped in a div with a 30px top margin.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            EVBERA.Web.Studio.Controls.Common.NotFoundControl __ctrl1;
            __ctrl1 = this.__BuildControllblMessage();
            @__parser.AddParsedSubObject(__ctrl1);
            products_community_modules_blogs_views_viewblogview_ascx __ctrl2;
            __ctrl2 = this.__BuildControlctrlViewBlogView();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <div style=\"margin-top: 30px;\">\r\n                    "));
            EVBERA.Web.Studio.UserControls.Common.Comments.CommentsList __ctrl3;
            __ctrl3 = this.__BuildControlcommentList();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlmainContainer() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private EVBERA.Web.Studio.Controls.Common.Container __BuildControlmainContainer() {
            EVBERA.Web.Studio.Controls.Common.Container @__ctrl;
            @__ctrl = new EVBERA.Web.Studio.Controls.Common.Container();
            this.mainContainer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "mainContainer";
            System.Web.UI.WebControls.PlaceHolder __tmp1;
            __tmp1 = this.__BuildControl__control3();
            @__ctrl.Header = __tmp1;
            System.Web.UI.WebControls.PlaceHolder __tmp2;
            __tmp2 = this.__BuildControl__control4();
            @__ctrl.Body = __tmp2;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControlSubscribeLinkBlock();
            @__parser.AddParsedSubObject(__ctrl1);
            EVBERA.Web.Studio.Controls.Common.Container __ctrl2;
            __ctrl2 = this.__BuildControlmainContainer();
            @__parser.AddParsedSubObject(__ctrl2);
            // Sets the render delegate on the content container itself; children 0
            // (SubscribeLinkBlock) and 1 (mainContainer) are picked by index in
            // __Render__control2.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control2));
        }
        
        /// <summary>
        /// __Render__control2() 方法。
        /// </summary>
        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    <div class=\"BlogsHeaderBlock header-with-menu\" style=\"margin-bottom: 16px;\">\r\n        <span class=\"main-title-icon blogs\"></span>\r\n        <span class=\"header\">");
            // The blog title is HTML-encoded before it goes into the header span.
            __w.Write(System.Web.HttpUtility.HtmlEncode(this.BlogTitle));
            __w.Write("</span>\r\n        ");
            // Child 0 and its menu span are written only for users who are not outsiders;
            // outsiders get the title alone.
            if ((EVBERA.Web.Community.Product.CommunitySecurity.IsOutsider() == false)) {
                parameterContainer.Controls[0].RenderControl(__w);
                __w.Write("\r\n        <span class=\"menu-small\"></span>\r\n        ");
            }
            __w.Write("\r\n    </div>\r\n    <div class=\"BlogsBodyBlock\">\r\n        ");
            // Child 1, the main container, is always rendered inside BlogsBodyBlock.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    </div>\r\n");
        }
        
        /// <summary>
        /// __BuildControlTree() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.products_community_modules_blogs_viewblog_aspx __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __ctrl.MasterPageFile = "~/Products/Community/Master/Community.Master";
            // View state is off for the whole page and event validation is off too, while the view
            // state MAC setting stays on.
            __ctrl.EnableViewState = false;
            __ctrl.Title = "Untitled Page";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Only the CommunityPageContent region is filled; the master's other regions keep
            // their own default content.
            this.AddContentTemplate("CommunityPageContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.products_community_modules_blogs_viewblog_aspx.__fileDependencies);
            // Request validation is turned off for this page, as on the edit page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// GetTypeHashCode() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same fixed integer on every call for this page class.
            return -1453151708;
        }
        
        /// <summary>
        /// ProcessRequest() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
