/*
 * Fills a shared non-generic Stack with ten strings, prints them newest first, pops one, then
 * prints again.
 */
using System;
using System.Collections;

namespace StackExample
{
	class StackDemo
	{

		protected static Stack list = new Stack();
		protected static void PrintList(Stack list)
		{
			IEnumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
				Console.WriteLine(enumerator.Current);
		}


		[STAThread]
		static void Main(string[] args)
		{
			for (int ctr = 0;ctr < 10;ctr++)
				list.Push("Item " + ctr);
			PrintList(list);
			Console.WriteLine("*************");
			// Pop discards "Item 9", the last one pushed, so the second listing starts at "Item
			// 8".
			list.Pop();
			PrintList(list);
			Console.ReadLine();

		}
	}
}
