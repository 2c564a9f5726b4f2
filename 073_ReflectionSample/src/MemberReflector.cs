using System;
using System.Reflection;

namespace ReflectionSample
{
    class MemberReflector
    {
        [STAThread]
        static void Main(string[] args)
        {
            Porsche objPorsche = new Porsche();
            Type t = objPorsche.GetType();

            // Let's work with method info
            MethodInfo[] mArray = t.GetMethods();
            foreach (MethodInfo mInfo in mArray)
                Console.WriteLine(mInfo.Name);

            // print property information
            Console.WriteLine("--");
            PropertyInfo[] pArray = t.GetProperties();
            foreach (PropertyInfo pInfo in pArray)
                Console.WriteLine(pInfo.Name);

            // find the base type
            // print out the names of the base types
            Type baseType = t.BaseType;
            Console.Write(t.Name);
            while (baseType != null)
            {
                Console.Write(" -> " + baseType.Name);
                baseType = baseType.BaseType;
            }

            // hold up screen
            Console.ReadLine();

        }
    }
}
