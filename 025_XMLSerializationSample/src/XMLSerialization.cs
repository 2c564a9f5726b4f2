/*
 * Serializes a sample CellPhone to XML on the console, mapping Name and Year to attributes of a
 * cell-phone root and Description to a child element.
 */
using System;
using System.Xml.Serialization;

namespace XMLSerializationSample
{
	[XmlRootAttribute("cell-phone")]
	public class CellPhone
	{
		private string _name = "";
		[XmlAttributeAttribute("name")]
		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}

		/// <summary>
		/// Main never sets Year, so the output shows this default of 2000.
		/// </summary>
		private int _year = 2000;
		[XmlAttributeAttribute("year")]
		public int Year 
		{
			get{return _year;}
			set{_year = value;}
		}

		private String _description = "";
		[XmlElementAttribute("description")]
		public String Description 
		{
			get{return _description;}
			set{_description = value;}
		}
	}
	
	class XMLSerializationSample
	{
		
        [STAThread]
		static void Main(string[] args)
		{
			// Type.GetType resolves this namespace-qualified name in the calling assembly.
			XmlSerializer ser = new XmlSerializer(
				System.Type.GetType("XMLSerializationSample.CellPhone"));
			CellPhone myCellPhone = new CellPhone();
			myCellPhone.Description = "Some description";
			myCellPhone.Name = "MC60";
			ser.Serialize(Console.Out, myCellPhone);
		}
	}
}
