<%@ Page Language="C#" MasterPageFile="~/Products/Files/Masters/BasicTemplate.Master" Inherits="EVBERA.Web.Files._Default" EnableViewState="false" %>
<%@ Import Namespace="EVBERA.Web.Files.Resources" %>
<%@ Register TagPrefix="sc" Namespace="EVBERA.Web.Studio.Controls.Common" Assembly="EVBERA.Web" %>
<asp:Content ContentPlaceHolderID="BTPageContent" runat="server">
    <asp:PlaceHolder ID="DesktopHolder" runat="server" />
    <sc:NotFoundControl ID="NotFound" runat="server" Visible="false" />
    <asp:PlaceHolder ID="FolderHolder" runat="server">
        <div class="page-title"><h1 id="filesFolderTitle"><%= Title %></h1></div>
        <div id="filesBar" class="files-bar">
            <% if (!IsShared) { %>
            <a id="filesUpload" class="button blue"><%= FilesUCResource.ButtonUpload %></a>
            <input type="file" id="filesUploadInput" multiple="multiple" />
            <input type="text" id="filesNewFolderTitle" class="textEdit" placeholder="<%= FilesUCResource.NewFolderTitle %>" />
            <a id="filesCreateFolder" class="button"><%= FilesUCResource.ButtonCreateFolder %></a>
            <a id="filesDelete" class="button"><%= FilesUCResource.ButtonDelete %></a>
            <a id="filesShare" class="button"><%= FilesUCResource.ButtonShare %></a>
            <% } %>
        </div>
        <asp:PlaceHolder ID="ContentHolder" runat="server" />
    </asp:PlaceHolder>
</asp:Content>
