using System;

namespace ImplicitInterfaceExample
{
    // Provides a contract of what capabilities a class providing it's implementation have
    public interface ISpeak
    {
        void Speak();
    }

    public abstract class Animal : ISpeak
    {
        public abstract void Speak();
    }

    public abstract class Person : ISpeak
    {
        public abstract void Speak();
    }

    public class Dog : Animal
    {
        public override void Speak()
        {
            Console.WriteLine("Woof!");
        }
    }

    public class Cat : Animal
    {
        public override void Speak()
        {
            Console.WriteLine("Meow!");
        }
    }

    public class Adult : Person
    {
        public override void Speak()
        {
            Console.WriteLine("Hello!");
        }
    }

    public class Child : Person
    {
        public override void Speak()
        {
            Console.WriteLine("<<High Pitched>> Hi!");
        }
    }



    internal class ImplicitInterfaceExample
    {
        public static void Talk(ISpeak speakingEntity)
        {
            speakingEntity.Speak();
        }

        /// <summary> 
        ///  Any class that implements ISpeak could be passed to Talk
        ///  Adult and Child are concrete classes that implement person and
        ///  have been assigned their own implementations of ISpeak, hence
        ///  when they are passed to Talk the speaking entities prespective
        ///  ISpeak implementation is invoked
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Talk(new Adult());
            Talk(new Child());
            Talk(new Dog());
            Talk(new Cat());

            Console.ReadLine();
        }
    }
}
