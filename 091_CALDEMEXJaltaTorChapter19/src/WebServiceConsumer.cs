/*
 * Reads keywords from the console, sends them as a book keyword search through a generated SOAP
 * proxy, and prints how many items came back and each product name.
 */
using System;
using WebServiceConsumer.com.amazon.soap;
namespace CALDEMEX.JaltaTor.Chapter19
{
	class WebServiceConsumer
	{

		[STAThread]
		static void Main(string[] args)
		{
			AmazonSearchService svc = new AmazonSearchService();
			KeywordRequest kywd = new KeywordRequest();
            kywd.devtag = "YOUR_DEVELOPER_TOKEN";
            kywd.mode = "books";
			kywd.type = "heavy";
			kywd.sort = "+pmrank";

            // Stays null if the request throws, so the listing below is skipped and only the error
            // message is printed.
            ProductInfo prd = null;
			try 
			{
				Console.Write("Enter the keywords and press enter: ");
				kywd.keyword = Console.ReadLine();
				prd = svc.KeywordSearchRequest(kywd);
			}
			catch(Exception ex) 
			{
				Console.WriteLine(ex.Message);
			}

			if (prd != null) 
			{
				Console.WriteLine("{0} items were returned in your search.",prd.Details.Length);
				for (int intloop = 0; intloop < prd.Details.Length; intloop ++) 
				{
                    Console.WriteLine("{0}",prd.Details[intloop].ProductName);
				}
			}

            // Waits for Return so the output stays visible before the program exits.
            Console.WriteLine("** Press the Return Key to Continue. **");
			Console.ReadLine();
		}
	}
}
