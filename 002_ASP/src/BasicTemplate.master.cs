/*
 * Builds the control tree of a CRM master page that sits inside a parent master and offers four
 * regions of its own for content pages to fill. The constructor registers those region names.
 * FrameworkInitialize then names the parent master and gives it three content templates:
 * SidePanel, AdditionalColumns and PageContent. Each template is a build method that runs only
 * when the parent instantiates it. Each region is made the same way: the build step creates a
 * placeholder, stores it in a member, looks up the child page's matching template in
 * ContentTemplates and instantiates it inside. The BTPageContent region is nested in a common
 * container's body, and an uncontained region sits above that container.
 */
namespace ASP
{
    using EVBERA.Web.CRM;
    using EVBERA.Web.Studio.Controls.Common;
    using EVBERA.Web.Studio.Masters;
    using System.Web;
    using System.Web.UI;
    
    /// <summary>
    /// The members SideNavigation, BTSidePanel, AdditionalColumns,
    /// BTPageContentWithoutCommonContainer, BTPageContent and _commonContainer are not declared
    /// here, yet the build methods assign each of them the control they create.
    /// </summary>
    public class products_crm_masters_basictemplate_master : BasicTemplate
    {
        /// <summary>
        /// Template the child page supplies for BTSidePanel; null leaves that region with no
        /// content.
        /// </summary>
        private global::System.Web.UI.ITemplate __Template_BTSidePanel;
        
        private global::System.Web.UI.ITemplate __Template_AdditionalColumns;
        
        private global::System.Web.UI.ITemplate __Template_BTPageContentWithoutCommonContainer;
        
        private global::System.Web.UI.ITemplate __Template_BTPageContent;
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; it becomes true on
        /// the first construction and stays true.
        /// </summary>
        private static bool __initialized;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public products_crm_masters_basictemplate_master(
            )
        {
            // Relative URLs resolved by this control use this path as their base.
            this.AppRelativeVirtualPath = "~/Products/CRM/Masters/BasicTemplate.Master";
            if ((global::ASP.products_crm_masters_basictemplate_master.__initialized == false))
            {
                global::ASP.products_crm_masters_basictemplate_master.__initialized = true;
            }
            // Region IDs that content pages may target, in lower case; a content page naming an ID
            // outside this list is rejected by the master page framework.
            this.ContentPlaceHolders.Add(@"btsidepanel");
            this.ContentPlaceHolders.Add(@"additionalcolumns");
            this.ContentPlaceHolders.Add(@"btpagecontentwithoutcommoncontainer");
            this.ContentPlaceHolders.Add(@"btpagecontent");
        }

        /// <summary>
        /// Casts the request profile, so it throws InvalidCastException if the configured profile
        /// is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the running application object is not the global_asax
        /// type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// TemplateInstance.Single means the template is created once, so controls declared in it
        /// can be reached as page members. TemplateContainer names the type that acts as its naming
        /// container.
        /// </summary>
        [global::System.Web.UI.TemplateContainer(typeof(EVBERA.Web.CRM.BasicTemplate))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_BTSidePanel
        {
            get
            {
                return this.__Template_BTSidePanel;
            }
            // A value set here survives only while ContentTemplates is null, because
            // __BuildControlBTSidePanel reassigns the field from that dictionary before using it.
            set
            {
                this.__Template_BTSidePanel = value;
            }
        }

        [global::System.Web.UI.TemplateContainer(typeof(EVBERA.Web.CRM.BasicTemplate))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_AdditionalColumns
        {
            get
            {
                return this.__Template_AdditionalColumns;
            }
            set
            {
                this.__Template_AdditionalColumns = value;
            }
        }

        [global::System.Web.UI.TemplateContainer(typeof(EVBERA.Web.CRM.BasicTemplate))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_BTPageContentWithoutCommonContainer
        {
            get
            {
                return this.__Template_BTPageContentWithoutCommonContainer;
            }
            set
            {
                this.__Template_BTPageContentWithoutCommonContainer = value;
            }
        }

        [global::System.Web.UI.TemplateContainer(typeof(EVBERA.Web.CRM.BasicTemplate))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_BTPageContent
        {
            get
            {
                return this.__Template_BTPageContent;
            }
            set
            {
                this.__Template_BTPageContent = value;
            }
        }

        /// <summary>
        /// Hides the inherited Master to return the parent master typed as BaseTemplate; the cast
        /// throws if MasterPageFile ever points to a master of another type.
        /// </summary>
        public new BaseTemplate Master
        {
            get
            {
                return ((global::EVBERA.Web.Studio.Masters.BaseTemplate)(base.Master));
            }
        }

        /// <summary>
        /// Empty placeholder stored in SideNavigation; it is rendered just above the BTSidePanel
        /// region in the side panel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlSideNavigation()
        {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.SideNavigation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "SideNavigation";
            return @__ctrl;
        }

        /// <summary>
        /// Trace: if a child page fills BTSidePanel, the lookup returns its template and it is
        /// instantiated here. If the child fills other regions only, the lookup yields null and the
        /// region stays empty. If ContentTemplates is null, whatever was set through the property
        /// is used.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlBTSidePanel()
        {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.BTSidePanel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "BTSidePanel";
            if ((this.ContentTemplates != null))
            {
                // The lookup key uses the mixed-case control ID, not the lower-case name
                // registered in the constructor.
                this.__Template_BTSidePanel = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["BTSidePanel"]));
            }
            if ((this.__Template_BTSidePanel != null))
            {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_BTSidePanel);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Body of the SidePanel content given to the parent master. Controls are added in render
        /// order: whitespace, SideNavigation, whitespace, BTSidePanel, whitespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.__BuildControlSideNavigation();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl2 = this.__BuildControlBTSidePanel();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));
        }

        /// <summary>
        /// Same pattern as BTSidePanel, keyed by "AdditionalColumns".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlAdditionalColumns()
        {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.AdditionalColumns = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "AdditionalColumns";
            if ((this.ContentTemplates != null))
            {
                this.__Template_AdditionalColumns = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["AdditionalColumns"]));
            }
            if ((this.__Template_AdditionalColumns != null))
            {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_AdditionalColumns);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Body of the AdditionalColumns content, which wraps the AdditionalColumns region in
        /// whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control3(global::System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.__BuildControlAdditionalColumns();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));
        }

