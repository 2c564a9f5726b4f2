/*
 * Defines three custom attributes, applies them to a base class and its derived override, and uses
 * reflection to print the author entries found on each public method of the derived class. Main
 * walks the methods of the runtime type and reads their attributes with inheritance requested. It
 * keeps only AuthorAttribute instances and prints each author, adding any additional information
 * in parentheses. A method with no author attributes prints just its heading line.
 */
using System;
using System.Reflection;

namespace Attributes.CustomAttributes
{
    /// <summary>
    /// AllowMultiple = false makes a second Description on the same target a compile error.
    /// Inherited is left at its default of true, so a search that includes inheritance can find it
    /// on derived types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface |
                    AttributeTargets.Method | AttributeTargets.Property,
    	AllowMultiple = false)]
    class DescriptionAttribute : Attribute
    {
    	private string _description = "";
    	public DescriptionAttribute(string description)
        {
            _description = description;
        }
    	public string Description { get { return _description; } }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface |
                    AttributeTargets.Method | AttributeTargets.Property,
    	Inherited = false, AllowMultiple = false)]
    class CreationDateAttribute : Attribute
    {
    	private DateTime _creationDate = new DateTime();

    	public CreationDateAttribute(string creationDate)
        {
            try
            {
            	// DateTime.Parse reads the text using the current culture's date rules.
            	_creationDate = DateTime.Parse(creationDate);
            }
            catch (ArgumentNullException)
            {
            	// A null string or one that cannot be parsed falls back to the current time, so
            	// the property always holds a real date.
            	_creationDate = DateTime.Now;
            }
            catch (FormatException)
            {
            	_creationDate = DateTime.Now;
            }
        }

    	public DateTime CreationDate { get { return _creationDate; } }
    }

    /// <summary>
    /// AllowMultiple = true is what lets one target carry two or more author entries. Inherited =
    /// false keeps the base method's authors from showing up on the override.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface |
                    AttributeTargets.Method | AttributeTargets.Property,
    	Inherited = false, AllowMultiple = true)]
    class AuthorAttribute : Attribute
    {
    	private string _author = "";
    	private string _additionalInformation = "";
    	public AuthorAttribute(string author)
        {
            _author = author;
        }
    	public string Author { get { return _author; } }

    	/// <summary>
    	/// The setter lets usages supply this value as a named argument, as in the attributes on
    	/// the override below.
    	/// </summary>
    	public string AdditionalInformation {
    		get { return _additionalInformation; } 
    		set { _additionalInformation = value; }
    	}
    }
    
    [AuthorAttribute("Some Author")]
    [DescriptionAttribute("Description of [SomeClass].")]
    [CreationDateAttribute("2004/04/27")]
    class SomeClass
    {
    	[CreationDateAttribute("2004/04/28")]
    	[AuthorAttribute("Some Author")]
    	[DescriptionAttribute("Description [SomeMethod] in [SomeClass].")]
    	public virtual void SomeMethod() {}
    }
    
    [AuthorAttribute("Some Author")]
    [AuthorAttribute("Another Author")]
    [CreationDateAttribute("2004/04/29")]
    [DescriptionAttribute("Description of [SomeInheritedClass].")]
    class SomeInheritedClass : SomeClass
    {
    	[DescriptionAttribute("Description [SomeMethod] in [SomeInheritedClass].")]
    	[AuthorAttribute("Another Author", AdditionalInformation = "Developer")]
    	[AuthorAttribute("Main Author", AdditionalInformation = "Manager")]
    	[CreationDateAttribute("2004/04/30")]
    	public override void SomeMethod() {}
    }
    
    class CustomAttributes
    {
    	[STAThread]
    	static void Main(string[] args)
        {
            // Create new SomeInheritedClass class instance.
            SomeInheritedClass someInheritedClass = new SomeInheritedClass();
            
            // Iterate through methods collection...
            foreach (MethodInfo method in someInheritedClass.GetType().GetMethods())
            {
            	Console.WriteLine("Authors of " + method.Name + " method: ");
            	
            	// Iterate through all attributes in current method
            	foreach (Attribute attr in method.GetCustomAttributes(true))
                {
            		// If current attribute is AuthorAttribute...
            		AuthorAttribute authorAttribute = attr as AuthorAttribute;
            		if (null != authorAttribute)
                    {
            			// Then display info
            			string additionalInfo = authorAttribute.AdditionalInformation == string.Empty?
            				string.Empty :
            				" (" + authorAttribute.AdditionalInformation + ")";
            			Console.WriteLine(authorAttribute.Author + additionalInfo);
            		}
            	}
            }
    	}
    }
}
