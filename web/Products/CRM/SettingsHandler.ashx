<%@ WebHandler Language="C#" Class="EVBERA.Web.CRM.SettingsHandler" %>
