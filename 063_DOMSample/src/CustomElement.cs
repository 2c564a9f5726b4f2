/*
 * Base class that gives every custom element its tree structure: a list of children, plus default
 * answers of no attributes and empty inner text. Subclasses therefore only have to supply the
 * element name.
 */
using System.Collections;

namespace DOMSample
{
	/// <summary>
	/// Represents a generic custom element that supports nesting.
	/// </summary>
	public abstract class CustomElement : ICustomElement
	{
		// Holds the sub elements
		private IList _customElements = new ArrayList();

		/// <summary>
		/// Returns the name of the element. Must be implemented 
		/// by inheriting custom elements.
		/// </summary>
		/// <returns>Name of the custom element.</returns>
		public abstract string GetElementName();
		
		/// <summary>
		/// Returns a collection of attributes that the element supports (optional).
		/// </summary>
		/// <returns>Collection of attributes, or null if none.</returns>
		public virtual IDictionary GetElementAttributes()
		{
			// A null return tells the factory to add no attributes.
			return null;
		}

		/// <summary>
		/// Returns the element's inner text (optional).
		/// </summary>
		/// <remarks>This method can be overwritten by an implementing custom element.</remarks>
		/// <returns>The element's inner text.</returns>
		public virtual string GetElementInnerText() 
		{
			return "";
		}

		/// <summary>
		/// Returns a list of custom elements.
		/// </summary>
		/// <returns>The list.</returns>
		public IList GetChildren()
		{
			// The live list is returned rather than a copy, so callers see children added later.
			return _customElements;
		}

		/// <summary>
		/// Adds a custom element as a child of this object.
		/// </summary>
		/// <param name="customElement"></param>
		public void AddChild(ICustomElement customElement) 
		{
			// Null children are dropped here. Duplicates are not checked, so adding the same
			// element twice makes it appear twice in the XML.
			if (customElement != null) _customElements.Add(customElement);
		}
	}
}
