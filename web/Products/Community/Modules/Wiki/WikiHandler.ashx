<%@ WebHandler Language="C#" Class="EVBERA.Web.Community.Wiki.WikiHandler" %>
