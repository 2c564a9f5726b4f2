namespace WebServiceConsumer.AmazonSearchService {
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class Price {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class Request {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class ItemSearchRequest {
    }
}
