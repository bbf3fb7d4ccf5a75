<%@ Page Language="C#" MasterPageFile="~/Products/Community/Modules/Wiki/Wiki.Master" Inherits="EVBERA.Web.Community.Wiki.ListPages" %>
<%@ Register TagPrefix="wiki" Namespace="ASP" Assembly="EVBERA.Web" %>
<%@ Import Namespace="EVBERA.Web.UserControls.Wiki.Resources" %>
<asp:Content ContentPlaceHolderID="WikiContents" runat="server">
    <div class="WikiHeaderBlock"><span class="header"><%= WikiResource.menu_PageIndex %></span></div>
    <asp:PlaceHolder ID="phListEmptyScreen" runat="server">
        <div class="wikiEmpty"><%= WikiResource.wikiNoPages %></div>
    </asp:PlaceHolder>
    <wiki:products_community_modules_wiki_wikiuc_listpages_ascx ID="wikiListPages" runat="server" />
</asp:Content>
