/*
 * Divides by zero in DoSomething, then in the catch reads that method's own CodeAuthor attribute
 * through reflection and prints the author's name and email.
 */
using System;
using System.Reflection;

namespace AttributeDemo
{
    public class ClassWithError
    {
        [CodeAuthor("Alex Morgan", "author@mail.example")]
        public void DoSomething()
        {
            try { 
            var a = 12;
            var b = 4;
            var c = b - 4;
            // c is 4 - 4 = 0, so the integer division 12 / 0 throws DivideByZeroException and
            // control jumps to the catch.
            var d = a / c;
        }
            catch {
                Console.WriteLine("Something went wrong!");
                    // Runs inside DoSomething's catch, so it returns DoSomething, whose attribute
                    // is read next.
                    var methodInfo = MethodBase.GetCurrentMethod();

                    CodeAuthorAttribute attr = AttributeTool.GetMethodAuthor(methodInfo);

                    Console.WriteLine("The person you need to blame is {0} @ {1}", attr.AuthorName, attr.AuthorEmail);
                }
            }
       }
}
