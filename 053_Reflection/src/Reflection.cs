/*
 * Console demo that inspects a Calculator through reflection and then drives it by method name.
 * Main first lists the runtime type's interfaces, public methods, constructors, properties and
 * custom attributes. TraceMethodInvocation then calls Reset and the four operations on that one
 * shared instance, printing its state after each call, so every call starts from the value the
 * previous one left.
 */
using System;
using System.Reflection;

namespace Reflection 
{
	internal class Reflection
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Creates a calculator
			ICalculator calculator = new Calculator();

			// Trace the calculator's features deeply
			TraceInterfaces(calculator);
			TraceMethods(calculator);
			TraceConstructors(calculator);
			TraceProperties(calculator);
			TraceAttributes(calculator);
			// Null arguments are accepted for a parameterless method such as Reset.
			TraceMethodInvocation(calculator, "Reset", null);

			// Invoke the calculator's operations
			TraceMethodInvocation(calculator, "Addition", new object[] {15});
			// Values carry over: after Reset the value is 0, Addition(15) gives 15, this gives 5,
			// then 4 makes 20 and 2.5 makes 8; Invoke widens the boxed int arguments to the double
			// parameters.
			TraceMethodInvocation(calculator, "Subtraction", new object[] {10});
			TraceMethodInvocation(calculator, "Multiplication", new object[] {4});
			TraceMethodInvocation(calculator, "Division", new object[] {2.5});
		}

		// Gets the metadata of calculator's methods
		private static void TraceMethods(ICalculator calculator)
		{
			Console.WriteLine();
			
			Console.WriteLine($"Methods of ICalculator interface: ");

			int n = 0;
			
			// GetMethods returns every public method, so property accessors such as
			// get_CurrentValue and inherited object members such as ToString and GetType are
			// listed too.
			foreach (MethodInfo method in calculator.GetType().GetMethods()) { 
			Console.WriteLine($"\t{++n}. {method.Name} (Returned type: {method.ReturnType.Name}; Input parameters: {ParametersList(method.GetParameters())})");
			}
		}

		// Gets the metadata of calculator's interfaces
		private static void TraceInterfaces(ICalculator calculator)
		{
			Console.WriteLine();
			
			Console.WriteLine($"Interfaces of Calculator class: ");

			int n = 0;
			
			foreach (Type i in calculator.GetType().GetInterfaces()) { 
				Console.WriteLine($"\t{++n}. {i.Name}");
			}
		}

		// Gets the metadata of calculator's constructors
		private static void TraceConstructors(ICalculator calculator)
		{
			Console.WriteLine();
			
			Console.WriteLine($"Constructors of ICalculator interface: ");

			int n = 0;

			// Only public constructors are returned, here the parameterless one and the one taking
			// a double, both reported as .ctor.
			foreach (ConstructorInfo constructor in calculator.GetType().GetConstructors()) { 
				Console.WriteLine($"\t{++n}. {constructor.Name} (Input parameters: {ParametersList(constructor.GetParameters())})");
			}
		}

		// Gets the metadata of calculator's properties
		private static void TraceProperties(ICalculator calculator)
		{
			Console.WriteLine();
			
			Console.WriteLine($"Properties of ICalculator interface: ");

			int n = 0;
			
			foreach (PropertyInfo property in calculator.GetType().GetProperties()) { 
				Console.WriteLine($"\t{++n}. {property.Name} (Returned type: {property.PropertyType.Name}); {PropertyReadWriteInformation(property)}");
			}
		}

		// Gets the metadata of calculator's custom attributes
		private static void TraceAttributes(ICalculator calculator)
		{
			Console.WriteLine();
			
			Console.WriteLine($"Attributes of Calculator class: ");

			// The true argument also searches inherited attributes; each one is matched against
			// the three known attribute types and any other is skipped.
			foreach (Attribute attribute in calculator.GetType().GetCustomAttributes(true)) 
			{
				if (attribute is AuthorAttribute)
				{
					// The parenthesised extra information is added only when it is non-empty.
					string additionalInformation = ((AuthorAttribute)attribute).AdditionalInformation == string.Empty ? string.Empty : $" ({((AuthorAttribute)attribute).AdditionalInformation})";
					Console.WriteLine($"\tAuthor: {((AuthorAttribute)attribute).Author}{additionalInformation}");
				}

				if (attribute is DescriptionAttribute) Console.WriteLine($"\tDescription: {((DescriptionAttribute)attribute).Description}");

				// Reading the attribute constructs it, so a creation date that failed to parse
				// shows the current date.
				if (attribute is CreationDateAttribute) Console.WriteLine($"\tCreation date: {((CreationDateAttribute)attribute).CreationDate.ToShortDateString()}");
			}
		}

		// Invokes calculator's method
		private static void TraceMethodInvocation(ICalculator calculator, string methodName, object[] parameters)
		{
			MethodInfo method = calculator.GetType().GetMethod(methodName);
			if (method != null)
			{
				try
				{
					// An exception raised inside the called method arrives wrapped in
					// TargetInvocationException; it and the binding failures below all print the
					// same message, and the state is then not shown.
					method.Invoke(calculator, parameters);
					Console.WriteLine($"Method [{methodName}] has been invoked successfully.");
					Console.WriteLine(calculator.ToString());
				}
				catch (TargetException)											{ Console.WriteLine($"Couldn't invoke method [{methodName}]."); }
				catch (ArgumentException)										{ Console.WriteLine($"Couldn't invoke method [{methodName}]."); }
				catch (MemberAccessException)									{ Console.WriteLine($"Couldn't invoke method [{methodName}]."); }
				catch (TargetInvocationException)								{ Console.WriteLine($"Couldn't invoke method [{methodName}]."); }
				catch (TargetParameterCountException)							{ Console.WriteLine($"Couldn't invoke method [{methodName}]."); }
			}
			else Console.WriteLine($"Couldn't find method [{methodName}].");
		}

		// Returns short description of calculator's method input parameters
		private static string ParametersList(ParameterInfo[] parameters)
		{
			// Null and empty arrays both yield "no parameters"; otherwise every entry, the last
			// one included, ends with "; ".
			if (parameters == null) return "no parameters";
			if (parameters.Length == 0) return "no parameters";
			
			string parametersList = "";
			foreach (ParameterInfo parameter in parameters) parametersList += $"{parameter.Name} (type: {parameter.ParameterType.Name}); ";
			
			return parametersList;
		}

		// Returns short description of calculator's property read/write settings
		private static string PropertyReadWriteInformation(PropertyInfo property)
		{
			// A read-write property yields an empty string, so nothing is appended after its type.
			if (property.CanRead && property.CanWrite) 	return string.Empty;
			if (property.CanRead) 						return "read only; ";
			return "write only; ";
		}
	}
}
