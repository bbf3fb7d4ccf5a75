namespace ASP {
    using System.Web.Profile;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using EVBERA.Core;
    using EVBERA.Web.UserControls.Wiki;
    using EVBERA.Web.UserControls.Wiki.Data;
    
    
    public class products_community_modules_wiki_wikiuc_viewpage_ascx : EVBERA.Web.UserControls.Wiki.UC.ViewPage {
        
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_wiki_wikiuc_viewpage_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/WikiUC/ViewPage.ascx";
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
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_wikiuc_viewpage_ascx @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<div class=\"");
            @__w.Write(base.MainWikiClassName);
            @__w.Write("\">\r\n    ");
            @__w.Write(base.RenderPageContent());
            @__w.Write("\r\n</div>");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
        }
    }
}
