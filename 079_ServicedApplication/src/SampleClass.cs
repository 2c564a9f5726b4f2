/*
 * Serviced component that gets its connection string through COM+ object construction, publishes a
 * loosely coupled event, and runs a database update under either manual or automatic transaction
 * voting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;

namespace ServicedApplication
{
	/// <summary>
	/// Summary description for SampleClass.
	/// </summary>
	[ConstructionEnabled(Default = "Server=localhost; Initial Catalog=Northwind; User ID=sa; Password=password;")]
	public class SampleClass : ServicedComponent
	{
		private string connectionString = "";

		public SampleClass()
		{
		}

		/// <summary>
		/// COM+ calls this with the configured construction string, or the attribute's default,
		/// before the methods run.
		/// </summary>
		protected override void Construct(string s)
		{
			connectionString = s;
		}

		public void PublishEvent(string message)
		{
			//Publish the event
			LooselyCoupledEvent e = new LooselyCoupledEvent();
			// The call goes through the event class, so the subscribers receive the message rather
			// than the empty method body.
			e.EventMethod(message);
		}

    public void ManualTransaction(string trxData)
    {
      SqlConnection myConnection = null;
      
      try
      {
        myConnection = new SqlConnection(connectionString);
        myConnection.Open();

        // Create the SqlCommand object and execute the first command.
        SqlCommand myCommand = myConnection.CreateCommand();
        myCommand.CommandText = " .. some update .. ";
        myCommand.CommandType = CommandType.Text;
        myCommand.ExecuteNonQuery();
        
        myConnection.Close();
        // Votes to commit the surrounding COM+ transaction; SetAbort in the catch votes to roll it
        // back instead, and the exception is not passed on.
        ContextUtil.SetComplete();
      }
      catch
      {
        ContextUtil.SetAbort();
      }
      finally
      {
        if ((myConnection != null) && (myConnection.State == ConnectionState.Open))
          myConnection.Dispose();
      }
    }

		/// <summary>
		/// AutoComplete votes to commit when the method returns normally and to abort when an
		/// exception escapes, so the catch rethrows.
		/// </summary>
		[AutoComplete()]
		public void AutoTransaction(string trxData)
		{
			SqlConnection myConnection = null;
      
			try 
			{
        myConnection = new SqlConnection(connectionString);
				myConnection.Open();

				// Create the SqlCommand object and execute the first command.
				SqlCommand myCommand = myConnection.CreateCommand();
				myCommand.CommandText = ".. your update here ..";
				myCommand.ExecuteNonQuery();
         
				myConnection.Close();
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if ((myConnection != null) && (myConnection.State == ConnectionState.Open))
					myConnection.Dispose();
			}
		}
	}
}
