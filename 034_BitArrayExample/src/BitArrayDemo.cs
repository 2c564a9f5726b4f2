/*
 * Sets alternating bits in a 12-bit array, prints all twelve, then waits for Enter.
 */
using System;
using System.Collections;

namespace BitArrayExample
{
	class BitArrayDemo
	{
        protected static BitArray list = new BitArray(12);

        protected static void PrintList(BitArray list)
        {

            IEnumerator i = list.GetEnumerator();

            while (i.MoveNext())
                Console.WriteLine((bool)i.Current);

        }

		[STAThread]
		static void Main(string[] args)
		{
            // Only bits 0 to 9 are set, even indices true; bits 10 and 11 keep their default
            // false.
            for (int i = 0; i < 10; ++i)
            {
                list[i] = ((i % 2) == 0);
            }

            PrintList(list);
            Console.ReadLine();
		}
	}
}
