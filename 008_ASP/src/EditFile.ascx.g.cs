namespace ASP {
    using System.Web.Profile;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public class products_community_modules_wiki_wikiuc_editfile_ascx : EVBERA.Web.UserControls.Wiki.UC.EditFile {
        
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_wiki_wikiuc_editfile_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/WikiUC/EditFile.ascx";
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
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlfuFile() {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            this.fuFile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "fuFile";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_wikiuc_editfile_ascx @__ctrl) {
            global::System.Web.UI.WebControls.FileUpload @__ctrl1;
            @__ctrl1 = this.@__BuildControlfuFile();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<div class=\"");
            @__w.Write(base.MainWikiClassName);
            @__w.Write("\">\r\n    <div class=\"wikiEdit\">\r\n        <div class=\"headerPanel\">\r\n            ");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.editWiki_FileName);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(base.FileName));
            @__w.Write("\r\n        </div>\r\n        <div class=\"headerPanel\">\r\n            ");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.editWiki_UploadFileName);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(base.GetUploadFileName()));
            @__w.Write("\r\n        </div>\r\n        <div class=\"headerPanel\">\r\n            ");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.editWiki_File);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            @__w.Write(base.GetFileLink());
            @__w.Write("\r\n        </div>\r\n        <div class=\"headerPanel\">\r\n            ");
            @__w.Write(EVBERA.Web.UserControls.Wiki.Resources.WikiUCResource.editWiki_UploadCaption);
            @__w.Write("\r\n        </div>\r\n        <div class=\"subHeaderPanel\">\r\n            ");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n    </div>\r\n</div>\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
        }
    }
}
namespace __ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    internal class FastObjectFactory_products_community_modules_wiki_wikiuc {
        
        private FastObjectFactory_products_community_modules_wiki_wikiuc() {
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_editfile_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_editfile_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_listpages_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_listpages_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_listfiles_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_listfiles_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_viewpage_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_viewpage_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_minitoolbar_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_minitoolbar_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_viewfile_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_viewfile_ascx();
        }
        
        private static object Create_ASP_products_community_modules_wiki_wikiuc_editpage_ascx() {
            return new ASP.products_community_modules_wiki_wikiuc_editpage_ascx();
        }
    }
}
