/*
 * Builds an XML Schema for a library of books in memory, compiles it and prints it to the console.
 * Each complex type is a sequence of child elements, and types refer to each other by unqualified
 * name: Library holds a Book, which holds an Author and a Chapters list of Chapter entries. Every
 * type and the global Library element go into schema.Items, whose order sets the order of the
 * printed output. Compile must run after all items are added so that every type name can be
 * resolved. Problems are reported through ValidationCallback, and then the schema is written out.
 */
using System;
using System.Xml;
using System.Xml.Schema;

// Creates a schema that describes a library of books, chapters,
// pages and authors, and writes it to the console.

namespace XmlSchemaBuilder {
	class BookSchemaBuilder {
		[STAThread]
		static void Main(string[] args) {
			// Mapping the "xs" prefix to the XML Schema namespace makes Write emit xs: prefixes
			// instead of generated ones.
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(new NameTable());
			xmlNamespaceManager.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");

			XmlSchema schema = new XmlSchema();

			XmlSchemaComplexType authorType = new XmlSchemaComplexType();
			authorType.Name = "AuthorType";
			XmlSchemaSequence authSequence = new XmlSchemaSequence();

			XmlSchemaElement authName = new XmlSchemaElement();
			authName.Name = "Name";
			authName.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
			authSequence.Items.Add(authName);

			XmlSchemaElement age = new XmlSchemaElement();
			age.Name = "Age";
			age.SchemaTypeName = new XmlQualifiedName("positiveInteger", "http://www.w3.org/2001/XMLSchema");
			authSequence.Items.Add(age);
			authorType.Particle = authSequence;
			schema.Items.Add(authorType);

			// A chapter contains data for each chapter: title and size (page count)
			XmlSchemaComplexType chapterType = new XmlSchemaComplexType();
			chapterType.Name = "ChapterType";
			// The type is added before its particle is set, which is fine because the collection
			// holds the same object that is filled in afterwards.
			schema.Items.Add(chapterType);
			XmlSchemaSequence chapSequence = new XmlSchemaSequence();

			XmlSchemaElement chapTitle = new XmlSchemaElement();
			chapTitle.Name = "Title";
			chapTitle.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
			chapSequence.Items.Add(chapTitle);

			XmlSchemaElement pages = new XmlSchemaElement();
			pages.Name = "Pages";
			pages.SchemaTypeName = new XmlQualifiedName("positiveInteger", "http://www.w3.org/2001/XMLSchema");
			chapSequence.Items.Add(pages);
			chapterType.Particle = chapSequence;

			// A chapters list holds any number of chapters
			XmlSchemaComplexType chaptersType = new XmlSchemaComplexType();
			chaptersType.Name = "ChaptersType";
			XmlSchemaSequence chaptersSequence = new XmlSchemaSequence();

			// chapters element
			XmlSchemaElement chapter = new XmlSchemaElement();
			chapter.Name = "Chapter";
			// The name has no namespace because the schema sets no target namespace, so it
			// resolves to ChapterType defined here.
			chapter.SchemaTypeName = new XmlQualifiedName("ChapterType");
			// Elements default to exactly one occurrence, so these two settings are what let a
			// Chapters element be empty or repeat Chapter any number of times.
			chapter.MinOccursString = "0"; // min occurs is 0
			chapter.MaxOccursString = "unbounded"; // max occurs is unbounded
			chaptersSequence.Items.Add(chapter);
			chaptersType.Particle = chaptersSequence;
			schema.Items.Add(chaptersType);

			// Define Library complex type
			XmlSchemaComplexType library = new XmlSchemaComplexType();
			library.Name = "LibraryType";
			XmlSchemaSequence librarySequence = new XmlSchemaSequence();

			library.Particle = librarySequence; //using sequence

			// Book
			XmlSchemaElement book = new XmlSchemaElement();
			book.Name = "Book";
			// BookType is not in the schema yet, which is harmless because references are resolved
			// only during Compile.
			book.SchemaTypeName = new XmlQualifiedName("BookType");
			// This uses the default occurrence, so a Library holds exactly one Book.
			librarySequence.Items.Add(book);

			schema.Items.Add(library);

			XmlSchemaComplexType bookType = new XmlSchemaComplexType();
			bookType.Name = "BookType";
			XmlSchemaSequence bookSequence = new XmlSchemaSequence();

			bookType.Particle = bookSequence; //using bookSequence

			// Author
			XmlSchemaElement author = new XmlSchemaElement();
			author.Name = "Author";
			author.SchemaTypeName = new XmlQualifiedName("AuthorType");
			bookSequence.Items.Add(author);

			// Chapters
			XmlSchemaElement chapters = new XmlSchemaElement();
			chapters.Name = "Chapters";
			chapters.SchemaTypeName = new XmlQualifiedName("ChaptersType");
			bookSequence.Items.Add(chapters);

			// Attributes
			XmlSchemaAttribute attTitle = new XmlSchemaAttribute();
			attTitle.Name = "title";
			attTitle.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
			// With no use set, both attributes are optional.
			bookType.Attributes.Add(attTitle);

			XmlSchemaAttribute attPublisher = new XmlSchemaAttribute();
			attPublisher.Name = "publisher";
			attPublisher.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
			bookType.Attributes.Add(attPublisher);

			schema.Items.Add(bookType); // adding BookType to schema

			// Declare Library element
			XmlSchemaElement libraryElement = new XmlSchemaElement();
			libraryElement.Name = "Library";
			libraryElement.SchemaTypeName = new XmlQualifiedName("LibraryType");
			schema.Items.Add(libraryElement); // adding Library element to schema

			// Passing a handler sends errors and warnings to the callback, which prints them, and
			// the schema is still written afterwards.
			schema.Compile(new ValidationEventHandler(ValidationCallback));

			schema.Write(Console.Out, xmlNamespaceManager);
			// Waits for Enter so the console stays open.
			Console.ReadLine();
		}
		public static void ValidationCallback(object sender, ValidationEventArgs e) {
			Console.WriteLine(e.Message);
		}
	}
}
