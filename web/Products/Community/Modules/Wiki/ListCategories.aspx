<%@ Page Language="C#" MasterPageFile="~/Products/Community/Modules/Wiki/Wiki.Master" Inherits="EVBERA.Web.Community.Wiki.ListCategories" %>
<%@ Import Namespace="EVBERA.Web.UserControls.Wiki.Resources" %>
<%@ Import Namespace="System.Collections.Generic" %>
<asp:Content ContentPlaceHolderID="WikiContents" runat="server">
    <div class="WikiHeaderBlock"><span class="header"><%= WikiResource.menu_Categories %></span></div>
    <asp:Repeater ID="rptCategoryList" runat="server">
        <HeaderTemplate><div class="wikiList"></HeaderTemplate>
        <ItemTemplate>
            <div><a class="linkMedium" href="Default.aspx?cat=<%# HttpUtility.UrlEncode(((KeyValuePair<string, int>)Container.DataItem).Key) %>"><%# HttpUtility.HtmlEncode(((KeyValuePair<string, int>)Container.DataItem).Key) %></a>
                <span class="gray-text">(<%# ((KeyValuePair<string, int>)Container.DataItem).Value %>)</span></div>
        </ItemTemplate>
        <FooterTemplate></div></FooterTemplate>
    </asp:Repeater>
    <asp:PlaceHolder ID="EmptyContent" runat="server">
        <div class="wikiEmpty"><%= WikiResource.wikiNoCategories %></div>
    </asp:PlaceHolder>
</asp:Content>
