/*
 * Renders the application root through MVC by rewriting the path to the application path, running
 * the MVC handler, and then restoring the original path.
 */
using System;
using System.Web;

namespace MVCRadGrid
{
    public partial class _Default : System.Web.UI.Page 
    {

        public void Page_Load(object sender, EventArgs e)
        {

            string oldPath = Request.Path;
            Context.RewritePath(Request.ApplicationPath, false);
            IHttpHandler mvcHandler = new System.Web.Mvc.MvcHttpHandler();
            mvcHandler.ProcessRequest(System.Web.HttpContext.Current);
            Context.RewritePath(oldPath, false);

        }
    }
}
