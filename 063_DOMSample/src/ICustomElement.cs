using System.Collections;

namespace DOMSample
{
	/// <summary>
	/// Figures a custom element
	/// </summary>
	public interface ICustomElement
	{
		/// <summary>
		/// Returns the element's name.
		/// </summary>
		/// <returns>Element's name.</returns>
		string GetElementName();
		
		/// <summary>
		/// Returns a dictionary of custom attributes that the element supports (optional).
		/// </summary>
		/// <returns>A dictionary of custom attributes, or null.</returns>
		IDictionary GetElementAttributes();
		
		/// <summary>
		/// Returns the element's inner text (optional).
		/// </summary>
		/// <returns>The element's inner text, or null.</returns>
		string GetElementInnerText();
		
		/// <summary>
		/// Returns a list of custom elements.
		/// </summary>
		/// <returns>The list.</returns>
		IList GetChildren();
		
		/// <summary>
		/// Adds a custom element as a child of this object.
		/// </summary>
		/// <param name="customElement"></param>
		void AddChild(ICustomElement customElement);
	}
}
