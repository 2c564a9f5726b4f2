/*
 * Fills a static queue with ten strings, prints them in insertion order, removes the oldest one,
 * then prints again and waits for Enter.
 */
using System;
using System.Collections;
namespace QueueExample
{
	class QueueDemo
	{
		protected static Queue list = new Queue();
		protected static void PrintList( Queue list )
		{
			IEnumerator enumerator = list.GetEnumerator();
			while( enumerator.MoveNext() )
				Console.WriteLine( (string)enumerator.Current );
		}
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			for ( int count = 0; count < 10; count++ )
				list.Enqueue( "Item " + count );
			PrintList(list);
			Console.WriteLine( "*************");

			// FIFO removal drops "Item 0", so the second listing starts at "Item 1".
			list.Dequeue();
			PrintList(list);
			Console.ReadLine();
		}
	}
}
