/*
 * Writes one script element for each entry of the base class's Scripts, in the order Scripts
 * yields them, with each path passed through ResolveUrl.
 */
namespace ASP {
    using System.Web.UI;
    
    
    public class products_files_masters_editorscripts_ascx : global::EVBERA.Web.Files.Masters.EditorScripts {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_files_masters_editorscripts_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Files/Masters/EditorScripts.ascx";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(products_files_masters_editorscripts_ascx @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // An empty Scripts writes only the final line break. ResolveUrl maps a ~/ path to the
            // application root; under an application at /portal, ~/js/editor.js becomes
            // /portal/js/editor.js.
            foreach (var script in Scripts) {
                __w.Write("\r\n<script type=\"text/javascript\" src=\"");
                __w.Write(ResolveUrl(script));
                __w.Write("\"></script>");
            }
            __w.Write("\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
