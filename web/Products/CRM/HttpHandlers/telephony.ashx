<%@ WebHandler Language="C#" Class="EVBERA.Web.CRM.HttpHandlers.TelephonyHandler" %>
