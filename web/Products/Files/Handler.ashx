<%@ WebHandler Language="C#" Class="EVBERA.Web.Files.Classes.FilesHandler" %>
