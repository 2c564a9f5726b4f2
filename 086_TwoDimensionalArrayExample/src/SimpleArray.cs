/*
 * Prints each month's name and day count from a 12-row, 2-column string table, one line per row,
 * then waits for Enter.
 */
using System;

namespace TwoDimensionalArrayExample
{
    class SimpleArray
    {
        /// <summary>
        /// Column 0 holds the month name and column 1 its day count as text, with February fixed at
        /// 28.
        /// </summary>
        static string[,] months =
        {
           {"Jan", "31"}, 
           {"Feb", "28"},
           {"Mar", "31"},
           {"Apr", "30"},
           {"May", "31"},
           {"Jun", "30"},
           {"Jul", "31"},
           {"Aug", "31"},
           {"Sep", "30"},
           {"Oct", "31"},
           {"Nov", "30"},
           {"Dec", "31"},
        };

        [STAThread]
        static void Main(string[] args)
        {
            // Bounds of dimension 0 are 0 and 11 here, so the inclusive loop visits all 12 rows.
            for (int i = months.GetLowerBound(0);
                        i <= months.GetUpperBound(0);
                 i++)
                Console.WriteLine("{0} has {1} days.",
                    months[i, 0], months[i, 1]);

            // keep console window open
            Console.ReadLine();
        }

    }
}
