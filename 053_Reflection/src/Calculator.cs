/*
 * Accumulator-style calculator: each arithmetic method applies its operand to the running value,
 * records the operation name and returns the new value. Results therefore chain across calls until
 * Reset or the CurrentValue setter replaces the value. The class also carries the custom
 * attributes that the reflection demo reads back.
 */
namespace Reflection 
{
	[CreationDate("2004/05/01")]
	[Description("Reflecton features demonstrative class (Calculator)")]
	[Author("Jordan Sample", AdditionalInformation = "Sr. Project Manager, Contoso Care Labs")]
	[Author("Casey Example", AdditionalInformation = "Senior Developer, Fabrikam Ltd.")]
	internal class Calculator : ICalculator
	{
		#region Constants

		private const string DIVISION_OPERATION = "division";

		private const string MULTIPLICATION_OPERATION = "multiplication";

		private const string SUBSTRUCTION_OPERATION = "substruction";

		private const string ADDITION_OPERATION = "addition";

		private const string NONE_OPERATION = "none";

		private const double DEFAULT_VALUE = 0;

		#endregion

		private double _currentValue = DEFAULT_VALUE;

		/// <summary>
		/// Stays "none" until an operation or Reset runs; setting CurrentValue directly leaves it
		/// unchanged.
		/// </summary>
		private string _lastOperation = NONE_OPERATION;

		#region Constructors

		public Calculator() {}
		
		public Calculator(double currentValue) => _currentValue = currentValue;

		#endregion

		#region Properties
		
		public double CurrentValue { get => _currentValue; set => _currentValue = value; }

		/// <summary>
		/// Read-only here; only SetLastOperation changes it, and derived classes may call that too.
		/// </summary>
		public string LastOperation { get => _lastOperation; }

		#endregion

		#region ICalculator Members

		public void Reset()
		{
			_currentValue = 0;
			SetLastOperation(NONE_OPERATION);
		}

		[Description("Addition calculator's operation (Calculator)")]
		public double Addition(double value)
		{
			// Operations act in call order on the same value: from 0, Addition(3) then
			// Multiplication(2) gives 6.
			_currentValue += value;
			SetLastOperation(ADDITION_OPERATION);
			return _currentValue;
		}

		[Description("Subtraction calculator's operation (Calculator)")]
		public double Subtraction(double value)
		{
			_currentValue -= value;
			SetLastOperation(SUBSTRUCTION_OPERATION);
			return _currentValue;
		}

		[Description("Multiplication calculator's operation (Calculator)")]
		public double Multiplication(double value)
		{
			_currentValue *= value;
			SetLastOperation(MULTIPLICATION_OPERATION);
			return _currentValue;
		}

		[Description("Division calculator's operation (Calculator)")]
		public double Division(double value)
		{
			// A zero divisor leaves the value as it is, yet the call is still recorded as division
			// and returns the unchanged value, so 20 / 0 returns 20.
			_currentValue = (value != 0) ? (_currentValue / value) : _currentValue;
			SetLastOperation(DIVISION_OPERATION);
			return _currentValue;
		}

		#endregion

		public override string ToString() => $"Calculator: value - {_currentValue}; last operation - {_lastOperation}";

		#region Support methods

		protected void SetLastOperation(string operation) => _lastOperation = operation;

		#endregion
	}
}
