/*
 * Builds the CRM default page, which derives from the Contacts base class. The constructor fixes
 * the virtual path and caches the dependency list once per type. FrameworkInitialize builds the
 * tree, attaches the dependencies and disables request validation. The main content template adds
 * three controls: a loader placeholder, the common container placeholder and a hidden contact-ID
 * field. A render delegate writes them by index, followed by two hint panels for contact types and
 * CSV files. The navigation template holds only a navigation placeholder.
 */
namespace ASP
{
    using EVBERA.Web.CRM;
    using EVBERA.Web.CRM.Resources;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class products_crm_default_aspx : Contacts, IRequiresSessionState, IHttpHandler
    {
        /// <summary>
        /// Flips to true once the first instance has stored the wrapped dependencies, so the list
        /// is built a single time for the type.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        [DebuggerNonUserCode]
        public products_crm_default_aspx()
        {
            base.AppRelativeVirtualPath = "~/Products/CRM/Default.aspx";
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
                dependencies[7] = "~/Masters/HeadScripts.ascx";
                dependencies[8] = "~/Products/CRM/Default.aspx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [DebuggerNonUserCode]
        private HiddenField __BuildControl_ctrlContactID()
        {
            // Stored in _ctrlContactID, which comes from Contacts since this class does not
            // declare it. As a HiddenField it renders a hidden input whose value is posted back
            // with the form.
            _ctrlContactID = new HiddenField { TemplateControl = this, ID = "_ctrlContactID" };
            return _ctrlContactID;
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControl_navigationPanelContent()
        {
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
            // The order fixes the indexes the render delegate uses: loaderHolder at 0,
            // CommonContainerHolder at 1, _ctrlContactID at 2. No literals are added, so nothing
            // sits between them.
            PlaceHolder loader = this.__BuildControlloaderHolder();
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(loader);
            parser.AddParsedSubObject(this.__BuildControlCommonContainerHolder());
            parser.AddParsedSubObject(this.__BuildControl_ctrlContactID());
            // After this call the container's children render only through
            // __RenderCommonContainer, not in their default order.
            __ctrl.SetRenderMethodDelegate(new RenderMethod(this.__RenderCommonContainer));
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
        private void __BuildControlTree(products_crm_default_aspx __ctrl)
        {
            // Settings applied to this page before its two content templates are registered with
            // the master.
            __ctrl.MasterPageFile = "~/Products/CRM/Masters/BasicTemplate.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            this.AddContentTemplate("BTPageContentWithoutCommonContainer", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlPageContentWithoutCommonContainer)));
            this.AddContentTemplate("BTPageContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlCommonContainer)));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first, then the tree, then the dependencies set up by
            // the constructor; request validation is disabled last.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [DebuggerNonUserCode]
        public override int GetTypeHashCode() => 
            796725123;

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Emits children 0 to 2 with whitespace between them, then two hint panels. Each panel is
        /// a resource tooltip followed by a learn-more link that opens in a new window. A container
        /// with fewer than three children makes the lookups throw ArgumentOutOfRangeException.
        /// </summary>
        private void __RenderCommonContainer(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write("\r\n    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n    <div id=\"files_hintTypesPanel\" class=\"hintDescriptionPanel\">\r\n        ");
            // The tooltips pass through HtmlEncode, so a "<" or "&" in the resource text shows as
            // text. The ButtonLearnMore label is written raw.
            __w.Write(HttpUtility.HtmlEncode(CRMContactResource.TooltipTypes));
            __w.Write("\r\n        <a href=\"http://www.helpcenter.example/help/tipstricks/contact-types.aspx\" target=\"_blank\">");
            __w.Write(CRMCommonResource.ButtonLearnMore);
            __w.Write("</a>\r\n    </div>\r\n    <div id=\"files_hintCsvPanel\" class=\"hintDescriptionPanel\">\r\n        ");
            __w.Write(HttpUtility.HtmlEncode(CRMContactResource.TooltipCsv));
            __w.Write("\r\n        <a href=\"http://www.helpcenter.example/help/guides/create-CSV-file.aspx\" target=\"_blank\">");
            __w.Write(CRMCommonResource.ButtonLearnMore);
            __w.Write("</a>\r\n    </div>\r\n");
        }

        protected DefaultProfile Profile =>
            ((DefaultProfile) this.Context.Profile);

        protected global_asax ApplicationInstance =>
            ((global_asax) this.Context.ApplicationInstance);

        /// <summary>
        /// Throws InvalidCastException when the page's master is not a BasicTemplate; gives null
        /// when the page has no master.
        /// </summary>
        public EVBERA.Web.CRM.BasicTemplate Master =>
            ((EVBERA.Web.CRM.BasicTemplate) base.Master);
    }
}
