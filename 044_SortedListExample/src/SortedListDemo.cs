/*
 * Fills a sorted list with ten entries whose keys equal their values, prints the values in key
 * order, then fetches one entry by key and one by position.
 */
using System ; 
using System.Collections ; 

namespace SortedListExample
{
	class SortedListDemo
	{
		protected static SortedList list = new SortedList() ; 

		protected static void PrintList ( SortedList list ) 
		{
			IDictionaryEnumerator it = list.GetEnumerator() ; 

			while ( it.MoveNext() ) 
				Console.WriteLine( (string) it.Value ) ; 
		}

		[ STAThread ] 
		static void Main(string[] args)
		{
			for ( int i = 0 ; i < 10 ; ++i ) 
				list.Add ( "Item " + i.ToString() , "Item " + i.ToString() ) ;

			PrintList ( list ) ; 

			Console.WriteLine ( "*************" ) ; 

            Console.WriteLine ( (string) list["Item 7"] ) ; 
            // Keys sort as strings, and with single-digit suffixes "Item 7" sits at index 7, so
            // this prints the same value as the key lookup.
            Console.WriteLine ( (string) list.GetByIndex(7) ) ; 

			Console.ReadLine() ; 
		}
	}
}
