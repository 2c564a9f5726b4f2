namespace UserControlSample
{
  using System;
  using System.Collections;
  using System.Web.UI.HtmlControls;

  /// <summary>
  /// Summary description for Help.
  /// </summary>
  public class Help : System.Web.UI.UserControl
  {
    private const string ERROR_MESSAGE = "No topics were found by your request.";
    private const string EMPTY_MESSAGE = "No request was entered.";

    #region Auto-generated objects of control
    /// <summary>
    /// 	A control tag reference variable declared with the HTML Server 
    /// 	Control.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl topicBody;

    /// <summary>
    /// 	A control tag reference variable declared with the HTML Server 
    /// 	Control.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl topicName;
    #endregion

    #region Variables
    private IDictionary _helpInformation;
    private string _searchRequest;
    #endregion

    #region public methods
    public IDictionary HelpInformation
    {
      set 
      {
        if( value != null)
          _helpInformation = value;
        else 
          _helpInformation = new Hashtable();
      }
    }

    public string SearchRequest
    {
      set 
      {
        _searchRequest = value;
      }
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
      if (_helpInformation != null)
      {
        if (( _searchRequest != "" ) && (_searchRequest != null ))
        {
          // Searches help topic and outputs it to appropriate HTML controls.
          // if help topic isn't found - writes error message.

          IEnumerator keys = _helpInformation.Keys.GetEnumerator();
          string helpTopic = null;

          while ( keys.MoveNext() )
          {
            if ( keys.Current.ToString().IndexOf(_searchRequest) != -1 )
            {
              helpTopic = keys.Current.ToString();
              break;
            }
          }
          if ( helpTopic != null )
          {
            topicName.InnerText = helpTopic;
            topicBody.InnerText = _helpInformation[helpTopic].ToString();
          }
          else
          {
            topicName.InnerText = "";
            topicBody.InnerText = ERROR_MESSAGE;
          }
        }
        else
        {
          topicName.InnerText = "";
          topicBody.InnerText = EMPTY_MESSAGE; 
        }
      }
      else
      {
        topicName.InnerText = "";
        topicBody.InnerText = ERROR_MESSAGE;
      }
    }

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      InitializeComponent();
      base.OnInit(e);
    }
		
    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {    
      this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

	}
}
