/*
 * Loads a CultureData assembly from the site's bin folder and writes its flag caption and flag
 * image, first under the request's incoming culture and then under en-ca. It then switches the
 * thread to hi-in, adds a calendar control and writes the date, time and a currency amount. OnInit
 * wires Page_Load to the Load event.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
namespace CultureResource
{
    public class _Default : System.Web.UI.Page
    {
        protected PlaceHolder PlaceHolder1;
        protected PlaceHolder PlaceHolder2;

        private void Page_Load(object sender, EventArgs e)
        {
            //To Load and access a resource from a class library 
            Assembly a = Assembly.LoadFrom(Server.MapPath("~/bin/CultureData.dll"));
            ResourceManager myManager;
            // Retrieve images from resource 
            myManager = new ResourceManager("CultureData.Images", a);
            // Retrieve a string from resource 
            ResourceManager strManager = new ResourceManager("CultureData.Strings", a);
            Response.Write(strManager.GetString("FlagCaption") + "<BR>");
            // The resource value goes into the src attribute as stored.
            Response.Write(string.Format("<img src=\"{0}\"/><br>", myManager.GetString("flag")));
            //Changes thread current culture for en-ca and retrieves the content          
            CultureInfo culture = new CultureInfo("en-ca");
            Thread.CurrentThread.CurrentCulture = culture;
            // ResourceManager picks the satellite resources from CurrentUICulture, so this line,
            // not CurrentCulture, changes the next caption and flag.
            Thread.CurrentThread.CurrentUICulture = culture;
            Response.Write(strManager.GetString("FlagCaption") + "<BR>");
            Response.Write(string.Format("<img src=\"{0}\"/><br>", myManager.GetString("flag")));
            //Changes thread current culture for hi-in and retrieves the content
            culture = new CultureInfo("hi-in");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            System.Web.UI.WebControls.Calendar calendar = new System.Web.UI.WebControls.Calendar();
            PlaceHolder1.Controls.Add(calendar);
            // These use the hi-in CurrentCulture set above.
            Response.Write(DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
            Response.Write("<br>");
            // The C format takes the currency symbol and layout from the hi-in CurrentCulture.
            Response.Write(string.Format("{0:C}", 12.75));
            
        }

        protected override void OnInit(EventArgs e)
        {
            // Without this subscription Page_Load never runs.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new EventHandler(Page_Load);
        }
    }
}
