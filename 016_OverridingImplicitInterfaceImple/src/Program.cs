/*
 * Sends each speaker through Talk's ISpeak parameter, then waits for a console line before
 * exiting.
 */
using System;
using static System.Console;

namespace OverridingImplicitInterfaceImplementations
{
    class ImplicitInterfaceExample
    {
        public static void Talk(ISpeak speakingEntity) => speakingEntity.Speak();

        [STAThread]
        static void Main(string[] args)
        {
            Talk(new Child());
            // Prints "Yo!" because Adolescent re-maps ISpeak to its own Speak.
            Talk(new Adolescent());
            ReadLine();
        }
    }
}
