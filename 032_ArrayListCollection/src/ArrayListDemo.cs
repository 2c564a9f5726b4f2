/*
 * Fills a shared ArrayList with ten strings, prints them, removes "Item 7" by value, prints the
 * nine left, then waits for Enter.
 */
using System;
using System.Collections;

namespace ArrayListCollection
{
	class ArrayListDemo
	{
		protected static ArrayList list = new ArrayList();

		protected static void PrintList(ArrayList list)
		{
			IEnumerator myEnumerator = list.GetEnumerator();
			// MoveNext has to run before the first read of Current, and the string cast throws if
			// any item is not a string.
			while ( myEnumerator.MoveNext() )
				Console.WriteLine((string)myEnumerator.Current);
		}

		[STAThread]
		static void Main(string[] args)
		{
			// Add some items
			for (int i=0; i<10; i++)
				list.Add("Item " + i.ToString());
			
			// Print the list
			PrintList(list);
			Console.WriteLine("*************");
			
			// Remove an item
			list.Remove("Item 7");
			
			// Print the list
			PrintList(list);
			// Keeps the console window open until Enter is pressed.
			Console.ReadLine();
		}
	}
}
