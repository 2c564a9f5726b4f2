using System;
using System.Web;
using System.Globalization;
using System.Threading;

namespace SampleHttpModule
{
    // Sample HTTP module to set the culture.
    public class SampleModule : IHttpModule
    {
        // The Init(HttpApplication) method is used to bind the event handlers.
        public void Init(HttpApplication application)
        {
            application.AcquireRequestState +=
            new EventHandler(application_AcquireRequestState);
        }

        public void Dispose()
        {
        }

        // This method does the work in setting the culture to Spanish.
        private void application_AcquireRequestState(object sender, EventArgs e)
        {
            CultureInfo ci = new CultureInfo("es-es");
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }

    public class HtmlHandler : IHttpHandler
    {
        public HtmlHandler()
        {
        }

        public void ProcessRequest(HttpContext context)
        {
            // Retrieve the product ID from the request.
            string ProductID = context.Request.FilePath.
            Substring(context.Request.FilePath.
            IndexOf("/custommodule/") + 18,
            context.Request.FilePath.Length - 23 -
            context.Request.FilePath.
            IndexOf("/custommodule/"));

            // Set up the output stream.
            HttpResponse response = context.Response;

            response.Write("<html>");
            response.Write("<body>");

            // Write out product detail information.
            response.Write("The following is the detail for product ID " + HttpUtility.HtmlEncode(ProductID) + "<Br>");
            response.Write("This product costs: " + String.Format("{0:C}<br>", 49.99));

            response.Write("</body>");
            response.Write("</html>");
        }
        public bool IsReusable
        {
            get { return false; }
        }
    }
}
