/*
 * Walks a tree of ICustomElement nodes depth-first and mirrors it as an XmlDocument. GetDocument
 * creates the document and appends whatever GetNodeInternal builds for the root. GetNodeInternal
 * recurses over each element's children, while GetElementInternal turns one element into an
 * XmlElement with its name, attributes and inner text. The one XmlDocument is passed down the
 * recursion so that every node is created by the document it ends up in.
 */
using System.Xml;
using System.Collections;

namespace DOMSample
{
	/// <summary>
	/// Creats an XmlDocument based on a custom element structure.
	/// </summary>
	public abstract class CustomFactory
	{
		// no instantiation
		protected CustomFactory() {}

		/// <summary>
		/// Creates an instance of the XmlDocument given the nested custom element structure.
		/// </summary>
		/// <param name="customElement">Root element of a custom element tree.</param>
		/// <returns>The resulting DOM document.</returns>
		/// <remarks>
		/// Example - when calling the method on the element 'companies':
		///	<code lang="XML">
		/// <companies>
		///		<cell-phones>
		///			<cell-phone name="MC-60" year="2003">
		///				Some Description of MC-60 cell phone
		///			</cell-phone>
		///		</cell-phones>
		///	</companies>
		///	</code>
		///	would produce an XmlDocument that represents such a document.
		/// </remarks>
		public static XmlDocument GetDocument(ICustomElement customElement) 
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.AppendChild(GetNodeInternal(customElement, xmlDocument));
			return xmlDocument;
		}

		private static XmlNode GetNodeInternal(ICustomElement customElement, XmlDocument document)
		{
			if (customElement != null)
			{
				XmlElement thisElement = GetElementInternal(customElement, document);

				// Children that are null or do not implement ICustomElement come back as null from
				// the recursion and are skipped, with no whitespace added for them.
				for (int i=0; i < customElement.GetChildren().Count; i++) 
				{
					XmlNode childNode = GetNodeInternal(customElement.GetChildren()[i] as ICustomElement, document);
					if (childNode != null) 
					{
						// Let's insert some new lines around each node (just as the xml writer class would.
						thisElement.AppendChild(document.CreateWhitespace("\r\n"));
						thisElement.AppendChild(childNode);
						// Each child gets its own line breaks before and after. One child gives
						// \r\n<child/>\r\n, and two neighbouring children are separated by two
						// line breaks.
						thisElement.AppendChild(document.CreateWhitespace("\r\n"));
					}
				}
				return thisElement;
			}
			else return null;
		}

		private static XmlElement GetElementInternal(ICustomElement customElement, XmlDocument document) 
		{
			XmlElement element = document.CreateElement(customElement.GetElementName());
			
			// If we have attributes, we should add them.
			if (customElement.GetElementAttributes() != null) 
			{
				IEnumerator enumerator = customElement.GetElementAttributes().Keys.GetEnumerator();
				while(enumerator.MoveNext())
				{
					// Attribute order follows the dictionary's enumeration, which for a Hashtable
					// is not the order the keys were added. Values go through ToString, so an int
					// year of 2003 becomes "2003".
					XmlAttribute attribute = document.CreateAttribute(enumerator.Current.ToString());
					attribute.Value = customElement.GetElementAttributes()[enumerator.Current].ToString();

					element.Attributes.Append(attribute);
				}
			}

			// check if we have inner text
			if (customElement.GetElementInnerText() != "") 
			{
				// Inner text is set here, before the caller appends any children, because
				// assigning InnerText afterwards would replace those child nodes.
				element.InnerText = customElement.GetElementInnerText();
			}
			
			return element;
		}
	}
}
