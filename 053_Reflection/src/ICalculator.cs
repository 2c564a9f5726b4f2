/*
 * Contract for the calculator: a settable running value, a read-only last-operation name, four
 * arithmetic operations and a reset.
 */
namespace Reflection 
{
	internal interface ICalculator
	{
		double CurrentValue { get; set; }
		
		string LastOperation { get; }
		
		double Addition(double value);
		
		double Subtraction(double value);
		
		double Multiplication(double value);
		
		double Division(double value);
		
		void Reset();
	}
}
