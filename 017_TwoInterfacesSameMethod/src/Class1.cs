/*
 * Shows one class implementing two interfaces that each declare Walk, using explicit
 * implementations so the printed text depends on which interface type the call goes through.
 */
using System;
namespace TwoInterfacesSameMethod

{
    public interface IWalkErrect

    {
         void Walk();
    }
    public interface IWalkOnAllFours
    {
        void Walk();
    }

    public class Bear : IWalkErrect, IWalkOnAllFours
    {
        /// <summary>
        /// Explicit implementations are reachable only through an interface reference, so calling
        /// bear.Walk() on a Bear variable would not compile.
        /// </summary>
        void IWalkErrect.Walk() => Console.WriteLine("Walking errect....");
        void IWalkOnAllFours.Walk()=>Console.WriteLine("Walking on all fours....");
    }
     class TwoInterfacesSameMethod
    {
        static public void WalkErrect(IWalkErrect animal)=>
            animal.Walk();
        static public void WalkOnAllFours(IWalkOnAllFours animal) => animal.Walk();
        [STAThread]
        static void Main(string[] args)
        {
            Bear bear = new Bear();
            WalkOnAllFours(bear);
            WalkErrect(bear);
            Console.ReadLine();
        }
    }
}