        /// <summary>
        /// Region placed in the page content ahead of the common container, so its content renders
        /// outside and above that container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlBTPageContentWithoutCommonContainer()
        {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.BTPageContentWithoutCommonContainer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "BTPageContentWithoutCommonContainer";
            if ((this.ContentTemplates != null))
            {
                this.__Template_BTPageContentWithoutCommonContainer = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["BTPageContentWithoutCommonContainer"]));
            }
            if ((this.__Template_BTPageContentWithoutCommonContainer != null))
            {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_BTPageContentWithoutCommonContainer);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Empty header for the common container; no member keeps a reference to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control4()
        {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            return @__ctrl;
        }

        /// <summary>
        /// Same lookup-and-instantiate pattern, but this region ends up two levels down, inside the
        /// container's body placeholder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlBTPageContent()
        {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.BTPageContent = @__ctrl;
            @__ctrl.ID = "BTPageContent";
            if ((this.ContentTemplates != null))
            {
                this.__Template_BTPageContent = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["BTPageContent"]));
            }
            if ((this.__Template_BTPageContent != null))
            {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_BTPageContent);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Makes the container body a single PlaceHolder whose only child is the BTPageContent
        /// region, building that region first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control5()
        {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.__BuildControlBTPageContent();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Stored in _commonContainer. It gets the empty header and the body holding BTPageContent,
        /// so content a child page puts in BTPageContent renders inside this container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::EVBERA.Web.Studio.Controls.Common.Container __BuildControl_commonContainer()
        {
            global::EVBERA.Web.Studio.Controls.Common.Container @__ctrl = new global::EVBERA.Web.Studio.Controls.Common.Container();
            this._commonContainer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "_commonContainer";
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.__BuildControl__control4();
            @__ctrl.Header = @__ctrl1;
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl2 = this.__BuildControl__control5();
            @__ctrl.Body = @__ctrl2;
            return @__ctrl;
        }

        /// <summary>
        /// Body of the PageContent content: the uncontained region first, then the common
        /// container. Swapping them would change which content appears on top.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlPageContent(global::System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.__BuildControlBTPageContentWithoutCommonContainer();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::EVBERA.Web.Studio.Controls.Common.Container @__ctrl2 = this.__BuildControl_commonContainer();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));
        }

        /// <summary>
        /// Sets up this master before any request events run. View state is turned off for the
        /// whole master, and MasterPageFile is assigned here because ASP.NET only accepts that
        /// property during or before PreInit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.products_crm_masters_basictemplate_master @__ctrl)
        {
            @__ctrl.EnableViewState = false;
            @__ctrl.MasterPageFile = "~/Masters/BaseTemplate.master";
            // The three keys must match ContentPlaceHolder IDs in the parent master. The delegates
            // run only when the parent instantiates them, so members such as BTSidePanel stay null
            // until then.
            this.AddContentTemplate("SidePanel", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            this.AddContentTemplate("AdditionalColumns", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control3)));
            this.AddContentTemplate("PageContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlPageContent)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only whitespace literals remain at the top level; all visible markup reaches the
            // page through the content templates above.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"


"));
        }

        /// <summary>
        /// The base runs first, then the tree is built, so the parent master and content templates
        /// are known before the page lifecycle goes on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

namespace __ASP {
    using ASP;
    using EVBERA.Web.Studio.Controls.Common;
    using EVBERA.Web.Studio.Masters;
    using EVBERA.Web.CRM;
    using System.Web;
    
    
    /// <summary>
    /// The private constructor means the class is used only through its static member.
    /// </summary>
    internal class FastObjectFactory_products_crm_masters {
        
        private FastObjectFactory_products_crm_masters() {
        }
        
        /// <summary>
        /// Creates a new master instance through the public parameterless constructor, so each call
        /// gets fresh templates and placeholders.
        /// </summary>
        private static object Create_ASP_products_crm_masters_basictemplate_master() {
            return new ASP.products_crm_masters_basictemplate_master();
        }
    }
}
