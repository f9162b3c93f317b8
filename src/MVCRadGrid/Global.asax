<%@ Application Inherits="MVCRadGrid.MvcApplication" Language="C#" %>
