/*
 * Builds the CRM calls page object on top of the Calls base class. The constructor fixes the
 * page's virtual path and builds the dependency list once per type. FrameworkInitialize then
 * builds the control tree, attaches those dependencies and disables request validation. The page
 * has no markup of its own beyond two content templates handed to the BasicTemplate master: one
 * wraps a navigation placeholder, the other a loader placeholder followed by the common container
 * placeholder. The placeholder members are assigned only when the master instantiates those
 * templates.
 */
namespace ASP
{
    using EVBERA.Web.CRM;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class products_crm_calls_aspx : Calls, IRequiresSessionState, IHttpHandler
    {
        /// <summary>
        /// Set after the first constructor call, so the nine-path list is wrapped only once and
        /// every later instance reuses it through __fileDependencies.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        [DebuggerNonUserCode]
        public products_crm_calls_aspx()
        {
            base.AppRelativeVirtualPath = "~/Products/CRM/Calls.aspx";
            if (!__initialized)
            {
                string[] dependencies = new string[9];
                dependencies[0] = "~/Products/CRM/Masters/BasicTemplate.Master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Masters/BaseTemplate.master";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Products/CRM/Calls.aspx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControl_navigationPanelContent()
        {
            // Binds the new placeholder to this page as its template control and stores it in
            // _navigationPanelContent. This class does not declare that member, so it comes from
            // Calls, where base-class code can reach it.
            _navigationPanelContent = new PlaceHolder { TemplateControl = this, ID = "_navigationPanelContent" };
            return _navigationPanelContent;
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControlCommonContainerHolder()
        {
            CommonContainerHolder = new PlaceHolder { TemplateControl = this, ID = "CommonContainerHolder" };
            return CommonContainerHolder;
        }

        [DebuggerNonUserCode]
        private void __BuildControlCommonContainer(Control __ctrl)
        {
            // Children are added as whitespace, loaderHolder, whitespace, CommonContainerHolder,
            // line break. No render delegate is set, so they render in that same order.
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControlloaderHolder());
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControlCommonContainerHolder());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControlloaderHolder()
        {
            loaderHolder = new PlaceHolder { TemplateControl = this, ID = "loaderHolder" };
            return loaderHolder;
        }

        [DebuggerNonUserCode]
        private void __BuildControlPageContentWithoutCommonContainer(Control __ctrl)
        {
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControl_navigationPanelContent());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        [DebuggerNonUserCode]
        private void __BuildControlTree(products_crm_calls_aspx __ctrl)
        {
            __ctrl.MasterPageFile = "~/Products/CRM/Masters/BasicTemplate.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Each template is registered under the ID of the master placeholder it fills. The
            // BuildTemplateMethod delegate runs only when the master instantiates the template, so
            // the placeholder builders are not called before then.
            this.AddContentTemplate("BTPageContentWithoutCommonContainer", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlPageContentWithoutCommonContainer)));
            this.AddContentTemplate("BTPageContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlCommonContainer)));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // The order is base initialization, then the tree, then the cached dependencies.
            // __fileDependencies is already filled because the constructor always runs before any
            // instance method.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        /// <summary>
        /// Returns a fixed constant rather than computing a hash; each page class shown here
        /// returns a different value.
        /// </summary>
        [DebuggerNonUserCode]
        public override int GetTypeHashCode() => 
            -1961808802;

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Casts the request's profile. It throws InvalidCastException if the configured profile is
        /// not a DefaultProfile, and gives null when Context.Profile is null.
        /// </summary>
        protected DefaultProfile Profile =>
            ((DefaultProfile) this.Context.Profile);

        protected global_asax ApplicationInstance =>
            ((global_asax) this.Context.ApplicationInstance);

        /// <summary>
        /// Throws InvalidCastException unless the master derives from EVBERA.Web.CRM.BasicTemplate.
        /// </summary>
        public EVBERA.Web.CRM.BasicTemplate Master =>
            ((EVBERA.Web.CRM.BasicTemplate) base.Master);
    }
}
