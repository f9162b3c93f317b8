<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<title><%= ViewData["Title"] %></title>
<h2><%= ViewData["Message"] %></h2>
<table>
<tr><% foreach (string column in new[] { "EmployeeID", "FirstName", "LastName" }) { %><th><%= Html.ActionLink(column, "Sort", new { columnName = column }) %></th><% } %></tr>
<% int row = 0; foreach (LargeEmployee e in (IQueryable)Model) { string index = (row++).ToString(); %>
<% if (index.Equals(Session["ItemToEdit"])) { %>
<tr><td colspan="4"><% using (Html.BeginForm("Update", "Home")) { %><%= e.EmployeeID %> <%= Html.TextBox("FirstName", e.FirstName) %> <%= Html.TextBox("LastName", e.LastName) %>
<input type="submit" value="Update" /> <%= Html.ActionLink("Cancel", "Cancel") %><% } %></td></tr>
<% } else { %>
<tr<%= index.Equals(Session["ItemToSelect"]) ? " style=\"background:yellow\"" : "" %>><td><%= e.EmployeeID %></td><td><%: e.FirstName %></td><td><%: e.LastName %></td>
<td><%= Html.ActionLink("Select", "Select", new { itemIndex = index }) %> <%= Html.ActionLink("Edit", "Edit", new { itemIndex = index, id = e.EmployeeID }) %> <%= Html.ActionLink("Delete", "Delete", new { id = e.EmployeeID }) %></td></tr>
<% } } %>
</table>
<% int count = ((IQueryable<LargeEmployee>)Session["Employees"]).Count(), size = (int)Session["PageSize"]; %>
<p><% for (int page = 0; page * size < count; page++) { %><%= Html.ActionLink((page + 1).ToString(), "Page", new { index = page }) %> <% } %></p>
<p><%= Html.ActionLink("Insert", "InitInsert") %> <%= Html.ActionLink("About", "About") %></p>
<% if (Session["InitInsert"] != null) using (Html.BeginForm("Insert", "Home")) { %>
<%= Html.TextBox("EmployeeID") %> <%= Html.TextBox("FirstName") %> <%= Html.TextBox("LastName") %>
<input type="submit" value="Insert" /> <%= Html.ActionLink("Cancel", "CancelInsert") %>
<% } %>
