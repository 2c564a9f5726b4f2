<%@ WebService Language="C#" Class="AmazonSearchService" %>
// Stands in for the product search web service behind 091's proxy (served by the web host at
// /AmazonSearch/AmazonSearch.asmx): KeywordSearchRequest answers with the products of a small list whose names
// contain every keyword (case ignored); none found gives an empty list.
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebService(Namespace = "urn:AmazonSearch")]
public class AmazonSearchService : WebService
{
	static readonly string[] Products = {
		"Programming C#", "C# in Practice", "Learning XML", "XML Schema Essentials",
		"Web Services with ASP.NET", "Mono on Linux" };

	[WebMethod]
	[SoapRpcMethod("urn:AmazonSearch", RequestNamespace = "urn:AmazonSearch", ResponseNamespace = "urn:AmazonSearch")]
	[return: SoapElement("return")]
	public ProductInfo KeywordSearchRequest(KeywordRequest KeywordSearchRequest)
	{
		List<Details> found = new List<Details>();
		string[] keywords = (KeywordSearchRequest.keyword ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		foreach (string name in Products)
			if (Array.TrueForAll(keywords, k => name.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0))
				found.Add(new Details { ProductName = name });
		return new ProductInfo { Details = found.ToArray() };
	}
}

[SoapType(Namespace = "urn:AmazonSearch")]
public class KeywordRequest
{
	public string keyword;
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
