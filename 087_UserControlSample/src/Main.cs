namespace UserControlSample
{
  using System;
  using System.Collections;

  /// <summary>
  /// Main page class
  /// </summary>
  public class Main : System.Web.UI.Page
  {
    #region Auto-generated objects of control
    /// <summary>
    /// 	A control tag reference variable declared with the HTML Server 
    /// 	Control.
    /// </summary>
    protected Help HelpControl;

    /// <summary>
    /// 	A control tag reference variable declared with the HTML Server 
    /// 	Control.
    /// </summary>
    protected Help AnotherHelpControl;
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
      HelpControl.SearchRequest = System.Web.HttpContext.Current.Request.Form.Get("HelpControl:searchRequestTextBox");
      HelpControl.HelpInformation = HelpInformation();
      
      AnotherHelpControl.SearchRequest = System.Web.HttpContext.Current.Request.Form.Get("AnotherHelpControl:searchRequestTextBox");
      AnotherHelpControl.HelpInformation = HelpInformation();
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

    // Returns C# reserved words and their descriptions.
    private IDictionary HelpInformation()
    {
      IDictionary info = new Hashtable();

      info.Add("abstract", "Use the abstract modifier in a class declaration to indicate that a class is intended only to be " +
        "a base class of other classes.");
      info.Add("base", "The base keyword is used to access members of the base class from within a derived class." );
      info.Add("break", "The break statement terminates the closest enclosing loop or conditional statement in which it appears. " + 
        "Control is passed to the statement that follows the terminated statement, if any.");
      info.Add("delegate", "A delegate declaration defines a reference type that can be used to encapsulate a method with a specific signature. " + 
        "A delegate instance encapsulates a static or an instance method. Delegates are roughly similar to function pointers in C++; however, delegates are type-safe and secure." );

      info.Add("readonly", "The readonly keyword is a modifier that you can use on fields. When a field declaration includes a "+
        "readonly modifier, assignments to the fields introduced by the declaration can only occur as part of the declaration or in a constructor in the same class." );
  
      return info;
    }
  }
}
