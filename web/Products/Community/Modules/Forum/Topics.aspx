<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Products/Community/Modules/Forum/Forum.Master" EnableViewState="false" EnableViewStateMac="true" EnableEventValidation="false" ValidateRequestMode="Disabled" Title="Untitled Page" Inherits="EVBERA.Web.Community.Forum.Topics" %>
<%@ Import Namespace="EVBERA.Web.Community.Product" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ForumPageContent" runat="server">
    <div class="forumsHeaderBlock header-with-menu" style="margin-bottom: 16px;">
        <span class="header"><%= HttpUtility.HtmlEncode(ForumTitle) %></span>
        <% if (!CommunitySecurity.IsOutsider()) { %><asp:Literal ID="SubscribeLinkBlock" runat="server" />
        <span class="menu-small" style="display: <%= EnableDelete ? "inline-block" : "none" %>"></span>
        <% } %>
    </div>
    <asp:PlaceHolder ID="topicsHolder" runat="server" />
    <div id="errorMessageTopic"></div>
</asp:Content>
