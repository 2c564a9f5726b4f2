/*
 * Loads two XML files into typed DataSets and prints every book with its chapters, first through
 * the Library rows, then through the annotated classes with renamed members.
 */
using System;

namespace UsingTypedDataSets
{
	class BookReport
	{
		[STAThread]
		static void Main(string[] args)
		{
			//
			// Read the data from XML, then print out the chapters for
			// each book in the library.
			//
			Library lib = new Library();
			// The relative path is resolved against the current working directory.
			lib.ReadXml("..\\..\\..\\morebooks.xml");

			foreach (Library.BookRow book in lib.Book)
			{
				Console.WriteLine("Book : {0}, Written by {1}", book.title,
					book.author);

				// Follows the book-to-chapter relation, yielding only this book's child rows.
				foreach (Library.ChapterRow chapter in book.GetChapterRows())
					Console.WriteLine("\tChapter : {0}, Pages {1}", 
						chapter.Title, chapter.Pages);
			}

			Console.WriteLine("---");
			LibraryAnnotated lib2 = new LibraryAnnotated();
			lib2.ReadXml("..\\..\\..\\morebooks_annotated.xml");

			foreach (LibraryAnnotated.Book book in lib2.Books)
			{
				Console.WriteLine("Book: {0}, Written by {1}", book.Title,
					book.Author);

				foreach (LibraryAnnotated.Chapter chapter in book.GetChapters())
					Console.WriteLine("\tChapter: {0}, Pages {1}", 
						chapter.Title, chapter.Pages);
			}

			// Keeps the console open until Enter is pressed.
			Console.ReadLine();
		}
	}
}
