<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Products/Community/Modules/Forum/Forum.Master" EnableViewState="false" EnableViewStateMac="true" EnableEventValidation="false" ValidateRequestMode="Disabled" Title="Untitled Page" Inherits="EVBERA.Web.Community.Forum.UserTopics" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ForumPageContent" runat="server">
    <div class="clearFix">
        <asp:PlaceHolder ID="topicListHolder" runat="server" />
    </div>
    <div class="clearFix" style="padding-top: 20px;">
        <asp:PlaceHolder ID="bottomPageNavigatorHolder" runat="server" />
    </div>
</asp:Content>
