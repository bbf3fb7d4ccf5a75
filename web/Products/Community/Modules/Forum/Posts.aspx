<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Products/Community/Modules/Forum/Forum.Master" EnableViewState="false" EnableViewStateMac="true" EnableEventValidation="false" ValidateRequestMode="Disabled" Title="Untitled Page" Inherits="EVBERA.Web.Community.Forum.Posts" %>
<%@ Import Namespace="EVBERA.Web.Community.Product" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ForumPageContent" runat="server">
    <div class="forumsHeaderBlock header-with-menu" style="margin-bottom: 16px;">
        <span class="header"><%= HttpUtility.HtmlEncode(ForumPageTitle) %></span>
        <% if (!CommunitySecurity.IsOutsider()) { %><asp:Literal ID="SubscribeLinkBlock" runat="server" />
        <asp:Literal ID="menuToggle" runat="server" />
        <% } %>
    </div>
    <div class="forum-page-parent">
        <%= ForumPageParentIn %>
        <a id="postParent" class="link underline gray" href="<%= ForumPageParentURL %>">
            <%= HttpUtility.HtmlEncode(ForumPageParentTitle) %>
        </a>
    </div>
    <div id="post_errorMessage"></div>
    <asp:PlaceHolder ID="postListHolder" runat="server" />
            <div id="forumsActionsMenuPanel" class="studio-action-panel">
                <ul id="forumsActions" class="dropdown-content"></ul>
            </div>
</asp:Content>
