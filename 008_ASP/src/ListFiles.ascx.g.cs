namespace ASP {
    using System;
    using System.Web.Profile;
    using System.Runtime.CompilerServices;
    using System.Globalization;
    using System.IO;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using EVBERA.Core;
    using EVBERA.Web.Community.Product;
    using EVBERA.Web.Community.Wiki;
    using EVBERA.Web.UserControls.Wiki;
    using EVBERA.Web.UserControls.Wiki.Data;
    
    
    public class products_community_modules_wiki_wikiuc_listfiles_ascx : EVBERA.Web.UserControls.Wiki.UC.ListFiles {
        
        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_wiki_wikiuc_listfiles_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/WikiUC/ListFiles.ascx";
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
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control3() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n            <div>\r\n                <a class = \"linkHeaderMedium\" href=\"");
            @__ctrl.SetStaticString(1, "\" title=\"");
            @__ctrl.SetStaticString(2, "\">\r\n                    ");
            @__ctrl.SetStaticString(3, "</a> &nbsp;\r\n                ");
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control3);
            return @__ctrl;
        }
        
        public void __DataBind__control3(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlAttributeEncode(System.Convert.ToString(base.GetFileLink((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.File).FileName), System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(1, System.Web.HttpUtility.HtmlAttributeEncode(System.Convert.ToString((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.File).UploadFileName, System.Globalization.CultureInfo.CurrentCulture)));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.File).FileName, System.Globalization.CultureInfo.CurrentCulture)));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control4() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdDeleteFile";
            @__ctrl.Text = "Del";
            @__ctrl.OnClientClick = "javascript:return confirm(\'Delete?\');";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control4);
            @__ctrl.Click -= new System.EventHandler(this.cmdDeleteFile_Click);
            @__ctrl.Click += new System.EventHandler(this.cmdDeleteFile_Click);
            return @__ctrl;
        }
        
        public void __DataBinding__control4(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.CommandName = System.Convert.ToString((Container.DataItem as EVBERA.Web.UserControls.Wiki.Data.File).FileName, System.Globalization.CultureInfo.CurrentCulture);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptListFiles() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.rptListFiles = @__ctrl;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "rptListFiles";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.products_community_modules_wiki_wikiuc_listfiles_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"wikiList\">\r\n    "));
            System.Web.UI.WebControls.Repeater @__ctrl1;
            @__ctrl1 = this.@__BuildControlrptListFiles();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
        }
    }
}
