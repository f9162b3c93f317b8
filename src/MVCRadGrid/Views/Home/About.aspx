<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<h2><%= ViewData["Title"] %></h2>
<%= Html.ActionLink("Home", "Index") %>
