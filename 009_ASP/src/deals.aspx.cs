/*
 * Builds the CRM deals page on the Deals base class. The constructor fixes the virtual path and
 * caches the dependency list once per type. FrameworkInitialize builds the tree, attaches the
 * dependencies and disables request validation. The main content template differs from a plain
 * container: it adds just two controls and installs a render delegate. That delegate writes the
 * two controls and then a fixed stages hint panel whose text comes from resource strings.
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
    using System.Web.UI.WebControls;

    public class products_crm_deals_aspx : EVBERA.Web.CRM.Deals, IRequiresSessionState, IHttpHandler
    {
        /// <summary>
        /// Becomes true after the first instance has stored the wrapped dependency list, which all
        /// later instances share.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        [DebuggerNonUserCode]
        public products_crm_deals_aspx()
        {
            base.AppRelativeVirtualPath = "~/Products/CRM/Deals.aspx";
            if (!__initialized)
            {
                string[] dependencies = new string[9];
                dependencies[0] = "~/Products/CRM/Masters/BasicTemplate.Master";
                dependencies[1] = "~/Products/CRM/Deals.aspx";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Masters/BaseTemplate.master";
                dependencies[5] = "~/Masters/ThemeStyles.ascx";
                dependencies[6] = "~/Masters/BodyScripts.ascx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [DebuggerNonUserCode]
        private PlaceHolder __BuildControl_navigationPanelContent()
        {
            // Stores the placeholder in _navigationPanelContent, a member this class does not
            // declare, so it belongs to the Deals base type.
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
            // loaderHolder is added first and CommonContainerHolder second, with no literals
            // between them, so they sit at Controls[0] and Controls[1]. Those are the indexes
            // __RenderCommonContainer reads. Inserting any control here would shift them and
            // render the wrong child.
            PlaceHolder loader = this.__BuildControlloaderHolder();
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(loader);
            parser.AddParsedSubObject(this.__BuildControlCommonContainerHolder());
            // Replaces the container's default child rendering with __RenderCommonContainer, so
            // the children appear only where that method renders them.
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
        private void __BuildControlTree(products_crm_deals_aspx __ctrl)
        {
            __ctrl.MasterPageFile = "~/Products/CRM/Masters/BasicTemplate.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Keys are the master placeholder IDs. The delegates run only when the master
            // instantiates each template, which is when the placeholder members get assigned.
            this.AddContentTemplate("BTPageContentWithoutCommonContainer", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlPageContentWithoutCommonContainer)));
            this.AddContentTemplate("BTPageContent", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlCommonContainer)));
            __ctrl.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        [DebuggerNonUserCode]
        protected override void FrameworkInitialize()
        {
            // The tree must exist before dependencies and validation mode are set. The constructor
            // has already filled __fileDependencies.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            base.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [DebuggerNonUserCode]
        public override int GetTypeHashCode() => 
            -1531573467;

        [DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Writes whitespace, child 0 (loaderHolder), whitespace, child 1 (CommonContainerHolder),
        /// then the hint div. A container with fewer than two children makes the index lookups
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void __RenderCommonContainer(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write("\r\n    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    <div id=\"files_hintStagesPanel\" class=\"hintDescriptionPanel\">\r\n        ");
            // The tooltip and the link label are written without HtmlEncode, so any markup in the
            // resource text is emitted as markup.
            __w.Write(CRMDealResource.TooltipStages);
            __w.Write("\r\n        <a href=\"http://www.helpcenter.example/help/tipstricks/opportunity-stages.aspx\" target=\"_blank\">");
            __w.Write(CRMCommonResource.ButtonLearnMore);
            __w.Write("</a>\r\n    </div>\r\n");
        }

        /// <summary>
        /// Throws InvalidCastException if the request's profile is not a DefaultProfile; gives null
        /// when Context.Profile is null.
        /// </summary>
        protected DefaultProfile Profile =>
            ((DefaultProfile) this.Context.Profile);

        protected global_asax ApplicationInstance =>
            ((global_asax) this.Context.ApplicationInstance);

        public EVBERA.Web.CRM.BasicTemplate Master =>
            ((EVBERA.Web.CRM.BasicTemplate) base.Master);
    }
}
