<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ListTaskView.ascx.cs" Inherits="EVBERA.Web.CRM.Controls.Tasks.ListTaskView" %>
<asp:PlaceHolder ID="_phListBase" runat="server"></asp:PlaceHolder>
