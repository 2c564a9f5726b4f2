/*
 * Sets a property inside a using block, which calls Dispose when the block exits.
 */
using System;
using Disposable;

class DisposableDemo
{
    [STAThread]
    static void Main(string[] args)
    {
        using (DisposableObject obj1 = new DisposableObject())
        {
            obj1.SomeProperty = 42; 
        }
    }
}
