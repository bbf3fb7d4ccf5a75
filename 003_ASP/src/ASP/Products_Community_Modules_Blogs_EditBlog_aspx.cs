/*
 * Builds the blog editing page on top of the EditBlog base class and renders its form. The tree is
 * made of blog ID and user ID hidden fields, a title box, a tags box, a cancel link and a preview
 * holder, placed in the Body of a Container. The page fills three named content regions of the
 * Community master page. Custom render methods write most of the markup as text and pick out child
 * controls by their position in each parent's Controls list, so the order of the
 * AddParsedSubObject calls fixes which control appears where. The dependency list is built once
 * per AppDomain in a static field; every instance then registers it in FrameworkInitialize.
 */
namespace ASP {
    
    
    /// <summary>
    /// products_community_modules_blogs_editblog_aspx 的类。
    /// </summary>
    public class products_community_modules_blogs_editblog_aspx : EVBERA.Web.Community.Blogs.EditBlog, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true after the first constructor call has built the dependency list, so later
        /// instances skip that work.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped list of the nine page, master and user control files this page is built from,
        /// shared by all instances of the page.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// 生成的构造函数。
        /// 请勿直接修改或覆盖此构造函数的内容。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_blogs_editblog_aspx() {
            string[] dependencies;
            // The app-relative path is set on every instance, before the static check below.
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Blogs/EditBlog.aspx";
            if ((ASP.products_community_modules_blogs_editblog_aspx.__initialized == false)) {
                // Nine entries: this .aspx, the Community master, the base template master and six
                // shared .ascx parts it uses; changing one of these files affects the built page.
                dependencies = new string[9];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Products/Community/Modules/Blogs/EditBlog.aspx";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Products/Community/Master/Community.Master";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                // The array is wrapped and stored before the flag is set, so the flag being true
                // means the field already holds the list.
                ASP.products_community_modules_blogs_editblog_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.products_community_modules_blogs_editblog_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile 属性。
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the context's profile to DefaultProfile; the result is whatever
                // Context.Profile holds for this request.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 属性。
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                // Casts the running HttpApplication to the site's global_asax type so page code
                // can reach its members.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlContent1() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Adds a script to the header region; its callback empties the inner HTML of the
            // element with id "tag_" plus result.value, and does nothing when result.value is
            // null.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n \r\n    <script type=\"text/javascript\">\r\n    function callback(result)\r\n    {\r\n        if(result.value != null)\r\n        {\r\n            document.getElementById(\"tag_\" + result.value).innerHTML = \"\";\r\n        }\r\n    }\r\n    </script>\r\n\r\n"));
        }
        
