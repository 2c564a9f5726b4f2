using System;
using System.Collections;

namespace HashtableExample
{
	class HashtableDemo
	{
	
		protected static Hashtable list = new Hashtable();
		
		protected static void PrintList(Hashtable list)
		{
		    IDictionaryEnumerator myEnumerator = list.GetEnumerator();
		
		    // Hashtable enumeration follows bucket order, not insertion order, so the items may
		    // print out of sequence; the cast assumes every value is a string.
		    while ( myEnumerator.MoveNext() )
		
			    Console.WriteLine((string)myEnumerator.Value);
		    
		}
		[STAThread]
		static void Main(string[] args)
		{
		
			for(int i = 0;i < 10;++i)
			        list.Add("Item " + i, "Item " + i);
			PrintList(list);
			
			Console.WriteLine("*************");
			
			// The indexer gives null for an absent key instead of throwing.
			Console.WriteLine( (string)list["Item 7"] );
			
			// Waits for Enter so the console output stays visible.
			Console.ReadLine();
		}
	}
}
