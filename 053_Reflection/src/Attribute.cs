/*
 * Custom attributes that attach a description, a creation date and authors to classes, methods,
 * properties and interfaces. Each keeps its constructor argument in a private field behind a
 * getter, and reflection reads the value back when it builds the instances.
 */
using System;

namespace Reflection 
{
	#region Custom attributes

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface)]
	internal class DescriptionAttribute : Attribute
	{
		private string _description = "";

		public DescriptionAttribute(string description) => _description = description;

		public string Description { get => _description; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface, Inherited = false)]
	internal class CreationDateAttribute : Attribute
	{
		private DateTime _creationDate = new DateTime();

		public CreationDateAttribute(string creationDate)
		{
			try
			{
				// A null or unparsable string, parsed with the current culture, falls back to the
				// time at which the attribute instance is built.
				_creationDate = DateTime.Parse(creationDate);
			}
			catch (ArgumentNullException)
			{
				_creationDate = DateTime.Now;
			}
			catch (FormatException)
			{
				_creationDate = DateTime.Now;
			}
		}

		public DateTime CreationDate { get => _creationDate; }
	}

	/// <summary>
	/// AllowMultiple = true lets one target list several authors, and, as with CreationDate,
	/// Inherited = false hides them from derived types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface, Inherited = false, AllowMultiple = true)]
	internal class AuthorAttribute : Attribute
	{
		private string _author = "";

		private string _additionalInformation = "";

		public AuthorAttribute(string author) => _author = author;

		public string Author { get => _author; }

		/// <summary>
		/// The public setter is what allows this to be given as a named argument where the
		/// attribute is applied.
		/// </summary>
		public string AdditionalInformation { get => _additionalInformation; set => _additionalInformation = value; }
	}

	#endregion
}
