/*
 * Builds the wiki file list page on top of Wiki.Master with two content templates. HeadContent
 * writes a stylesheet link and a popup-window script. WikiContents holds a Repeater of files, an
 * EmptyContent placeholder and an upload dialog Container, and its render delegate shows either
 * the repeater, with an add-file button when CanUpload is true, or EmptyContent, depending on
 * HasFiles; the hidden upload box is written in both cases. Each repeater row binds its File data
 * item through base-class helpers for the type class, name, size, links, author and date, plus a
 * delete LinkButton routed to cmdDelete_Click. File dependencies are built once per type in the
 * constructor, cached in static fields, and attached in FrameworkInitialize.
 */
#pragma warning disable 1591

namespace ASP {
    /// <summary>
    /// products_community_modules_wiki_listfiles_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class products_community_modules_wiki_listfiles_aspx : global::EVBERA.Web.Community.Wiki.ListFiles, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page type. Once it is true, constructors reuse the
        /// cached __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// An opaque object from GetWrappedFileDependencies that FrameworkInitialize hands back to
        /// AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Auto-generated constructor.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_community_modules_wiki_listfiles_aspx() {
            string[] dependencies;
            // Set per instance, before the static check.
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/ListFiles.aspx";
            if ((global::ASP.products_community_modules_wiki_listfiles_aspx.@__initialized == false)) {
                // The size must match the ten assignments that follow; an extra index would throw
                // IndexOutOfRangeException.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Masters/ThemeStyles.ascx";
                dependencies[4] = "~/Products/Community/Modules/Wiki/ListFiles.aspx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Products/Community/Master/Community.Master";
                dependencies[8] = "~/Products/Community/Modules/Wiki/Wiki.Master";
                dependencies[9] = "~/Masters/HeadScripts.ascx";
                // The dependencies are assigned before the flag is raised, so the flag never
                // claims a list that has not been stored.
                global::ASP.products_community_modules_wiki_listfiles_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.products_community_modules_wiki_listfiles_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // A direct cast, so it throws InvalidCastException when the profile is of another
                // type.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected new global_asax ApplicationInstance {
            get {
                // Hides the inherited property and casts the same application object to
                // global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControl__control2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl) {
            // HeadContent gets no child controls, only a render delegate, so its markup goes
            // straight to the writer when the page renders.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control2));
        }
        
        /// <summary>
        /// __Render__control2 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control2(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // ToAbsolute turns the app-relative stylesheet path into an absolute URL before it is
            // written into the href.
            __w.Write("\r\n    <link href=\"");
            __w.Write(global::EVBERA.Web.Studio.Utility.CommonLinkUtility.ToAbsolute("~/products/community/modules/wiki/app_themes/default/css/filetype_style.css"));
            // popitup reuses one named window. newwindow starts as '', whose location is
            // undefined, so the first call opens a 404x316 resizable window. Later calls navigate
            // and focus that window while it is open. The first call also sets tidy as the body's
            // onUnload handler if none is set, and tidy closes the popup when the page unloads.
            __w.Write("\"\r\n        rel=\"stylesheet\" type=\"text/css\" />\r\n\r\n    <script language=\"JavaScript\"" +
                    " type=\"text/javascript\">\r\n\r\n        var newwindow = \'\'\r\n        function" +
                    " popitup(url) {\r\n            if (newwindow.location && !newwindow.closed) {\r\n   " +
                    "             newwindow.location.href = url;\r\n                newwindow.focus();\r\n" +
                    "            }\r\n            else {\r\n                newwindow = window.open(url," +
                    " \'htmlname\', \'width=404,height=316,resizable=1\');\r\n            }\r\n\r\n          " +
                    "  if (!document.body.onUnload || document.body.onUnload == null) {\r\n              " +
                    "  document.body.onUnload = tidy;\r\n            }\r\n        }\r\n\r\n        function t" +
                    "idy() {\r\n            if (newwindow.location && !newwindow.closed) {\r\n              " +
                    "  newwindow.close();\r\n            }\r\n        }\r\n   \r\n    </script>\r\n\r\n");
        }
        
