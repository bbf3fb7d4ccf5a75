/*
 * Builds the CRM settings page on the Settings base class. The constructor fixes the virtual path
 * and caches the dependency list once per type. FrameworkInitialize builds the tree, attaches the
 * dependencies and disables request validation. This page hands the BasicTemplate master three
 * content templates rather than two. They are the navigation placeholder, an extra
 * AdditionalColumns placeholder and the common container placeholder, and each renders its
 * children in the order added.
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

    public class products_crm_settings_aspx : Settings, IRequiresSessionState, IHttpHandler
    {
        /// <summary>
        /// True once the first instance has wrapped the dependency list, so the list is built once
        /// and shared.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        [DebuggerNonUserCode]
        public products_crm_settings_aspx()
        {
            base.AppRelativeVirtualPath = "~/Products/CRM/Settings.aspx";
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
                dependencies[7] = "~/Products/CRM/Settings.aspx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControl_navigationPanelContent()
        {
            _navigationPanelContent = new PlaceHolder { TemplateControl = this, ID = "_navigationPanelContent" };
            return _navigationPanelContent;
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControlAdditionalContainerHolder()
        {
            // Stored in AdditionalContainerHolder, which this class does not declare and so
            // belongs to Settings. It stays unassigned until the AdditionalColumns template is
            // instantiated.
            AdditionalContainerHolder = new PlaceHolder { TemplateControl = this, ID = "AdditionalContainerHolder" };
            return AdditionalContainerHolder;
        }

        [DebuggerNonUserCode]
        private void __BuildControlAdditionalContainer(Control __ctrl)
        {
            // Children render in the order added, since no render delegate is set: whitespace, the
            // holder, line break.
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControlAdditionalContainerHolder());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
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
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.__BuildControlCommonContainerHolder());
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
        private void __BuildControlTree(products_crm_settings_aspx __ctrl)
        {
            __ctrl.MasterPageFile = "~/Products/CRM/Masters/BasicTemplate.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            this.AddContentTemplate("BTPageContentWithoutCommonContainer", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlPageContentWithoutCommonContainer)));
            // The template key must match a placeholder ID in the master. A content section whose
            // ID the master lacks stops the page from loading.
            this.AddContentTemplate("AdditionalColumns", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlAdditionalContainer)));
            this.AddContentTemplate("BTPageContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlCommonContainer)));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // Base setup first, then the three templates, then the dependencies the constructor
            // prepared, and request validation off last.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [DebuggerNonUserCode]
        public override int GetTypeHashCode() => 
            243751697;

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Throws InvalidCastException unless the profile is a DefaultProfile; gives null when
        /// Context.Profile is null.
        /// </summary>
        protected DefaultProfile Profile =>
            ((DefaultProfile) this.Context.Profile);

        protected global_asax ApplicationInstance =>
            ((global_asax) this.Context.ApplicationInstance);

        /// <summary>
        /// Throws InvalidCastException if the master is not a BasicTemplate, so any master change
        /// must keep that type.
        /// </summary>
        public EVBERA.Web.CRM.BasicTemplate Master =>
            ((EVBERA.Web.CRM.BasicTemplate) base.Master);
    }
}
