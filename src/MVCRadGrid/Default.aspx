<%@ Page Language="C#" Inherits="MVCRadGrid._Default" %>
