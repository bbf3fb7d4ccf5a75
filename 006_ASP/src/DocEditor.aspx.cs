/*
 * Builds and renders a standalone editor page that uses no master page. The constructor records
 * the markup files the page depends on, once per type. FrameworkInitialize then builds a control
 * tree with a head and a form. Render delegates write the surrounding HTML and render those child
 * controls by their position. The head holds meta tags and a title, with a favicon link and inline
 * CSS written around them. The form holds an editor-scripts user control and an InlineScript
 * control, followed by a script tag whose src comes from DocServiceApiUrl. Every render method
 * depends on its container's Controls list being filled in the exact order its build method adds
 * the children.
 */
namespace ASP {
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using EVBERA.Web.Studio.Controls.Common;
    
    
    /// <summary>
    /// Favicon, IsMobile, RenderCustomScript, DocServiceApiUrl, InlineScripts and form1 are read or
    /// assigned here but not declared here, so they come from the DocEditor base class.
    /// IRequiresSessionState makes the runtime give requests handled by this page read/write access
    /// to session state.
    /// </summary>
    public class products_files_doceditor_aspx : global::EVBERA.Web.Files.DocEditor, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        /// <summary>
        /// Static, so every instance of this page type shares it. The first constructor run sets it
        /// to true, and later instances skip rebuilding the dependency list.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the wrapped dependency list built once in the constructor. FrameworkInitialize
        /// passes it to each instance through AddWrappedFileDependencies.
        /// </summary>
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public products_files_doceditor_aspx() {
            // Set before anything else, so the dependency list and relative URLs resolve against
            // this page's own location.
            this.AppRelativeVirtualPath = "~/Products/Files/DocEditor.aspx";
            if (!__initialized) {
                // Two entries: the page's own markup and the editor-scripts user control it
                // embeds. A change to either file is then tracked as a dependency of this page
                // type.
                string[] dependencies = new string[2];
                dependencies[0] = "~/Products/Files/DocEditor.aspx";
                dependencies[1] = "~/Products/Files/Masters/EditorScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the context's profile object is not a
        /// DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Like Profile, this cast throws if the running application object is not the global_asax
        /// type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Each builder from here to __BuildControl__control10 creates one head element without an
        /// ID. __Render__control2 therefore reaches these elements only by their index in the
        /// head's Controls list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control3() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Content = "text/html; charset=utf-8";
            @__ctrl.Attributes.Add("http-equiv", "Content-Type");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control4() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Content = "IE=edge";
            @__ctrl.Attributes.Add("http-equiv", "X-UA-Compatible");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control5() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Name = "viewport";
            @__ctrl.Content = "width=device-width, initial-scale=1, maximum-scale=1, minimum-scale=1, user-scalable=no";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control6() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Name = "apple-mobile-web-app-capable";
            @__ctrl.Content = "yes";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control7() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Name = "apple-mobile-web-app-status-bar-style";
            @__ctrl.Content = "black";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control8() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Name = "mobile-web-app-capable";
            @__ctrl.Content = "yes";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlMeta __BuildControl__control9() {
            HtmlMeta @__ctrl;
            @__ctrl = new HtmlMeta();
            @__ctrl.Name = "apple-touch-fullscreen";
            @__ctrl.Content = "yes";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlTitle __BuildControl__control10() {
            HtmlTitle @__ctrl;
            @__ctrl = new HtmlTitle();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("JALLEVEX™"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds children in a fixed order: seven meta tags at indices 0 to 6, then the title at
        /// index 7. The render delegate is set last. It replaces default child rendering, so the
        /// favicon link and style block can be written between and after the children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlHead __BuildControl__control2() {
            HtmlHead @__ctrl;
            @__ctrl = new HtmlHead("head");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            global::System.Web.UI.HtmlControls.HtmlMeta tmp_ctrl;
            tmp_ctrl = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(tmp_ctrl);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl1;
            @__ctrl1 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2;
            @__ctrl2 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl2);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3;
            @__ctrl3 = this.__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl3);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl4;
            @__ctrl4 = this.__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl4);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl5;
            @__ctrl5 = this.__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl5);

            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl6;
            @__ctrl6 = this.__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl6);

            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl7;
            @__ctrl7 = this.__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__ctrl.SetRenderMethodDelegate(new RenderMethod(this.__Render__control2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the metas at indices 0 to 6, then writes the favicon link, then renders the
        /// title at index 7, then writes a style block. Inserting or removing a child in
        /// __BuildControl__control2 shifts these indices. That renders the wrong element, or throws
        /// ArgumentOutOfRangeException once an index passes the end.
        /// </summary>
        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(__w);
            parameterContainer.Controls[1].RenderControl(__w);
            parameterContainer.Controls[2].RenderControl(__w);
            parameterContainer.Controls[3].RenderControl(__w);
            parameterContainer.Controls[4].RenderControl(__w);
            parameterContainer.Controls[5].RenderControl(__w);
            parameterContainer.Controls[6].RenderControl(__w);
            // Favicon is substituted for {0} inside the single-quoted href. The link carries the
            // fixed id docsEditorFavicon.
            __w.Write(string.Format("<link href='{0}' rel='shortcut icon' type='image/x-icon' id='docsEditorFavicon'/>", Favicon));
            // The style block makes html and body 100% high and wide with zero margin and padding.
            // It also zeroes margin and padding on every div.
            parameterContainer.Controls[7].RenderControl(__w); __w.Write("\r\n\r\n    <style type=\"text/css\">\r\n        html {\r\n            height: 100%;\r\n            width: 100%;\r\n        }\r\n\r\n        body {\r\n            background: #f4f4f4;\r\n            color: #111;\r\n            font-family: Arial, Tahoma,sans-serif;\r\n            font-size: 12px;\r\n            font-weight: normal;\r\n            height: 100%;\r\n            margin: 0;\r\n            padding: 0;\r\n            text-decoration: none;\r\n        }\r\n\r\n        div {\r\n            margin: 0;\r\n            padding: 0;\r\n        }\r\n    </style>\r\n\r\n"); 
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the user control to this page before it is added to the
        /// form. The user control is created in code here, not parsed from the page's markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.products_files_masters_editorscripts_ascx __BuildControl__control11() {
            global::ASP.products_files_masters_editorscripts_ascx @__ctrl;
            @__ctrl = new global::ASP.products_files_masters_editorscripts_ascx();
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private InlineScript __BuildControlInlineScripts() {
            InlineScript @__ctrl;
            @__ctrl = new InlineScript();
            this.InlineScripts = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "InlineScripts";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private HtmlForm __BuildControlform1() {
            HtmlForm @__ctrl;
            @__ctrl = new HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            global::ASP.products_files_masters_editorscripts_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl1);

            InlineScript @__ctrl2;
            @__ctrl2 = this.__BuildControlInlineScripts();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new RenderMethod(this.__Renderform1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the wrap div with the empty iframeEditor div, then the RenderCustomScript text,
        /// then child 0, then child 1. The external script tag comes last, so in the output it
        /// follows both the user control and InlineScripts.
        /// </summary>
        private void __Renderform1(System.Web.UI.HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\r\n        <div id=\"wrap\">\r\n            <div id=\"iframeEditor\"></div>\r\n        </div>\r\n\r\n        ");
            __w.Write(RenderCustomScript());
            __w.Write("\r\n\r\n        ");
            parameterContainer.Controls[0].RenderControl(__w); 
            __w.Write("\r\n        ");
            parameterContainer.Controls[1].RenderControl(__w); __w.Write("\r\n\r\n        <script language=\"javascript\" type=\"text/javascript\" src=\"");
            __w.Write(DocServiceApiUrl.HtmlEncode()); 
            __w.Write("\"></script>\r\n    ");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(ASP.products_files_doceditor_aspx __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // There is no master page here, and unlike the other pages view state is not switched
            // off. Only event validation is disabled.
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            // Runs before any child is built, so resource text read later in rendering, such as
            // ErrorNoscript, uses the culture chosen here.
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Replaces the page's default child rendering, so the doctype, html, body and noscript
            // markup can be written around the head and form.
            __ctrl.SetRenderMethodDelegate(new RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the doctype and html element, renders the head (child 0), opens body, writes a
        /// noscript message from resources, then renders the form (child 1). For example, IsMobile
        /// true gives body class="mobile" and false gives body class="".
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            parameterContainer.Controls[0].RenderControl(__w); 
            __w.Write("\r\n<body class=\"");
            __w.Write(IsMobile ? "mobile" : ""); 
            __w.Write("\">\r\n    <noscript>\r\n        <div class=\"info-box excl\">");
            __w.Write(Resources.Resource.ErrorNoscript); 
            __w.Write("</div>\r\n    </noscript>\r\n    ");
            parameterContainer.Controls[1].RenderControl(__w); __w.Write("\r\n</body>\r\n</html>\r\n");
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base call runs first, then the control tree is built, then the shared dependency
            // object is attached. Controls must exist at this point, before the page's Init and
            // later lifecycle events run over them.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed per-type value that the page framework reads in place of a computed
            // hash for this page class.
            return 799427758;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Only forwards to the Page implementation, which runs the full page lifecycle for
            // this request.
            base.ProcessRequest(context);
        }
    }
}
