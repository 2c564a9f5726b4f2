// The web reference to the product search service: the proxy and the types 091 uses, in the RPC style of a
// web reference; URL behaviour Dynamic, so the Url comes from App.config's appSettings.
namespace WebServiceConsumer.com.amazon.soap
{
	using System.Configuration;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	[WebServiceBinding(Name = "AmazonSearchBinding", Namespace = "urn:AmazonSearch")]
	public class AmazonSearchService : SoapHttpClientProtocol
	{
		public AmazonSearchService()
		{
			this.Url = ConfigurationManager.AppSettings["WebServiceConsumer.com.amazon.soap.AmazonSearchService"];
		}

		[SoapRpcMethod("urn:AmazonSearch", RequestNamespace = "urn:AmazonSearch", ResponseNamespace = "urn:AmazonSearch")]
		[return: SoapElement("return")]
		public ProductInfo KeywordSearchRequest(KeywordRequest KeywordSearchRequest)
		{
			object[] results = this.Invoke("KeywordSearchRequest", new object[] { KeywordSearchRequest });
			return (ProductInfo)results[0];
		}
	}

	[SoapType(Namespace = "urn:AmazonSearch")]
	public class KeywordRequest
	{
		public string keyword;
		public string mode;
		public string devtag;
		public string type;
		public string sort;
	}

	[SoapType(Namespace = "urn:AmazonSearch")]
	public class ProductInfo
	{
		public Details[] Details;
	}

	[SoapType(Namespace = "urn:AmazonSearch")]
	public class Details
	{
		public string ProductName;
	}
}