        /// <summary>
        /// __BuildControl__control2() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control2() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            // Stays empty; it is only assigned as the Container's Header in
            // __BuildControlmainContainer.
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlhidBlogID() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhidBlogID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            // Assigns the field that base-class code reads, so hidBlogID refers to this exact
            // instance in the tree.
            this.hidBlogID = @__ctrl;
            @__ctrl.ID = "hidBlogID";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlhdnUserID() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhdnUserID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hdnUserID = @__ctrl;
            @__ctrl.ID = "hdnUserID";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltxtTitle() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtTitle() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtTitle = @__ctrl;
            // Theme skins are applied before the explicit ID, MaxLength, CssClass and Width values
            // below, so those values take precedence over a skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtTitle";
            // The browser stops input at 255 characters; server code still receives whatever is
            // posted.
            @__ctrl.MaxLength = 255;
            @__ctrl.CssClass = "textEdit";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpnlHeader() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlHeader() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlHeader";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.TextBox __ctrl1;
            __ctrl1 = this.__BuildControltxtTitle();
            @__parser.AddParsedSubObject(__ctrl1);
            // With the delegate set, the panel renders only what __RenderpnlHeader writes rather
            // than its children in the usual way.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderpnlHeader));
            return @__ctrl;
        }
        
        /// <summary>
        /// __RenderpnlHeader() 方法。
        /// </summary>
        private void __RenderpnlHeader(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the localized title label, then renders child 0, which is txtTitle, the only
            // control added to the panel.
            __w.Write("\r\n                    <div class=\"headerPanelSmall-splitter headerPanelSmall\">\r\n                        <b>");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.BlogTitleLabel);
            __w.Write(":</b>\r\n                    </div>\r\n                    <div>\r\n                        ");
            // Controls[0] depends on txtTitle being the panel's first child in
            // __BuildControlpnlHeader.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                    </div>\r\n                ");
        }
        
        /// <summary>
        /// __BuildControltxtTags() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtTags() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtTags = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "textEdit";
            @__ctrl.ID = "txtTags";
            // After Width, autocomplete is turned off and key presses are sent to the client
            // function blogTagsAutocompleteInputOnKeyDown, whose return value can cancel the key.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "return blogTagsAutocompleteInputOnKeyDown(event);");
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllbCancel() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControllbCancel() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lbCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbCancel";
            // The client script runs first; the server Click event follows only if that script
            // lets the postback go ahead.
            @__ctrl.OnClientClick = "javascript:BlogsManager.OnClickCancel();";
            @__ctrl.CssClass = "button gray big cancelFckEditorChangesButtonMarker";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderlbCancel));
            // Removing the handler before adding it keeps exactly one lbCancel_Click subscription
            // even if this method runs on an instance that already has one.
            @__ctrl.Click -= new System.EventHandler(this.lbCancel_Click);
            @__ctrl.Click += new System.EventHandler(this.lbCancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// __RenderlbCancel() 方法。
        /// </summary>
        private void __RenderlbCancel(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The link text is the localized cancel label, written in place of child controls.
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.CancelButton);
        }
        
        /// <summary>
        /// __BuildControlPlaceHolderPreview() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControlPlaceHolderPreview() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.PlaceHolderPreview = @__ctrl;
            @__ctrl.ID = "PlaceHolderPreview";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control3() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControl__control3() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            // Child order fixes the Controls indexes in __Render__control3: 0 hidBlogID, 1
            // hdnUserID, 2 pnlHeader, 3 txtTags, 4 lbCancel, 5 PlaceHolderPreview. No literals are
            // added, so the indexes follow on without gaps.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.HiddenField __ctrl1;
            __ctrl1 = this.__BuildControlhidBlogID();
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.WebControls.HiddenField __ctrl2;
            __ctrl2 = this.__BuildControlhdnUserID();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.WebControls.Panel __ctrl3;
            __ctrl3 = this.__BuildControlpnlHeader();
            @__parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.__BuildControltxtTags();
            @__parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.WebControls.LinkButton __ctrl5;
            __ctrl5 = this.__BuildControllbCancel();
            @__parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.WebControls.PlaceHolder __ctrl6;
            __ctrl6 = this.__BuildControlPlaceHolderPreview();
            @__parser.AddParsedSubObject(__ctrl6);
            // Rendering goes through __Render__control3, which writes the surrounding HTML and
            // pulls children by index.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control3));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control3() 方法。
        /// </summary>
        private void __Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the two hidden fields first, then a table with the title panel, the editor
            // textarea and the tags box, followed by the buttons and a hidden preview area.
            __w.Write("\r\n         <div id=\"actionBlogPage\">\r\n            ");
            parameterContainer.Controls[0].RenderControl(__w);
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n            <table width=\"100%\">\r\n                <tr>\r\n                <td>\r\n            <a name=\"post\"></a>\r\n            <div id=\"postHeader\" class=\"headerPanel-splitter requiredField\">\r\n                <span class=\"requiredErrorText\">");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.BlogTitleEmptyMessage);
            __w.Write("</span>\r\n                ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n            </div>\r\n            <div class=\"headerPanel-splitter\">\r\n                <div class=\"headerPanelSmall-splitter\">\r\n                    <b>");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.ContentTitle);
            __w.Write(":</b>\r\n                </div>\r\n                <textarea id=\"ckEditor\" name=\"blog_text\" style=\"width:100%; height:400px;\" autocomplete=\"off\">");
            // The post body from _text is HTML-encoded into the textarea so markup in it shows as
            // text for the client editor; a null _text writes nothing.
            __w.Write(System.Web.HttpUtility.HtmlEncode(this._text));
            __w.Write("</textarea>\r\n            </div>\r\n            <div class=\"headerPanel-splitter\">\r\n                <div class=\"headerPanelSmall-splitter\">\r\n                    <b>");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.TagsTitle);
            __w.Write(":</b>\r\n                </div>\r\n                <div>\r\n                    ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                    <div class=\"text-medium-describe\" style=\"text-align: left;\">\r\n                        ");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.EnterTagsMessage);
            __w.Write("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n             </td>\r\n               <td class=\"teamlab-cut\">\r\n                    <div class=\"title-teamlab-cut\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(EVBERA.Blogs.Core.Resources.BlogsResource.TeamlabCutTitle));
            __w.Write("</div>\r\n                    <div class=\"text-teamlab-cut\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(EVBERA.Blogs.Core.Resources.BlogsResource.TeamlabCutText));
            __w.Write("</div>\r\n                </td>\r\n                </tr>\r\n                </table>\r\n            <div class=\"big-button-container\" >\r\n                <a class=\"button blue big\" onclick=\"BlogsManager.SubmitData(this)\">");
            __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.PostButton);
            __w.Write("</a>\r\n                <span class=\"splitter-buttons\"></span>\r\n                    ");
            // When _text is null or empty, for example on a blank new post, the preview button
            // gets the extra "disable" class; otherwise it is written without it.
            if (string.IsNullOrEmpty(this._text)) {
                __w.Write("\r\n                        <a id=\"btnPreview\" class=\"button blue big disable\" onclick=\"BlogsManager.ShowPreview(\'");
                // The client-side ID of txtTitle is passed to BlogsManager.ShowPreview so the
                // script can locate the title box.
                __w.Write(this.txtTitle.ClientID);
                __w.Write("\')\">");
                __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.PreviewButton);
                __w.Write("</a>\r\n                    ");
            }
            else {
                __w.Write("\r\n                        <a id=\"btnPreview\" class=\"button blue big\" onclick=\"BlogsManager.ShowPreview(\'");
                __w.Write(this.txtTitle.ClientID);
                __w.Write("\')\">");
                __w.Write(EVBERA.Blogs.Core.Resources.BlogsResource.PreviewButton);
                __w.Write("</a>\r\n                    ");
            }
            __w.Write("\r\n                <span class=\"splitter-buttons\"></span>\r\n                ");
            // Child 4 is lbCancel, placed after the post and preview buttons.
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n            </div>\r\n            </div>\r\n            <div id=\"previewHolder\" style=\"display: none;\">\r\n            ");
            // Child 5 is PlaceHolderPreview, inside previewHolder, which starts hidden with
            // display: none.
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n            </div>\r\n        ");
        }
        
        /// <summary>
        /// __BuildControlmainContainer() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private EVBERA.Web.Studio.Controls.Common.Container __BuildControlmainContainer() {
            EVBERA.Web.Studio.Controls.Common.Container @__ctrl;
            @__ctrl = new EVBERA.Web.Studio.Controls.Common.Container();
            this.mainContainer = @__ctrl;
            // Sets this page as the template control so the Container resolves paths and resources
            // against it.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "mainContainer";
            System.Web.UI.WebControls.PlaceHolder __tmp1;
            __tmp1 = this.__BuildControl__control2();
            // The empty placeholder becomes the Header and the form placeholder becomes the Body;
            // both are built before being assigned.
            @__ctrl.Header = __tmp1;
            System.Web.UI.WebControls.PlaceHolder __tmp2;
            __tmp2 = this.__BuildControl__control3();
            @__ctrl.Body = __tmp2;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlContent2() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The main container is placed between two whitespace literals in the
            // CommunityPageContent region.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            EVBERA.Web.Studio.Controls.Common.Container __ctrl1;
            __ctrl1 = this.__BuildControlmainContainer();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// __BuildControlSidePanel() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlSidePanel(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The side panel region gets only a line break.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// __BuildControlTree() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.products_community_modules_blogs_editblog_aspx __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The master page is set before the content templates are added; the three template
            // keys must match content placeholder IDs in Community.Master.
            __ctrl.MasterPageFile = "~/Products/Community/Master/Community.Master";
            __ctrl.Title = "Untitled Page";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = true;
            // Sets the culture before the templates are registered.
            this.InitializeCulture();
            this.AddContentTemplate("CommunityPageHeader", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("CommunityPageContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            this.AddContentTemplate("CommunitySidePanel", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlSidePanel)));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the tree is built, then the shared dependency list
            // is attached to this instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.products_community_modules_blogs_editblog_aspx.__fileDependencies);
            // Request validation is turned off for this page, so posted form values such as the
            // HTML body are not checked by ASP.NET's request validation.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// GetTypeHashCode() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same fixed integer on every call for this page class.
            return -1447249300;
        }
        
        /// <summary>
        /// ProcessRequest() 方法。
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Handles the request entirely through the base Page pipeline.
            base.ProcessRequest(context);
        }
    }
}
