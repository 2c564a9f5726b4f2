/*
 * Loads XML text from a COM object into a DataSet and prints it with summary details.
 */
using System;
using System.Data;
using System.IO;

namespace DotNet2COM
{
	class ComXmlDemo
	{

		/// <summary>
		/// Runs the main thread in a single-threaded apartment for COM calls.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			COMHello.HelloWorldClass oHello = new COMHello.HelloWorldClass();

			DataSet ds = new DataSet();
			StringReader sr = new StringReader(oHello.GetMyData());
			ds.ReadXml(sr);
			sr.Close();
			
			Console.WriteLine(ds.GetXml());
			// Tables[0] and Rows[0] throw if the XML yields no table or row.
			Console.WriteLine (String.Format("Data from COM object returned {0} tables, first table named {1} with {2} rows.\n",
				ds.Tables.Count.ToString(), ds.Tables[0].TableName, ds.Tables[0].Rows.Count.ToString()) );
			Console.WriteLine (String.Format ("First customer: {0}, Company {1}",
				ds.Tables[0].Rows[0]["customerid"].ToString(),
				ds.Tables[0].Rows[0]["companyname"].ToString()));
			Console.ReadLine();
		}
	}
}
