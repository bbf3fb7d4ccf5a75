/*
 * Builds the CRM help page on the Help base class. The constructor fixes the virtual path and
 * caches the dependency list once per type. FrameworkInitialize builds the tree, attaches those
 * dependencies and disables request validation. Both content templates go to the BasicTemplate
 * master. The main one holds a single HelpHolder placeholder, with no loader placeholder and no
 * render delegate. The other holds the navigation placeholder.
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

    public class products_crm_help_aspx : Help, IRequiresSessionState, IHttpHandler
    {
        /// <summary>
        /// Guards the one-time wrapping of the dependency list; later instances reuse the stored
        /// __fileDependencies.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        [DebuggerNonUserCode]
        public products_crm_help_aspx()
        {
            base.AppRelativeVirtualPath = "~/Products/CRM/Help.aspx";
            if (!__initialized)
            {
                string[] dependencies = new string[9];
                dependencies[0] = "~/Products/CRM/Masters/BasicTemplate.Master";
                dependencies[1] = "~/Products/CRM/Help.aspx";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Masters/BaseTemplate.master";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControlHelpHolder()
        {
            // Binds the placeholder to this page and stores it in HelpHolder, a member not
            // declared here and so part of Help. It is assigned only when the main template is
            // instantiated.
            HelpHolder = new PlaceHolder { TemplateControl = this, ID = "HelpHolder" };
            return HelpHolder;
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControl_navigationPanelContent()
        {
            _navigationPanelContent = new PlaceHolder { TemplateControl = this, ID = "_navigationPanelContent" };
            return _navigationPanelContent;
        }

        [DebuggerNonUserCode]
        private void __BuildControlCommonContainer(Control __ctrl)
        {
            // With no render delegate, the children render in the order added: whitespace,
            // HelpHolder, line break.
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControlHelpHolder());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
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
        private void __BuildControlTree(products_crm_help_aspx __ctrl)
        {
            __ctrl.MasterPageFile = "~/Products/CRM/Masters/BasicTemplate.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Registered under the master placeholder ID; the delegate runs only when the master
            // instantiates the template.
            this.AddContentTemplate("BTPageContentWithoutCommonContainer", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlPageContentWithoutCommonContainer)));
            this.AddContentTemplate("BTPageContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlCommonContainer)));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // The constructor has already run, so __fileDependencies is set by the time it is
            // attached here.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [DebuggerNonUserCode]
        public override int GetTypeHashCode() => 
            -1001030271;

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Throws InvalidCastException unless the profile is a DefaultProfile; gives null if
        /// Context.Profile is null.
        /// </summary>
        protected DefaultProfile Profile =>
            ((DefaultProfile) this.Context.Profile);

        protected global_asax ApplicationInstance =>
            ((global_asax) this.Context.ApplicationInstance);

        public EVBERA.Web.CRM.BasicTemplate Master =>
            ((EVBERA.Web.CRM.BasicTemplate) base.Master);
    }
}
