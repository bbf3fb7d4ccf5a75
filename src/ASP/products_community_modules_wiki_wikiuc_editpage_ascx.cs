/*
 * Builds and renders the wiki page editor: a page-name box, a mini toolbar, the markup text area,
 * a hidden error label and a file list, followed by the upload size note from the base class.
 * FrameworkInitialize creates the five children in a fixed order and registers the render
 * delegate. That delegate places each child by its position in Controls, so the order of the
 * AddParsedSubObject calls and the indexes used in the render method must change together. The
 * page-name box is rendered only when the base class's IsNew is true, but all five children exist
 * in the tree either way.
 */
namespace ASP {
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using EVBERA.Web.UserControls.Wiki.Resources;


    public class products_community_modules_wiki_wikiuc_editpage_ascx : EVBERA.Web.UserControls.Wiki.UC.EditPage {

        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_wiki_wikiuc_editpage_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/WikiUC/EditPage.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; a profile of any other type makes this
        /// getter throw InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Casts to global_asax, the application class whose Application_Start creates the
        /// database. An application object of any other type throws InvalidCastException here.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Also assigns the txtPageName field. MaxLength is rendered as the input's maxlength
        /// attribute, so the browser stops typing at 255 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtPageName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtPageName = @__ctrl;
            @__ctrl.ID = "txtPageName";
            @__ctrl.CssClass = "wikiPageName";
            @__ctrl.MaxLength = 255;
            return @__ctrl;
        }

        /// <summary>
        /// The child user control is created with new rather than loaded from its file, so
        /// InitializeAsUserControl is called to attach it to this control's page before it is used.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.products_community_modules_wiki_wikiuc_minitoolbar_ascx @__BuildControlwikiToolbar() {
            global::ASP.products_community_modules_wiki_wikiuc_minitoolbar_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_minitoolbar_ascx();
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wikiToolbar";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBody() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtBody = @__ctrl;
            @__ctrl.ID = "txtBody";
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Rows = 20;
            @__ctrl.CssClass = "wikiMarkupArea";
            return @__ctrl;
        }

        /// <summary>
        /// Starts hidden and renders nothing until something sets Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblError() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblError = @__ctrl;
            @__ctrl.ID = "lblError";
            @__ctrl.CssClass = "error-message";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.products_community_modules_wiki_wikiuc_listfiles_ascx @__BuildControlwikiListFiles() {
            global::ASP.products_community_modules_wiki_wikiuc_listfiles_ascx @__ctrl;
            @__ctrl = new global::ASP.products_community_modules_wiki_wikiuc_listfiles_ascx();
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "wikiListFiles";
            return @__ctrl;
        }

        /// <summary>
        /// The order here fixes the indexes that the render method uses: 0 page name, 1 toolbar, 2
        /// body, 3 error label, 4 file list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_wikiuc_editpage_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.@__BuildControltxtPageName());
            @__parser.AddParsedSubObject(this.@__BuildControlwikiToolbar());
            @__parser.AddParsedSubObject(this.@__BuildControltxtBody());
            @__parser.AddParsedSubObject(this.@__BuildControllblError());
            @__parser.AddParsedSubObject(this.@__BuildControlwikiListFiles());
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<div class=\"");
            @__w.Write(base.MainWikiClassName);
            @__w.Write("\">\r\n    <div class=\"wikiEdit\">\r\n        ");
            // For an existing page this panel is skipped, so Controls[0] is built but never
            // rendered.
            if (base.IsNew) {
                @__w.Write("<div class=\"headerPanel\">\r\n            ");
                @__w.Write(WikiUCResource.editWiki_PageName);
                @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
                parameterContainer.Controls[0].RenderControl(@__w);
                @__w.Write("\r\n        </div>\r\n        ");
            }
            @__w.Write("<div class=\"headerPanel\">\r\n            ");
            @__w.Write(WikiUCResource.editWiki_Body);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            // The toolbar, the text area and the error label share one panel, in that order.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div class=\"headerPanel\">\r\n            ");
            @__w.Write(WikiUCResource.editWiki_Files);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            // The file list gets its own panel, and the size note from GetMaxFileSizeString
            // follows it.
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n            <div class=\"wikiMaxFileSizeBlock gray-text\">");
            @__w.Write(base.GetMaxFileSizeString());
            @__w.Write("</div>\r\n        </div>\r\n    </div>\r\n</div>\r\n");
        }

        /// <summary>
        /// The base call comes first, and the tree is built from there.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
        }
    }
}
