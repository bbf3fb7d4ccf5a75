<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Products/Community/Modules/Forum/Forum.Master" EnableViewState="false" EnableViewStateMac="true" EnableEventValidation="false" ValidateRequestMode="Disabled" Title="Untitled Page" Inherits="EVBERA.Web.Community.Forum.Default" %>
<%@ Import Namespace="EVBERA.Web.Community.Forum.Resources" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ForumPageContent" runat="server">
    <asp:PlaceHolder ID="_headerHolder" runat="server">
        <div class="forum_columnHeader">
            <table width="100%" style="height: 100%" border="0" cellpadding="0" cellspacing="0">
                <tr>
                    <td style="padding-left: 5px;" valign="middle">
                        <%= ForumResource.Thread %>
                    </td>
                    <td style="width: 100px;" align="center"
                        valign="middle">
                        <%= ForumResource.TopicCount %>
                    </td>
                    <td style="width: 100px;" align="center"
                        valign="middle">
                        <%= ForumResource.PostCount %>
                    </td>
                    <td style="width: 180px;" valign="middle">
                        <%= ForumResource.RecentUpdate %>
                    </td>
                </tr>
            </table>
        </div>
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="forumListHolder" runat="server" />
</asp:Content>