        /// <summary>
        /// __BuildControl__control5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control5() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            // Header-template cell placeholder. It shares the ID phDeleteArea with the per-row
            // placeholder, which is allowed because the header and each item are separate repeater
            // items.
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "phDeleteArea";

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // Adds a 100px column for the delete cell; the placeholder's visibility decides
            // whether this column exists.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        <col style=""width: 100px""/>
                    "));

            // Databind @__ctrl
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBinding__control5);
            // Visibility is set only when the header is data-bound, so before DataBind runs the
            // column is shown by default.
            return @__ctrl;

        }
        
        /// <summary>
        /// DataBinding control method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public void __DataBinding__control5(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.PlaceHolder Container;
            Container = ((global::System.Web.UI.WebControls.PlaceHolder)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            // BindingContainer must be a RepeaterItem or the cast throws; it is not read further
            // here.
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 39 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Shows the delete column's col element only when hasFilesToDelete is true. The row
            // delete cells use the same flag, which keeps the header and row column counts equal.
            Container.Visible = hasFilesToDelete;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(global::System.Web.UI.Control __ctrl) {

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));


            // Opens the table and its column widths: the first column takes the remaining width,
            // followed by columns of 150px and 140px, then the optional 100px delete column.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            <table width=""100%"" class=""tableBase"" border=""0"" cellpadding=""10"" cellspacing=""0"">
                <colgroup>
                    <col/>
                    <col style=""width: 150px;""/>
                    <col style=""width: 140px;""/>
                    "));

            global::System.Web.UI.WebControls.PlaceHolder __ctrl1 = this.__BuildControl__control5();


            @__parser.AddParsedSubObject(__ctrl1);

            // Leaves the table open after <tbody>; the footer template built by
            // __BuildControl__control12 closes tbody and table.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </colgroup>
                <tbody>
        "));

        }
        
        /// <summary>
        /// __BuildControl__control7 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control7() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Two static strings and one bound slot, written in the order static 0, bound 0,
            // static 1. The result is <tr class="row"><td class="borderBase TYPE" ..., where TYPE
            // is the file-type class.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);




            @__ctrl.TemplateControl = this;

            @__ctrl.SetStaticString(0, @"
            <tr class=""row"">
                <td class=""borderBase ");

            @__ctrl.SetStaticString(1, @""" style=""padding-left:35px;"">
                    ");
            
            #line 55 "Products\Community\Modules\Wiki\ListFiles.aspx"
            
            #line default
            #line hidden

            // The bound slot stays empty until this handler runs during DataBind.
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBind__control7);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the single bound slot of the row's opening markup from the current repeater item.
        /// </summary>
        public void __DataBind__control7(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl Container;
            Container = ((System.Web.UI.DataBoundLiteralControl)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 56 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // The as cast gives null for a data item that is not a File, and that null is passed
            // on to GetFileTypeClass. Convert.ToString turns a null result into an empty string,
            // which leaves only "borderBase " in the class attribute.
            Container.SetDataBoundString(0, System.Convert.ToString(this.GetFileTypeClass((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control8 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControl__control8() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();

            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Several controls in each row share the same ID; each row is its own repeater item,
            // so the IDs do not collide.
            @__ctrl.ID = "hlFileLink";
            @__ctrl.CssClass = "linkHeaderMedium";

            // Databind @__ctrl
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBinding__control8);
            // Text, tooltip, URL and onclick are all empty until the DataBinding handler below
            // runs.
            return @__ctrl;

        }
        
        /// <summary>
        /// DataBinding control method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public void __DataBinding__control8(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.HyperLink Container;
            Container = ((global::System.Web.UI.WebControls.HyperLink)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 57 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // The tooltip is "{0} - {1}", that is, the file name, a spaced dash, and the size text
            // from GetFileLengthToString. Unlike the helper calls, reading FileSize directly
            // throws NullReferenceException when the data item is not a File.
            Container.ToolTip = System.Convert.ToString(string.Format("{0} - {1}", this.GetFileName((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), EVBERA.Web.Community.Wiki.Common.WikiBasePage.GetFileLengthToString(((long)((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File).FileSize))))    , global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 59 "Products\Community\Modules\Wiki\ListFiles.aspx"
            Container.Text = System.Convert.ToString(this.GetFileName((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 60 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // The href points to the normal view link for the file.
            Container.NavigateUrl = System.Convert.ToString(this.GetFileViewLink((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 61 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Written as a raw onclick attribute on the anchor next to the href, carrying whatever
            // script GetFileViewLinkPopUp returns.
            Container.Attributes["OnClick"] = System.Convert.ToString(this.GetFileViewLinkPopUp((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control9 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control9() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Three static strings and two bound slots, written in the order static 0, author,
            // static 1, date, static 2. This closes the link cell, emits the author and gray date
            // cells, and leaves the row open for the delete cell.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);




            @__ctrl.TemplateControl = this;

            @__ctrl.SetStaticString(0, @"
                </td>
                <td class=""borderBase"">
                    ");
            
            #line 64 "Products\Community\Modules\Wiki\ListFiles.aspx"
            
            #line default
            #line hidden

            @__ctrl.SetStaticString(1, @"
                </td>
                <td class=""borderBase gray-text"">
                    ");
            
            #line 67 "Products\Community\Modules\Wiki\ListFiles.aspx"
            
            #line default
            #line hidden

            @__ctrl.SetStaticString(2, @"
                </td>
                ");
            
            #line 70 "Products\Community\Modules\Wiki\ListFiles.aspx"
            
            #line default
            #line hidden

            // Both bound slots are filled together by one handler when the row is data-bound.
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the author and date slots from the row's File data item.
        /// </summary>
        public void __DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl Container;
            Container = ((System.Web.UI.DataBoundLiteralControl)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 65 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Slot 0 holds GetAuthor's result, which lands in the first borderBase cell after the
            // link.
            Container.SetDataBoundString(0, System.Convert.ToString(this.GetAuthor((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture));
            
            #line default
            #line hidden
            
            #line 68 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Slot 1 holds GetDate's result, which lands in the gray-text cell.
            Container.SetDataBoundString(1, System.Convert.ToString(this.GetDate((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File)), global::System.Globalization.CultureInfo.CurrentCulture));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control11 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControl__control11() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdDelete";
            @__ctrl.CssClass = "linkMedium";

            // Databind @__ctrl
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBinding__control11);
            @__ctrl.Click -= new System.EventHandler(cmdDelete_Click);
            // Removing before adding leaves exactly one cmdDelete_Click subscription on the new
            // button.
            @__ctrl.Click += new System.EventHandler(cmdDelete_Click);
            return @__ctrl;

        }
        
        /// <summary>
        /// DataBinding control method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public void __DataBinding__control11(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.LinkButton Container;
            Container = ((global::System.Web.UI.WebControls.LinkButton)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 71 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // The label comes from the wiki resource strings, so it follows the current UI
            // culture.
            Container.Text = System.Convert.ToString(global::EVBERA.Web.UserControls.Wiki.Resources.WikiResource.cmdDelete, global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 73 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Stores the row's FileName in CommandName, the only per-file value the button carries
            // back on postback.
            Container.CommandName = System.Convert.ToString((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File).FileName, global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 74 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Wraps the confirmation text in a confirm() call whose result is returned. Cancelling
            // the dialog returns false, which stops the postback.
            Container.OnClientClick = System.Convert.ToString(string.Format("javascript:return confirm(\"{0}\");", global::EVBERA.Web.UserControls.Wiki.Resources.WikiResource.cfmDeleteFile)            , global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 75 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // CanDeleteTheFile decides per row; a hidden button is not rendered, but the
            // surrounding cell still is.
            Container.Visible = this.CanDeleteTheFile((BindingContainer.DataItem as global::EVBERA.Web.UserControls.Wiki.Data.File));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control10 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control10() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();

            @__ctrl.TemplateControl = this;
            // Row-level delete cell. Its visibility follows the same flag as the header column so
            // that every row keeps the header's column count.
            @__ctrl.ID = "phDeleteArea";

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // A right-aligned cell wraps the delete button; the closing </td> is added after it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    <td class=""borderBase"" style=""text-align:right;"">
                        "));

            global::System.Web.UI.WebControls.LinkButton __ctrl1 = this.__BuildControl__control11();


            @__parser.AddParsedSubObject(__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </td>
                "));

            // Databind @__ctrl
            @__ctrl.DataBinding+=new System.EventHandler(this.__DataBinding__control10);
            // The placeholder's visibility is decided in its own DataBinding handler, separately
            // from the button's per-file visibility.
            return @__ctrl;

        }
        
        /// <summary>
        /// DataBinding control method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public void __DataBinding__control10(object sender, System.EventArgs e) {
            global::System.Web.UI.WebControls.PlaceHolder Container;
            Container = ((global::System.Web.UI.WebControls.PlaceHolder)(sender));
            global::System.Web.UI.WebControls.RepeaterItem BindingContainer;
            BindingContainer = ((global::System.Web.UI.WebControls.RepeaterItem)(Container.BindingContainer));
            
            #line 78 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // When hasFilesToDelete is false, the whole cell, button included, is left out,
            // regardless of CanDeleteTheFile.
            Container.Visible = hasFilesToDelete;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// __BuildControl__control6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.Control __ctrl) {

            // Row children are added in render order: the opening markup, the file link, the
            // author and date cells, the delete cell, and finally </tr>.
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control7();


            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));


            @__parser.AddParsedSubObject(__ctrl1);

            global::System.Web.UI.WebControls.HyperLink __ctrl2 = this.__BuildControl__control8();


            @__parser.AddParsedSubObject(__ctrl2);

            System.Web.UI.DataBoundLiteralControl __ctrl3 = this.__BuildControl__control9();


            @__parser.AddParsedSubObject(__ctrl3);

            global::System.Web.UI.WebControls.PlaceHolder __ctrl4 = this.__BuildControl__control10();


            @__parser.AddParsedSubObject(__ctrl4);

            // Closes the row that was opened by the first bound literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </tr>
        "));

        }
        
        /// <summary>
        /// __BuildControl__control12 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(global::System.Web.UI.Control __ctrl) {

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));


            // Closes the tbody and table that the header template opened.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </tbody>
            </table>
        "));

        }
        
        /// <summary>
        /// __BuildControlrptFilesList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater __BuildControlrptFilesList() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.rptFilesList = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The header and footer are instantiated once each, and the item template once per
            // data item. Nothing renders until DataBind is called with a data source.
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control4));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            // Without this footer, the table opened in the header would be left unclosed.
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control12));
            @__ctrl.ID = "rptFilesList";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlEmptyContent control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlEmptyContent() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            // The placeholder has no children here, so anything it shows must come from code that
            // uses the inherited EmptyContent field.
            this.EmptyContent = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "EmptyContent";
            return @__ctrl;
        }

        /// <summary>
        /// __BuildControl__control13 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control13() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();

            // This header content is written by a render delegate alone, with no child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control13));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control13 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control13(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // The resource text is written as-is, without HTML encoding.
            __w.Write(global::EVBERA.Web.UserControls.Wiki.Resources.WikiResource.wikiFileUploadSubject);
        }
        
        /// <summary>
        /// __BuildControlfuFile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload __BuildControlfuFile() {
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            this.fuFile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "fuFile";
            // Fills the container's width; the size attribute of 77 is also rendered on the input.
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Percentage(100D);
            @__ctrl.Attributes.Add("size", "77");
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlcmdFileUpload control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControlcmdFileUpload() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.cmdFileUpload = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdFileUpload";
            @__ctrl.CssClass = "button blue middle";
            // Calls ShowUploadintProcess without returning a value, so the loading indicator
            // appears and the postback to cmdFileUpload_Click still happens.
            @__ctrl.OnClientClick = "javascript:ShowUploadintProcess();";
            @__ctrl.Click -= new System.EventHandler(cmdFileUpload_Click);
            // Removing before adding keeps a single cmdFileUpload_Click subscription.
            @__ctrl.Click += new System.EventHandler(cmdFileUpload_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlcmdFileUploadCancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControlcmdFileUploadCancel() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            this.cmdFileUploadCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdFileUploadCancel";
            @__ctrl.CssClass = "button gray middle";
            // A javascript: URL, so clicking it calls HideUploadFileBox on the client and never
            // posts back.
            @__ctrl.NavigateUrl = "javascript:HideUploadFileBox();";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control14 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControl__control14() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();

            global::System.Web.UI.WebControls.FileUpload __ctrl1 = this.__BuildControlfuFile();


            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // The child order fixes the indices the render delegate uses: 0 is fuFile, 1 is the
            // upload button, and 2 is the cancel link.
            @__parser.AddParsedSubObject(__ctrl1);

            global::System.Web.UI.WebControls.LinkButton __ctrl2 = this.__BuildControlcmdFileUpload();


            @__parser.AddParsedSubObject(__ctrl2);

            global::System.Web.UI.WebControls.HyperLink __ctrl3 = this.__BuildControlcmdFileUploadCancel();


            @__parser.AddParsedSubObject(__ctrl3);

            // The render delegate replaces normal child rendering, so any control added here must
            // also be rendered explicitly in __Render__control14.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control14));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control14 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control14(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                <div id=\"wikiUpload_Normal\">\r\n                    ");
            // Index 0 is the file input, placed inside the wikiUpload_Normal div.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                    <div class=\"wikiMaxFileSizeBlock\">\r\n                        ");
            // The size-limit text from GetMaxFileUploadString goes between the input and the
            // buttons.
            __w.Write(this.GetMaxFileUploadString());
            __w.Write("</div>\r\n                    <div class=\"middle-button-container\">\r\n" +
                    "                        ");
            // Index 1 is the upload button, separated from index 2, the cancel link, by an empty
            // splitter span.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                       <span class=\"splitter-buttons\"></span>\r\n                        ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                    </div>\r\n                </div>\r\n            ");
        }
        
        /// <summary>
        /// __BuildControlUploadFileContainer control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::EVBERA.Web.Studio.Controls.Common.Container __BuildControlUploadFileContainer() {
            global::EVBERA.Web.Studio.Controls.Common.Container @__ctrl;
            @__ctrl = new global::EVBERA.Web.Studio.Controls.Common.Container();
            this.UploadFileContainer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "UploadFileContainer";

            global::System.Web.UI.WebControls.PlaceHolder __ctrl1 = this.__BuildControl__control13();


            // Setting Header
            @__ctrl.Header = __ctrl1;
            global::System.Web.UI.WebControls.PlaceHolder __ctrl2 = this.__BuildControl__control14();


            // Setting Body
            @__ctrl.Body = __ctrl2;
            // The header placeholder holds the subject text and the body placeholder holds the
            // input and buttons; both are assigned to the container rather than added as parsed
            // children.
            return @__ctrl;
        }

        /// <summary>
        /// __BuildControl__control3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.WebControls.Repeater __ctrl1 = this.__BuildControlrptFilesList();


            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));


            // The order fixes the indices used in __Render__control3: 0 is the repeater, 1 is
            // EmptyContent, and 2 is the upload container.
            @__parser.AddParsedSubObject(__ctrl1);

            global::System.Web.UI.WebControls.PlaceHolder __ctrl2 = this.__BuildControlEmptyContent();


            @__parser.AddParsedSubObject(__ctrl2);

            global::EVBERA.Web.Studio.Controls.Common.Container __ctrl3 = this.__BuildControlUploadFileContainer();


            @__parser.AddParsedSubObject(__ctrl3);

            // The render delegate controls which of the three children appear and where.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control3));
        }
        
        /// <summary>
        /// __Render__control3 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control3(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\r\n    ");
            
            #line 1 "Products\Community\Modules\Wiki\ListFiles.aspx"
            // Branch example: with HasFiles true and CanUpload false, the repeater is written
            // inside a div with no add button. With HasFiles false, only EmptyContent is written
            // and the add button is skipped even when CanUpload is true.
            if ((this.HasFiles))
            {
            
            #line default
            #line hidden
                
            #line 1 "Products\Community\Modules\Wiki\ListFiles.aspx"
                if ((this.CanUpload))
                {
            
            #line default
            #line hidden
            // The add-file anchor calls the client function ShowUploadFileBox; it has no href and
            // never posts back.
            __w.Write("\r\n    <div>\r\n        <a class=\"gray button\" id=\"cmdUploadFile\" onclick=\"ShowU" +
                    "ploadFileBox();\">\r\n            <span class=\"plus\">\r\n                ");
            __w.Write(global::EVBERA.Web.UserControls.Wiki.Resources.WikiResource.menu_AddNewFile);
            __w.Write("\r\n            </span>\r\n        </a>\r\n    </div>\r\n    <br/>\r\n    ");
            
            #line 13 "Products\Community\Modules\Wiki\ListFiles.aspx"
                }
            
            #line default
            #line hidden
            __w.Write("\r\n    <div>\r\n    ");
            // Index 0 is the repeater, rendered only in the has-files branch.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    </div>\r\n    ");
            
            #line 18 "Products\Community\Modules\Wiki\ListFiles.aspx"
            }
            else
            {
            
            #line default
            #line hidden
            // Index 1, EmptyContent, is the only content written when there are no files.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    ");
            
            #line 21 "Products\Community\Modules\Wiki\ListFiles.aspx"
            }
            
            #line default
            #line hidden
            // The overlay and the upload box start hidden with display:none and are written in
            // both branches, so the box can still be opened.
            __w.Write("\r\n    \r\n    <div id=\"wiki_blockOverlay\" class=\"wikiBlockOverlay\" style=\"display:" +
                    " none;\"></div>\r\n    <div id=\"wiki_UploadFileBox\" class=\"blockMsg blockPage\"" +
                    " style=\"display: none;\">\r\n        ");
            // Index 2, the upload Container, is placed inside the hidden upload box.
            parameterContainer.Controls[2].RenderControl(__w);
            // ShowUploadintProcess calls LoadingBanner.showLoaderBtn on the upload box. The upload
            // button's client click calls it before posting back.
            __w.Write("\r\n    </div>\r\n\r\n    <script type=\"text/javascript\">\r\n        function ShowUpload" +
                    "intProcess() {\r\n            LoadingBanner.showLoaderBtn(\"#wiki_UploadFileBox\");\r\n" +
                    "        }\r\n        \r\n    </script>\r\n\r\n");
        }
        
        /// <summary>
        /// __BuildControlTree method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(products_community_modules_wiki_listfiles_aspx __ctrl) {

            // The master page is set before the two content templates are registered against it.
            __ctrl.MasterPageFile = "~/Products/Community/Modules/Wiki/Wiki.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = true;
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            // HeadContent and WikiContents must match placeholder names in the master page chain;
            // each builder runs when its placeholder is instantiated.
            this.AddContentTemplate("WikiContents", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control3)));

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));


            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));


            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the tree is built, and then the cached dependencies
            // from the constructor are attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.products_community_modules_wiki_listfiles_aspx.@__fileDependencies);
            // Turns request validation off for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// GetTypeHashCode method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same fixed constant from every instance of this page type.
            return -1843971841;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Adds nothing; request handling is left to the base page.
            base.ProcessRequest(context);

        }
    }
}

#pragma warning restore 1591
