/*
 * Two ISpeak implementations that print different greetings to the console.
 */
using System;
using static System.Console;

namespace OverridingImplicitInterfaceImplementations
{
    public class Child : ISpeak
    {
        public void Speak() => WriteLine("<<High Pitched>> Hi!");
    }
    /// <summary>
    /// Re-listing ISpeak makes interface calls use this Speak, though Child-typed calls still reach
    /// Child's.
    /// </summary>
    public class Adolescent : Child, ISpeak
    {
        public void Speak() => WriteLine("Yo!");
    }
}
