/*
 * Defines a three-level inheritance chain, Car to SportsCar to Porsche, in which each level adds
 * one field behind a read-write property and a method that prints that field.
 */
using System;

namespace ReflectionSample
{
    // base class
    public class Car
    {
        /// <summary>
        /// Defaults to 4; the setter stores any value unchecked, including zero or negatives.
        /// </summary>
        private int numWheels = 4;

        public Car()
        { }

        public int NumWheels
        {
            get { return numWheels; }
            set { numWheels = value; }
        }

        public void PrintWheels()
        {
            Console.WriteLine(numWheels);
        }
    }

    // derived class
    public class SportsCar : Car
    { 
        public SportsCar()
        { }

        /// <summary>
        /// Starts empty rather than null, so the Color getter returns an empty string until a value
        /// is assigned.
        /// </summary>
        private string color = String.Empty;
        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        public void PrintColor()
        {
            Console.WriteLine(color);
        }
    }

    // double-derived class
    public class Porsche : SportsCar
    {
        public Porsche()
        { }

        private int someValue = 12; // an arbitrary value
        public int SomeValue
        {
            get { return someValue; }
            set { someValue = value; }
        }

        public void PrintValue()
        {
            Console.WriteLine(someValue);
        }
    }
}
