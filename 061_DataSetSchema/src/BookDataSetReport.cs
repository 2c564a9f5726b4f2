using System;
using System.Data;

namespace DataSetSchema
{
	class BookDataSetReport
	{
		[STAThread]
		static void Main(string[] args)
		{
			DataSet authors = new DataSet();

			// Read the xschema from a file.
			authors.ReadXmlSchema("MoreBooks.XSD");

			// Print the schema to the console.
			foreach(DataTable dt in authors.Tables)
			{
				Console.WriteLine("Table: {0}\n---------------------",
					dt.TableName);
				foreach(DataColumn column in dt.Columns)
					Console.Write("{0} ({1})\t", column.ColumnName, 
						column.DataType.ToString());
				Console.WriteLine("\n");
			}

			// Print the relations to the console.
			foreach(DataRelation dr in authors.Relations)
			{
				Console.WriteLine("Relation: {0}, Nested: {1}",
					dr.RelationName, dr.Nested.ToString());
			}

			// Load a document into the dataset, and print
			// the same information
			authors.ReadXml("Morebooks.xml");
			Console.WriteLine("{0} Authors Found.", 
				authors.Tables["Author"].Rows.Count);
			foreach(DataRow book in authors.Tables["Book"].Rows)
			{
				Console.WriteLine("Book {0}", book["title"]);
				foreach(DataRow chapter in book.GetChildRows("BookChapters"))
					Console.WriteLine("\tChapter: {0}", chapter["Title"]);
			}
			Console.ReadLine();
		}
	}
}
