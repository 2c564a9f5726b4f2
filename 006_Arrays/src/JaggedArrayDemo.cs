using System;

namespace Arrays
{
	class JaggedArrayDemo
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string[][] jagged = new string[3][] { new string[] {"One", "Two", "Three"}, 
												  new string[] {"One", "Two"}, 
												  new string[] {"One", "Two", "Three", "Four"}};

			string[,] rectangular = new string [3, 2] {{"One", "Two"}, {"One", "Two"}, {"One", "Two"}};
		}
	}
}
