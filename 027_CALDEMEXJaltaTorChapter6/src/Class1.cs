/*
 * Demonstrates virtual dispatch: three Animal subclasses each override Speak to print a line, and
 * Main passes each one to a helper typed as Animal, which still runs the subclass's version.
 */
using System;

namespace CALDEMEX.JaltaTor.Chapter6
{
    public class Animal
    {
        /// <summary>
        /// The empty body means a plain Animal speaks silently.
        /// </summary>
        virtual public void Speak()
        {
        }
    }

    public class Dog : Animal
    {
        override public void Speak()
        {
            Console.WriteLine("Bark.. Bark");
        }
    }

    public class Cat : Animal
    {
        override public void Speak()
        {
            Console.WriteLine("ummmmm... I see a bird!");
        }
    }

    public class Bird : Animal
    {
        override public void Speak()
        {
            Console.WriteLine("Please don't eat me mister cat!");
        }
    }

    class PolymorphismExample
    {
        protected static void MakeTheAnimalSpeak(Animal animal)
        {
            // The call resolves by the object's runtime type, so passing a Dog prints its bark.
            animal.Speak();
        }

        [STAThread]
        static void Main(string[] args)
        {
            Dog dog = new Dog();
            Cat cat = new Cat();
            Bird bird = new Bird();

            MakeTheAnimalSpeak(dog);
            MakeTheAnimalSpeak(cat);
            MakeTheAnimalSpeak(bird);
            Console.WriteLine("*** Press the enter key to continue ***");
            // Waits for Enter so the console output stays visible.
            Console.ReadLine();
         }
    }
}
