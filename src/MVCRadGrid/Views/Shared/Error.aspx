<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<h2>Sorry, an error occurred while processing your request.</h2>
