/*
 * Builds a fixed four-level tree: companies, one company, a cell-phones group and one cell phone.
 * It converts the tree with CustomFactory.GetDocument and prints the resulting XML in a single
 * console write.
 */
using System;
using System.Xml;

namespace DOMSample
{
	/// <summary>
	/// Sample usage of the CustomFactory and CustomElement classes.
	/// </summary>
	public class DOMSample
	{
		/// <summary>
		/// Application's main method.
		/// </summary>
		/// <param name="args">Arguments - we don't care about them,.</param>
		[STAThread]
		static void Main(string[] args)
		{
			// Create a companies element 
			ICustomElement companies = GetCompanies();
			// ...use the custom factory to create a document from it.
			XmlDocument document = CustomFactory.GetDocument(companies);
			
			// Write this document to the screen.
			Console.WriteLine(document.OuterXml);
		}

		/// <summary>
		/// Creates a custom element tree for a companies element which contains one company.
		/// </summary>
		/// <returns>Custom element tree.</returns>
		private static ICustomElement GetCompanies() 
		{
			// create our companies element (root of our tree)
			Companies companies = new Companies();
			
			// create a company
			Company company = new Company("Siemens");

			// Create a cell-phones element... 
			CellPhones cellPhones = new CellPhones();

			// and create and add a cell-phone element to it.
			CellPhone cellPhone = new CellPhone("MC-60", 2003, "Some Description of MC-60 cell phone");
			// Children can be attached in any order, bottom-up here, because the tree is only read
			// when GetDocument runs. The XML nesting follows these AddChild calls.
			cellPhones.AddChild(cellPhone);

			// Add the cell-phones element to the company
			company.AddChild(cellPhones);

			// Add the company to the root element (the tree)...
			companies.AddChild(company);

			// ...and return the tree.
			return companies;
		}
	}
}
