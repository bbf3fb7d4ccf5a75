/*
 * Renders one settings list view whose text comes from the base control's properties rather than
 * fixed resources. Which extra blocks appear depends on CurrentTypeValue. ContactStatus adds an
 * auto-change checkbox and a colour palette, and TaskCategory adds a replacement pop-up and an
 * icon panel. HistoryCategory adds a smaller icon panel. Any other value gets only the shared
 * header, list and action menu. The constructor sets the virtual path, and FrameworkInitialize
 * attaches the render delegate.
 */
using EVBERA.Web.CRM.Controls.Settings;
using EVBERA.Web.CRM.Classes;

namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// products_crm_controls_settings_listitemview_ascx 
    /// </summary>
    public class products_crm_controls_settings_listitemview_ascx : global::EVBERA.Web.CRM.Controls.Settings.ListItemView {
        
        /// <summary>
        /// Static flag shared by all instances; set on first construction.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_listitemview_ascx() {
            // Associates this instance with its markup file path for resolving relative
            // references.
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/ListItemView.ascx";
            if ((global::ASP.products_crm_controls_settings_listitemview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_listitemview_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the current profile to DefaultProfile; throws InvalidCastException for any other
        /// profile type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application to global_asax, with the same cast rule.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlTree Method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_listitemview_ascx __ctrl) {
            // Makes __Render__control1 the only source of this control's output.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes shared markup first, then the type-specific blocks. The TaskCategory branch ends
        /// rendering early, so nothing after that branch is written for task categories.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\r\n<p style=\"margin-bottom: 10px;\">");
            
            #line 7 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Both description paragraphs and the button text are read from base-class properties, so the same
// markup serves every list type.
__w.Write(this.DescriptionText);

            
            #line default
            #line hidden
            __w.Write("</p>\r\n<p style=\"margin-bottom: 20px;\">");
            
            #line 8 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(this.DescriptionTextEditDelete);

            
            #line default
            #line hidden
            __w.Write("</p>\r\n\r\n<div class=\"clearFix\" style=\"margin-bottom: 8px;\">\r\n    <a id=\"createNewItem\" class=\"gray button\">\r\n        <span class=\"plus\">");
            
            #line 11 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Localized caption for the create button, supplied by the base class for the current list type.
__w.Write(this.AddListButtonText);

            
            #line default
            #line hidden
            __w.Write("</span>\r\n    </a>\r\n    ");
            
            #line 13 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // Only the contact-status list gets the checkbox; for every other type the header holds just the
 // create button.
 if (this.CurrentTypeValue == EVBERA.CRM.Core.ListType.ContactStatus)
    {

            
            #line default
            #line hidden
            // The checkbox's id ties it to the label written below through the label's for
            // attribute.
            __w.Write("\r\n    <div style=\"float:right;\">\r\n        <input type=\"checkbox\" style=\"float: left;\" id=\"cbx_ChangeContactStatusWithoutAsking\"\r\n            ");
            
            #line 16 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // The box is rendered checked whenever the nullable tenant setting holds any value, true or
 // false; only a null value leaves it unchecked.
 if(Global.TenantSettings.ChangeContactStatusGroupAuto.HasValue) { 
            
            #line default
            #line hidden
            __w.Write("checked=\"checked\"");
            
            #line 16 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
                                                                                                 } 
            
            #line default
            #line hidden
            // Closes the input tag whether or not the checked attribute was written.
            __w.Write(" />\r\n        <label style=\"float:left; padding: 2px 0 0 4px;\" for=\"cbx_ChangeContactStatusWithoutAsking\">\r\n            ");
            
            #line 18 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.ChangeContactStatusWithoutAskingSettingsLabel);

            
            #line default
            #line hidden
            __w.Write("\r\n        </label>\r\n    </div>\r\n    ");
            
            #line 21 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 } 
            
            #line default
            #line hidden
            // The list is written empty. The menu's data-listitemid and data-relativecount
            // attributes both start as empty strings.
            __w.Write("\r\n</div>\r\n\r\n<ul id=\"listView\">\r\n</ul>\r\n<div id=\"listItemActionMenu\" class=\"studio-action-panel\" data-listitemid=\"\" data-relativecount=\"\">\r\n    <ul class=\"dropdown-content\">\r\n        <li class=\"editItem\"><a class=\"dropdown-item\" onclick=\"EVBERA.CRM.ListItemView.showEditItemPanel();\">");
            
            #line 32 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Edit and delete captions come from the base class, like the other texts in this view.
__w.Write(this.EditText);

            
            #line default
            #line hidden
            __w.Write("</a></li>\r\n        <li class=\"deleteItem\"><a class=\"dropdown-item\" onclick=\"EVBERA.CRM.ListItemView.deleteItem();\">");
            
            #line 33 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(this.DeleteText);

            
            #line default
            #line hidden
            __w.Write("</a></li>\r\n    </ul>\r\n</div>\r\n\r\n");
            
            #line 36 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // The colour palette is written only for contact statuses; other list types get no colorsPanel
 // element.
 if (this.CurrentTypeValue == EVBERA.CRM.Core.ListType.ContactStatus)
{ 
            
            #line default
            #line hidden
            // Sixteen palette spans, each with a colorstyle attribute equal to its class number,
            // e.g. "style12" carries colorstyle "12".
            __w.Write("\r\n<div id=\"colorsPanel\" class=\"studio-action-panel colorsPanelSettings\">\r\n    <span class=\"style1\" colorstyle=\"1\"></span><span class=\"style2\" colorstyle=\"2\"></span><span class=\"style3\" colorstyle=\"3\"></span><span class=\"style4\" colorstyle=\"4\"></span><span class=\"style5\" colorstyle=\"5\"></span><span class=\"style6\" colorstyle=\"6\"></span><span class=\"style7\" colorstyle=\"7\"></span><span class=\"style8\" colorstyle=\"8\"></span>\r\n    <span class=\"style9\" colorstyle=\"9\"></span><span class=\"style10\" colorstyle=\"10\"></span><span class=\"style11\" colorstyle=\"11\"></span><span class=\"style12\" colorstyle=\"12\"></span><span class=\"style13\" colorstyle=\"13\"></span><span class=\"style14\" colorstyle=\"14\"></span><span class=\"style15\" colorstyle=\"15\"></span><span class=\"style16\" colorstyle=\"16\"></span>\r\n</div>\r\n");
            
            #line 39 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
} 
            
            #line default
            #line hidden
            
            #line 40 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // Task-category block: a hidden pop-up for choosing a replacement category on delete, and a
 // category icon picker.
 if (this.CurrentTypeValue == EVBERA.CRM.Core.ListType.TaskCategory)
{ 
            
            #line default
            #line hidden
            // The pop-up body carries display-none, so it is hidden in the output the server
            // sends.
            __w.Write("\r\n\r\n<div id=\"selectItemForReplacePopUpBody\" class=\"display-none\">\r\n    <div id=\"itemForReplaceSelectorContainer\" class=\"headerPanelSmall-splitter\">\r\n        <p>");
            
            #line 44 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.SelectTaskCategoryForReplace);

            
            #line default
            #line hidden
            __w.Write("</p>\r\n    </div>\r\n    <div class=\"big-button-container\">\r\n        <a id=\"deleteItemPopupOK\" class=\"button blue middle\">");
            
            #line 47 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// OK button of the replacement pop-up; only its id and localized caption are written here.
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.OK);

            
            #line default
            #line hidden
            // The cancel link's onclick sets PopupKeyUpActionProvider.EnableEsc to true and then
            // calls jq.unblockUI().
            __w.Write("</a>\r\n        <span class=\"splitter-buttons\"></span>\r\n        <a class=\"button gray middle\" onclick=\"PopupKeyUpActionProvider.EnableEsc = true; jq.unblockUI();\">\r\n            ");
            
            #line 49 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Cancel);

            
            #line default
            #line hidden
            __w.Write("\r\n        </a>\r\n    </div>\r\n</div>\r\n\r\n\r\n<div id=\"iconsPanel_");
            
            #line 54 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// The panel id ends in the numeric value of the list type, so each type gets a distinct id. For
// example, a type whose enum value is 3 gives "iconsPanel_3".
__w.Write((int)this.CurrentTypeValue);

            
            #line default
            #line hidden
            // The task icon panel is sized 148 by 112 pixels and holds the twelve task icons
            // written below.
            __w.Write("\" class=\"iconsPanelSettings studio-action-panel\" style=\"width: 148px;height: 112px;\">\r\n    <label class=\"task_category task_category_call\" title=\"");
            
            #line 55 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Each icon label pairs a CSS class, a localized title and a data-imgName file name.
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Call);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_call.png\"></label>\r\n    <label class=\"task_category task_category_deal\" title=\"");
            
            #line 56 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Deal);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_deal.png\"></label>\r\n    <label class=\"task_category task_category_demo\" title=\"");
            
            #line 57 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Demo);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_demo.png\"></label>\r\n    <label class=\"task_category task_category_email\" title=\"");
            
            #line 58 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Email);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_email.png\"></label>\r\n    <label class=\"task_category task_category_fax\" title=\"");
            
            #line 59 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Fax);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_fax.png\"></label>\r\n    <label class=\"task_category task_category_follow_up\" title=\"");
            
            #line 60 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_FollowUP);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_follow_up.png\"></label>\r\n    <label class=\"task_category task_category_lunch\" title=\"");
            
            #line 61 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Lunch);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_lunch.png\"></label>\r\n    <label class=\"task_category task_category_meeting\" title=\"");
            
            #line 62 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Meeting);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_meeting.png\"></label>\r\n    <label class=\"task_category task_category_note\" title=\"");
            
            #line 63 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Note);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_note.png\"></label>\r\n    <label class=\"task_category task_category_ship\" title=\"");
            
            #line 64 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_Ship);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_ship.png\"></label>\r\n    <label class=\"task_category task_category_social_networks\" title=\"");
            
            #line 65 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_SocialNetworks);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_social_networks.png\"></label>\r\n    <label class=\"task_category task_category_thank_you\" title=\"");
            
            #line 66 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMTaskResource.TaskCategory_ThankYou);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"task_category_thank_you.png\"></label>\r\n</div>\r\n");
            
            #line 68 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // Ends rendering once the task-category markup is out. The history-category check below can only
 // match a different list type, so it is skipped here.
 return;
} 
            
            #line default
            #line hidden
            
            #line 69 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 // History-category block: a smaller icon picker with four event icons.
 if (this.CurrentTypeValue == EVBERA.CRM.Core.ListType.HistoryCategory)
{ 
            
            #line default
            #line hidden
            __w.Write("\r\n<div id=\"iconsPanel_");
            
            #line 71 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Uses the same id scheme as the task panel, the list type's numeric value appended to
// "iconsPanel_".
__w.Write((int)this.CurrentTypeValue);

            
            #line default
            #line hidden
            // The history icon panel is sized 74 by 74 pixels, less than the task panel.
            __w.Write("\" class=\"iconsPanelSettings studio-action-panel\" style=\"width: 74px;height: 74px;\">\r\n    <label class=\"event_category event_category_note\" title=\"");
            
            #line 72 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
// Like the task icons, each label combines a class, a localized title and an image file name.
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.HistoryCategory_Note);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"event_category_note.png\"></label>\r\n    <label class=\"event_category event_category_email\" title=\"");
            
            #line 73 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.HistoryCategory_Email);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"event_category_email.png\"></label>\r\n    <label class=\"event_category event_category_call\" title=\"");
            
            #line 74 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.HistoryCategory_Call);

            
            #line default
            #line hidden
            __w.Write("\" data-imgName=\"event_category_call.png\"></label>\r\n    <label class=\"event_category event_category_meeting\" title=\"");
            
            #line 75 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.HistoryCategory_Meeting);

            
            #line default
            #line hidden
            // Closes the history icon panel; for every other list type nothing is written after
            // the colour-palette check.
            __w.Write("\" data-imgName=\"event_category_meeting.png\"></label>\r\n</div>\r\n");
            
            #line 77 "...\Products\CRM\Controls\Settings\ListItemView.ascx"
 }
    
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first, then the render delegate is attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591
