namespace ASP {
    using System.Web.Profile;
    using System.Runtime.CompilerServices;
    using System.IO;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using EVBERA.Core;
    using EVBERA.Web.UserControls.Wiki;
    using EVBERA.Web.UserControls.Wiki.Data;
    using EVBERA.Web.UserControls.Wiki.Resources;
    
    
    public class products_community_modules_wiki_wikiuc_minitoolbar_ascx : EVBERA.Web.UserControls.Wiki.UC.MiniToolbar {
        
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_wiki_wikiuc_minitoolbar_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/WikiUC/MiniToolbar.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_wikiuc_minitoolbar_ascx @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\r\n<div class=\"MarkupToolbarDiv\">\r\n    <div class=\"TB_Start toolbarbuttonAdditional\" ></div>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton H1\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_H1);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\n=\', \'=\\n\');\">\r\n    </a>" +
                    "\r\n    <a href=\"javascript:;\" class=\"toolbarbutton H2\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_H2);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\n==\', \'==\\n\');\">\r\n    </a>" +
                    "\r\n    <a href=\"javascript:;\" class=\"toolbarbutton H3\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_H3);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\n===\', \'===\\n\');\">\r\n    </a" +
                    ">\r\n    <a href=\"javascript:;\" class=\"toolbarbutton H4\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_H4);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\n====\', \'====\\n\');\">\r\n    " +
                    "</a>\r\n    <div class=\"TB_Start toolbarbuttonAdditional\"></div>\r\n    <a href=\"jav" +
                    "ascript:;\" class=\"toolbarbutton Bold\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Bold);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\\'\\\'\\\'\', \'\\\'\\\'\\\'\');\">\r\n   " +
                    " </a>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton Italic\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Italic);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'\\\'\\\'\', \'\\\'\\\'\');\">\r\n    </a" +
                    ">\r\n    <a href=\"javascript:;\" class=\"toolbarbutton Underlined\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Underlined);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'__\', \'__\');\">\r\n    </a>\r" +
                    "\n    <a href=\"javascript:;\" class=\"toolbarbutton Striked\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Striked);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'--\', \'--\');\">\r\n    </a>\r" +
                    "\n    <div class=\"TB_Separator toolbarbuttonAdditional\"></div>\r\n    <a href=\"java" +
                    "script:;\" class=\"toolbarbutton Subscript\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Subscript);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'<sub>\', \'</sub>\');\">\r\n " +
                    "   </a>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton Superscript\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Superscript);
            @__w.Write("\"\r\n        onclick=\"javascript:return WrapSelectedMarkup(\'<sup>\', \'</sup>\');\">\r\n  " +
                    "  </a>\r\n    <div class=\"TB_Start toolbarbuttonAdditional\"></div>\r\n    <a href=\"java" +
                    "script:;\" class=\"toolbarbutton PageLink\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_PageLink);
            @__w.Write("\"\r\n        onclick=\"javascript:return InsertMarkup(\'[[PageName | Page Description]]\'" +
                    ");\">\r\n    </a>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton ExternalLink\" t" +
                    "itle=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_ExternalLink);
            @__w.Write("\"\r\n        onclick=\"javascript:return InsertMarkup(\'[[http://URL | Link Description]" +
                    "]\');\">\r\n    </a>\r\n    <div class=\"TB_Start toolbarbuttonAdditional\"></div>\r\n    <a hr" +
                    "ef=\"javascript:;\" class=\"toolbarbutton Image\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_Image);
            @__w.Write("\"\r\n        onclick=\"javascript:return InsertMarkup(\'[[Image:ImageName]]\');\">\r\n    <" +
                    "/a>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton FileLink\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_FileLink);
            @__w.Write("\"\r\n        onclick=\"javascript:return InsertMarkup(\'[[File:FileName | File Descripti" +
                    "on]]\');\">\r\n    </a>\r\n    <a href=\"javascript:;\" class=\"toolbarbutton HR\" title=\"");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.miniToolBar_HR);
            @__w.Write("\"\r\n        onclick=\"javascript:return InsertMarkup(\'\\n----\\n\');\">\r\n    </a>\r\n    " +
                    "\r\n    \r\n    \r\n</div>\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
        }
    }
}
