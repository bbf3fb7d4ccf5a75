/*
 * Renders a wiki page's version history: a script in the page head, a table with one row per
 * stored version, and a compare button below it. The constructor fills static fields with the
 * page's file dependencies on its first run, and FrameworkInitialize then builds the control tree,
 * attaching two content templates to the Wiki master. Each table row is built by creating six
 * controls in a fixed order, and the row render method reads them back by position. Any change to
 * one of those two methods must therefore be matched in the other. Every row is bound to a page
 * object, and that object's Version sets the row's label, its radio selection and its revert
 * command.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using EVBERA.Web.Community.Wiki;
using EVBERA.Web.Community.Product;
using EVBERA.Web.UserControls.Wiki;
using EVBERA.Web.UserControls.Wiki.Resources;
using System.Web.UI.WebControls;
using WikiDataPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace ASP
{
    public partial class products_community_modules_wiki_pagehistorylist_aspx : EVBERA.Web.Community.Wiki.PageHistoryList, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        #region Declarations

        /// <summary>
        /// Set after the first constructor run, so the dependency list is built once and then
        /// shared by every instance of the page.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the wrapped dependency list. FrameworkInitialize hands it to
        /// AddWrappedFileDependencies on every request, so it must be filled by the constructor
        /// first.
        /// </summary>
        private static object __fileDependencies;

        #endregion

        #region Standard Code

        [DebuggerNonUserCode()]
        public products_community_modules_wiki_pagehistorylist_aspx()
        {
            // The page's own location; the same path also appears in the dependency list below.
            AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/PageHistoryList.aspx";
            if (!__initialized)
            {
                // Lists this page, the chain of master pages and the style and script user
                // controls. A change to any of these files is tracked as a change to the page.
                __fileDependencies = GetWrappedFileDependencies(new string[]
                                                                  {
                                                                    "~/Masters/BaseTemplate.master",
                                                                    "~/Masters/HeadStyles.ascx",
                                                                    "~/Masters/CommonStyles.ascx",
                                                                    "~/Products/Community/Modules/Wiki/PageHistoryList.aspx",
                                                                    "~/Masters/ThemeStyles.ascx",
                                                                    "~/Masters/BodyScripts.ascx",
                                                                    "~/Masters/CommonBodyScripts.ascx",
                                                                    "~/Products/Community/Master/Community.Master",
                                                                    "~/Products/Community/Modules/Wiki/Wiki.Master",
                                                                    "~/Masters/HeadScripts.ascx"
                                                                  });
                __initialized = true;
            }
        }

        /// <summary>
        /// Casts the running application to the global_asax type, so it throws InvalidCastException
        /// if the application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get { return ((global_asax) (Context.ApplicationInstance)); }
        }

        /// <summary>
        /// Exposes the request's profile as DefaultProfile, with the same cast rule as
        /// ApplicationInstance.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return ((System.Web.Profile.DefaultProfile) (Context.Profile)); }
        }

        #endregion

        #region Control Tree Code

        [DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl)
        {
            // The head content has no child controls; this delegate writes all of its markup
            // directly at render time.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control2));
        }

        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            // Defines VersionRevernConfirm, which every revert link calls through its
            // OnClientClick string. The two names must stay spelled identically.
            __w.Write("\r\n\r\n    <script language=\"javascript\" type=\"text/javascript\">\r\n\r\n        function VersionRevernConfirm() {\r\n            return confirm('");
            // The resource text is placed unescaped inside a single-quoted script string. It must
            // therefore contain no single quote or line break.
            __w.Write(WikiResource.wikiRevertConfirm);
            __w.Write("');\r\n        }\r\n             \r\n    </script>\r\n\r\n");
        }

        [DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The header template opens a six-column table: three 15px columns, a 140px column, a
            // flexible one and a 120px one. Each item row emits exactly six cells to fill them,
            // and the footer template closes the table.
            @__parser.AddParsedSubObject(new LiteralControl("\r\n            <table class=\"tableBase\" cellpadding=\"10\" cellspacing=\"0\">\r\n                <colgroup>\r\n                    <col style=\"width: 15px\"/>\r\n                    <col style=\"width: 15px\"/>\r\n                    <col style=\"width: 15px\"/>\r\n                    <col style=\"width: 140px\"/>\r\n                    <col/>\r\n                    <col style=\"width: 120px\"/>\r\n                </colgroup>\r\n                <tbody>\r\n        "));
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControl__control6()
        {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litDiff";
            // litDiff is bound on every row, but with Visible false its padded version text never
            // reaches the output.
            @__ctrl.Visible = false;
            @__ctrl.DataBinding += new EventHandler(this.__DataBinding__control6);
            return @__ctrl;
        }

        public void __DataBinding__control6(object sender, EventArgs e)
        {
            Literal Target = ((Literal)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

            // Pads single-digit versions with one leading zero. For example, version 7 gives "07",
            // version 12 stays "12", and version 0 gives "00".
            Target.Text = Convert.ToString((((WikiDataPage) Container.DataItem).Version > 9) ? ((WikiDataPage) Container.DataItem).Version.ToString() : ("0" + ((WikiDataPage) Container.DataItem).Version.ToString()), System.Globalization.CultureInfo.CurrentCulture);
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink __BuildControl__control7()
        {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            // The stylesheet-theme skin is applied before ID and CssClass are set, so those
            // explicit values take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
#line 50 "PageHistoryList.aspx"
            @__ctrl.ID = "HyperLink1";

#line default
#line hidden
            @__ctrl.CssClass = "linkHeaderMedium";
            @__ctrl.DataBinding += new EventHandler(this.__DataBinding__control7);
            return @__ctrl;
        }

        public void __DataBinding__control7(object sender, EventArgs e)
        {
            HyperLink Target = ((HyperLink)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

#line 50 "PageHistoryList.aspx"
            // The link text is the unpadded version, and the target comes from GetPageViewLink for
            // the same page object. Version 7 shows "7" here but "07" in litDiff.
            Target.Text = Convert.ToString(((WikiDataPage) Container.DataItem).Version, System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            Target.NavigateUrl = Convert.ToString(GetPageViewLink(((WikiDataPage)(Container.DataItem))), System.Globalization.CultureInfo.CurrentCulture);
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton __BuildControl__control8()
        {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
#line 51 "PageHistoryList.aspx"
            @__ctrl.ID = "rbOldDiff";

#line default
#line hidden
            @__ctrl.CssClass = "wikiDiffRadion";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EVBERA.Community.Wiki.PageHistoryVersionSelected(this);");
            // Binding adds a _Version attribute carrying the row's version, so the onclick handler
            // can read the version from the button it receives as this.
            @__ctrl.DataBinding += new EventHandler(this.__DataBinding__control8);
            return @__ctrl;
        }

        public void __DataBinding__control8(object sender, EventArgs e)
        {
            RadioButton Target = ((RadioButton)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

            ((System.Web.UI.IAttributeAccessor)(Target)).SetAttribute("style", Convert.ToString((Container.ItemIndex == 0) ? "display:none" : "", System.Globalization.CultureInfo.CurrentCulture));
#line 51 "PageHistoryList.aspx"
            ((System.Web.UI.IAttributeAccessor)(Target)).SetAttribute("_Version", Convert.ToString(((WikiDataPage) Container.DataItem).Version, System.Globalization.CultureInfo.CurrentCulture));

#line default
#line hidden
            // Row 1 starts checked, so the second bound version is the default old side. With a
            // single row, no old-side button is checked.
            Target.Checked = (Container.ItemIndex == 1);
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton __BuildControl__control9()
        {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
#line 52 "PageHistoryList.aspx"
            @__ctrl.ID = "rbNewDiff";

#line default
#line hidden
            @__ctrl.CssClass = "wikiDiffRadion";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:EVBERA.Community.Wiki.PageHistoryVersionSelected(this);");
            @__ctrl.DataBinding += new EventHandler(this.__DataBinding__control9);
            return @__ctrl;
        }

        public void __DataBinding__control9(object sender, EventArgs e)
        {
            RadioButton Target = ((RadioButton)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

            ((System.Web.UI.IAttributeAccessor)(Target)).SetAttribute("style", Convert.ToString((Container.ItemIndex != 0) ? "display:none" : "", System.Globalization.CultureInfo.CurrentCulture));
#line 52 "PageHistoryList.aspx"
            ((System.Web.UI.IAttributeAccessor)(Target)).SetAttribute("_Version", Convert.ToString(((WikiDataPage) Container.DataItem).Version, System.Globalization.CultureInfo.CurrentCulture));

#line default
#line hidden
            // Checked only on row 0, so the first bound version is the default new side, and only
            // one new-side button is ever visible.
            Target.Checked = (Container.ItemIndex == 0);
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control10()
        {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Holds three static strings and two bound strings, which render interleaved as static
            // 0, date, static 1, author, static 2. Together they close the new-side cell and open
            // the date, author and right-aligned cells.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);

#line default
#line hidden
            @__ctrl.TemplateControl = this;
#line 55 "PageHistoryList.aspx"
            @__ctrl.SetStaticString(0, "\r\n                </td>\r\n                <td  class=\"borderBase gray-text\">\r\n                    ");

#line default
#line hidden
#line 55 "PageHistoryList.aspx"
            @__ctrl.SetStaticString(1, "\r\n                </td>\r\n                <td class=\"borderBase\">\r\n                    ");

#line default
#line hidden

#line 55 "PageHistoryList.aspx"
            @__ctrl.SetStaticString(2, "\r\n                </td>\r\n                <td class=\"borderBase\" style=\"text-align:right\">\r\n                    ");

#line default
#line hidden
            @__ctrl.DataBinding += new EventHandler(this.__DataBind__control10);
            return @__ctrl;
        }

        public void __DataBind__control10(object sender, EventArgs e)
        {
            System.Web.UI.DataBoundLiteralControl Target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

            // Bound slot 0 takes GetDate and slot 1 takes GetAuthor for the row's page. Swapping
            // the slot numbers would swap the date and author columns.
            Target.SetDataBoundString(0, Convert.ToString(GetDate(((WikiDataPage)(Container.DataItem))), System.Globalization.CultureInfo.CurrentCulture));
            
            Target.SetDataBoundString(1, Convert.ToString(GetAuthor(((WikiDataPage)(Container.DataItem))), System.Globalization.CultureInfo.CurrentCulture));
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControl__control11()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
#line 57 "PageHistoryList.aspx"
            @__ctrl.ID = "cmdRevert";

#line default
#line hidden
            @__ctrl.CssClass = "linkMedium";
            // The client confirm runs first. If the user cancels, false is returned, the postback
            // is skipped and cmdRevert_Click never fires.
            @__ctrl.OnClientClick = "javascript:return VersionRevernConfirm();";
            @__ctrl.DataBinding += new EventHandler(this.__DataBinding__control11);
            // Removing the handler before adding it keeps cmdRevert_Click subscribed at most once
            // on this button.
            @__ctrl.Click -= new EventHandler(this.cmdRevert_Click);
            @__ctrl.Click += new EventHandler(this.cmdRevert_Click);
            return @__ctrl;
        }

        public void __DataBinding__control11(object sender, EventArgs e)
        {
            LinkButton Target = ((LinkButton)(sender));
            RepeaterItem Container = ((RepeaterItem)(Target.BindingContainer));

#line 57 "PageHistoryList.aspx"
            Target.Text = Convert.ToString(WikiResource.cmdRevert, System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
            // CommandName holds the row's version as text, giving the single shared Click handler
            // a value specific to each row.
            Target.CommandName = Convert.ToString(((WikiDataPage) Container.DataItem).Version, System.Globalization.CultureInfo.CurrentCulture);
            // Only row 0 lacks a revert link; every later row gets one, subject to the outsider
            // check at render time.
            Target.Visible = !(Container.ItemIndex == 0);
        }

        [DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser=((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.WebControls.Literal @__ctrl1;
            // The six controls are added in this order: litDiff, HyperLink1, rbOldDiff, rbNewDiff,
            // the data-bound literal, cmdRevert. __Render__control5 reads them as Controls[0] to
            // Controls[5], so inserting or reordering one shifts every index.
            @__ctrl1 = this.__BuildControl__control6();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.HyperLink @__ctrl2;
            @__ctrl2 = this.__BuildControl__control7();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.RadioButton @__ctrl3;
            @__ctrl3 = this.__BuildControl__control8();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.RadioButton @__ctrl4;
            @__ctrl4 = this.__BuildControl__control9();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.DataBoundLiteralControl @__ctrl5;
            @__ctrl5 = this.__BuildControl__control10();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.LinkButton @__ctrl6;
            @__ctrl6 = this.__BuildControl__control11();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl6);

            // From here on the row's markup comes from __Render__control5 instead of the default
            // rendering of child controls.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control5));
        }

        private void __Render__control5(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\r\n            <tr class=\"row\">                \r\n                <td class=\"borderBase\" style=\"text-align:center\">\r\n                    ");
            // The first cell holds both the hidden litDiff and the version link.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n                <td class=\"borderBase\">\r\n                    ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n                <td class=\"borderBase\">\r\n                    ");
            parameterContainer.Controls[3].RenderControl(__w);
            // Index 4 is the data-bound literal, whose last static string opens the right-aligned
            // cell that the revert link fills.
            parameterContainer.Controls[4].RenderControl(__w);

            // Outsiders still get the sixth cell, but it is empty. Other users see the revert link
            // on every row except the first, which binding already hid.
            if (!CommunitySecurity.IsOutsider())
            {
                parameterContainer.Controls[5].RenderControl(__w);
                __w.Write("\r\n                    ");
            }
                
            // Closes the sixth cell and the row whether or not the revert link was written, so the
            // table keeps six cells per row.
            __w.Write("\r\n                </td>\r\n            </tr>\r\n        ");
        }

        [DebuggerNonUserCode()]
        private void __BuildControl__control12(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            @__parser.AddParsedSubObject(new LiteralControl("\r\n                </tbody>\r\n            </table>\r\n        "));
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater __BuildControlrptPageHistory()
        {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();

#line default
#line hidden
            // Assigns the page's rptPageHistory field, so the repeater can be reached by name
            // outside this builder.
            this.rptPageHistory = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control4));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            // The header and footer templates open and close the table around the rows. The item
            // template runs once for each data item when the repeater is bound.
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control12));
#line 40 "PageHistoryList.aspx"
            @__ctrl.ID = "rptPageHistory";

#line default
#line hidden
            return @__ctrl;
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlcmdDiff()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

#line default
#line hidden
            // Assigns the cmdDiff field in the same way. Its Click event posts back to
            // cmdDiff_Click with no client-side confirm.
            this.cmdDiff = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
#line 64 "PageHistoryList.aspx"
            @__ctrl.ID = "cmdDiff";

#line default
#line hidden
            @__ctrl.CssClass = "button blue big";
            // Removing the handler before adding it keeps cmdDiff_Click subscribed at most once.
            @__ctrl.Click -= new EventHandler(this.cmdDiff_Click);
            @__ctrl.Click += new EventHandler(this.cmdDiff_Click);
            return @__ctrl;
        }

        [DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor @__parser=((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.WebControls.Repeater @__ctrl1;
            @__ctrl1 = this.__BuildControlrptPageHistory();

#line default
#line hidden
            @__parser.AddParsedSubObject(@__ctrl1);

#line default
#line hidden

#line default
#line hidden
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControlcmdDiff();

#line default
#line hidden
            // The repeater becomes Controls[0] and the compare button Controls[1] of the content
            // container, matching the indexes read in __Render__control3.
            @__parser.AddParsedSubObject(@__ctrl2);

            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control3));
        }

        private void __Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\r\n    ");
            // Only WikiPageTitle is HTML-encoded. WikiPageIn and WikiPageURL are written as they
            // are, so they must already be valid markup and a valid attribute value.
            __w.Write(WikiPageIn);
            __w.Write("\r\n    <a id=\"WikiPage\" class=\"link underline gray\" href=\"");
            __w.Write(WikiPageURL);
            __w.Write("\">");
            __w.Write(System.StringExtension.HtmlEncode(WikiPageTitle));
            __w.Write("</a>\r\n    <div style=\"margin: 15px 0;\">\r\n\r\n    ");
            // The history table goes inside a div with vertical margins, and the compare button
            // follows in its own container below.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n    </div>\r\n    <div class = \"big-button-container\">\r\n        ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n    </div>\r\n");
        }

        #endregion
}
}

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class products_community_modules_wiki_pagehistorylist_aspx : EVBERA.Web.Community.Wiki.PageHistoryList, System.Web.SessionState.IRequiresSessionState {
        #region Control Tree

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(products_community_modules_wiki_pagehistorylist_aspx __ctrl) {

#line 4 "pagehistorylist.aspx"
            // The master must be set while the tree is built, before PreInit ends. The names given
            // to AddContentTemplate below must match content placeholders in that master.
            __ctrl.MasterPageFile = @"~/Products/Community/Modules/Wiki/Wiki.Master";

#line default
#line hidden
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
#line 1 "pagehistorylist.aspx"
            // Culture is initialised during tree building, before any template content is
            // instantiated or rendered.
            this.InitializeCulture();
#line default
#line hidden
            // HeadContent receives the confirmation script, and WikiContents receives the history
            // table and the compare button.
            this.AddContentTemplate(@"HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            this.AddContentTemplate(@"WikiContents", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control3)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // These are the whitespace literals found outside the content blocks in the page
            // markup.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
        }

        #endregion

        #region Wrapper Type Model

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Runs base initialisation, then builds the control tree, then registers the
            // dependencies that the constructor stored in the static field.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request validation is switched off for this page after the control tree exists.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        #endregion

        #region Check Method

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant; nothing in this class computes it from state.
            return 1050480246;
        }

        #endregion

        #region Other Code

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the request straight to the base implementation, which is also how the
            // IHttpHandler interface declared on the other partial part is served.
            base.ProcessRequest(context);
        }

        #endregion
    }
}
