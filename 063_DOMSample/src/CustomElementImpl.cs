/*
 * Concrete element types for the sample tree. Each one fixes its XML element name. The types that
 * carry data build a new Hashtable of attributes on every call, and the cell phone also returns
 * its description as inner text.
 */
using System.Collections;

namespace DOMSample
{
	/// <summary>
	/// <code>
	/// Companies element.
	/// </code>
	/// </summary>
	public class Companies:CustomElement, ICustomElement
	{
		public override string GetElementName()
		{
			return "companies";
		}
	}

	/// <summary>
	/// <code>
	/// Company element.
	/// </code>
	/// </summary>
	public class Company:CustomElement, ICustomElement
	{
		private string _name;

		/// <summary>
		/// Creates a company element with a name.
		/// </summary>
		/// <param name="name">The name of the company.</param>
		public Company(string name)
		{
			_name = name;
		}

		public override string GetElementName()
		{
			return "company";
		}

		public override IDictionary GetElementAttributes()
		{
			// use your CustomAttributes here
			IDictionary customAttributes = new Hashtable();
			// A fresh dictionary is built on each call. The factory calls this method again for
			// every key it reads, so its values come from separate but equal dictionaries.
			customAttributes.Add("name", _name);

			return customAttributes;
		}
	}

	/// <summary>
	/// <code>
	/// Cell-phones element.
	/// </code>
	/// </summary>
	public class CellPhones:CustomElement, ICustomElement
	{
		public override string GetElementName()
		{
			return "cell-phones";
		}
	}

	/// <summary>
	/// <code>
	/// Cell-phone element.
	/// </code>
	/// </summary>
	public class CellPhone:CustomElement, ICustomElement
	{
		private string _name;
		private  string _description;
		private int _year;

		/// <summary>
		/// Creates a cell-phone element with a name and a year.
		/// </summary>
		/// <param name="name">Name of the cell phone.</param>
		/// <param name="year">Year.</param>
		public CellPhone(string name, int year):this(name, year, "")
		{}

		/// <summary>
		/// Creates a cell-phone element with a name, description and a year.
		/// </summary>
		/// <param name="name">Name of the cell phone.</param>
		/// <param name="year">Year.</param>
		/// <param name="description">A description.</param>
		public CellPhone(string name, int year, string description)
		{
			// The two-argument constructor passes an empty description, which the factory treats
			// as having no inner text.
			_name = name;
			_year = year;
			_description = description;
		}

		
		public override string GetElementName()
		{
			return "cell-phone";
		}

		public override IDictionary GetElementAttributes()
		{
			// use your CustomAttributes here
			IDictionary customAttributes = new Hashtable();
			customAttributes.Add("name", _name);
			// The year is stored boxed as an int and only becomes text when the factory calls
			// ToString on it.
			customAttributes.Add("year", _year);

			return customAttributes;
		}

		public override string GetElementInnerText()
		{
			// Whatever is passed as the description becomes the element's text content when the
			// factory builds the element.
			return _description;
		}
	}
}
