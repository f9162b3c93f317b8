/*
 * Serves the employee grid one page at a time and keeps all grid state in session: the cached
 * query, sort column, page index, page size and the edit, insert and select markers. Each action
 * changes some of that state and then renders Index with the Employees property, which builds the
 * visible page from that state. Actions that write to the database clear the cached query.
 */
using System.Web.Mvc;
using MVCRadGrid.Models;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using System.Web.Routing;
using System;
using System.Threading;

namespace MVCRadGrid.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {

        /// <summary>
        /// Builds the current page by sorting on the stored column, then skipping and taking rows
        /// by the stored index and size.
        /// </summary>
        private IQueryable Employees
        {
            get
            {
                if (Session["Employees"] == null)
                {
                    Session["Employees"] = new DataClasses1DataContext().LargeEmployees.AsQueryable();
                }
                IQueryable employees = (IQueryable)Session["Employees"];
                if (Session["ColumnToSort"] != null)
                {
                    // System.Linq.Dynamic.Core parses the column name at run time; Sort stores
                    // only names that match a LargeEmployee property.
                    employees = employees.OrderBy((string)Session["ColumnToSort"]);
                }                
                // The page size is reset to 10 on every read, so no other stored value takes
                // effect.
                Session["PageSize"] = 10;
                // For index 2 this skips 20 rows and takes rows 21 to 30. A missing index counts
                // as page 0.
                return employees.Skip((int)(Session["CurrentPageIndex"] ?? 0) * (int)Session["PageSize"]).Take((int)Session["PageSize"]);
            }
            set
            {
                Session["Employees"] = value;
            }
        }

        public ActionResult Index()
        {
            ViewData["Title"] = "Home Page";
            ViewData["Message"] = "Welcome to ASP.NET MVC!";
            // Opening the page always returns to the first page but leaves the sort column as it
            // was.
            Session["CurrentPageIndex"] = 0;            
            return View("Index", Employees);
        }
        
        public ActionResult Sort(string columnName)
        {            
            // Reflection checks the name: "LastName" is stored, while an unknown or null name
            // (looked up as "") clears sorting.
            Session["ColumnToSort"] = typeof(LargeEmployee).GetProperty(columnName ?? "") != null ? columnName : null;           
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult Page(int index)
        {
            // Delays each paging response by half a second before the new page is built.
            System.Threading.Thread.Sleep(500);

            Session["CurrentPageIndex"] = index;            
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult Cancel()
        {
            Session["ItemToEdit"] = null;

            return View("Index", Employees);
        }

        public ActionResult CancelInsert()
        {
            Session["InitInsert"] = null;

            return View("Index", Employees);
        }

        public ActionResult Select(string itemIndex)
        {
            Session["ItemToSelect"] = itemIndex;            
            return View("Index", Employees);
        }

        public ActionResult InitInsert()
        {
            Session["InitInsert"] = true;
            // Clearing the edit marker keeps insert mode and edit mode from being active at the
            // same time; Edit clears the insert marker for the same reason.
            Session["ItemToEdit"] = null;            
            return View("Index", Employees);
        }

        public ActionResult Edit(string itemIndex, int id)
        {
            Session["EmployeeID"] = id;
            Session["ItemToEdit"] = itemIndex;            
            Session["InitInsert"] = null;
            return View("Index", Employees);
        }

        public ActionResult Update()
        {
            DataClasses1DataContext context = new DataClasses1DataContext();                        
            LargeEmployee employee = context.LargeEmployees.Where(g => g.EmployeeID==(int) Session["EmployeeID"]).FirstOrDefault();            
            // Binds onto the entity only those posted form fields named EmployeeID, FirstName or
            // LastName.
            UpdateModel(employee, Request.Form.AllKeys.Where(e => (e.Equals("EmployeeID") || e.Equals("FirstName") || e.Equals("LastName"))).ToArray());
            context.SubmitChanges();            
            // The chained assignment clears all three keys. With the cached query gone, the getter
            // rebuilds it from a new data context on the next read.
            Session["Employees"] = Session["EmployeeID"] = Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }               

        public ActionResult Insert()
        {
            DataClasses1DataContext context = new DataClasses1DataContext();
            LargeEmployee employee = new LargeEmployee();
            UpdateModel(employee, Request.Form.AllKeys.Where(e => (e.Equals("EmployeeID") || e.Equals("FirstName") || e.Equals("LastName"))).ToArray());
            context.LargeEmployees.InsertOnSubmit(employee);            
            context.SubmitChanges();
            Session["Employees"] = null;
            Session["InitInsert"] = null;
            return View("Index", Employees);
        }

        public ActionResult Delete(int? id)
        {            
            DataClasses1DataContext context = new DataClasses1DataContext();            
            LargeEmployee employee = context.LargeEmployees.Where(g => g.EmployeeID == id).FirstOrDefault();            
            context.LargeEmployees.DeleteOnSubmit(employee);
            context.SubmitChanges();
            Session["Employees"] = null;
            Session["ItemToEdit"] = null;
            return View("Index", Employees);
        }

        public ActionResult About()
        {
            ViewData["Title"] = "About Page";

            return View();
        }
    }
}
