using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace CacheSample
{
	/// <summary>
	/// Page that shows a cached value and where it was read from.
	/// </summary>
	public class Main : System.Web.UI.Page
	{
		private const string SOME_DATA_KEY = "SOME_DATA_KEY";
		protected System.Web.UI.HtmlControls.HtmlTableCell DataCell;
		protected System.Web.UI.HtmlControls.HtmlTableCell SourceCell;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			string Data = "Some data that should be cached.";
			string Source = "";
			object cached = Cache[SOME_DATA_KEY];
			if (cached != null)
			{
				Data = cached.ToString();
				Source = "Cache";
			}
			else
			{
				Cache[SOME_DATA_KEY] = Data;
				Source = "Not Cache";
			}
			DataCell.InnerText = Data;
			SourceCell.InnerText = Source;

			// This value will expire after 5 minutes.
			Cache.Insert("dataset", Data, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);

			/* This value will expire after 2 minutes 
			 * of inactivity. */
			Cache.Insert("slidingDataset", Data, null
				, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(2));
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
