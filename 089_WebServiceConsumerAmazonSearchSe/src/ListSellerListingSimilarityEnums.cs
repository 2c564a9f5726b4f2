/*
 * Defines enumerations that XmlSerializer converts to and from text in the web service's XML
 * messages, each bound by its attribute to the service's schema namespace. Each member name is the
 * exact string written or read, so renaming a member changes the value exchanged.
 */
namespace WebServiceConsumer.AmazonSearchService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds all four list kinds, a superset of the two request-specific list enums below.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum ListListType {
        
        WishList,
        
        WeddingRegistry,
        
        BabyRegistry,
        
        Listmania,
    }
    
    /// <summary>
    /// Allows only two list kinds, so a registry value cannot be expressed in a lookup request.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum ListLookupRequestListType {
        
        WishList,
        
        Listmania,
    }
    
    /// <summary>
    /// Omits Listmania, unlike the lookup request's set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum ListSearchRequestListType {
        
        WishList,
        
        WeddingRegistry,
        
        BabyRegistry,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum SellerListingLookupRequestIdType {
        
        Exchange,
        
        Listing,
    }
    
    /// <summary>
    /// Received text that matches no member makes deserialization throw rather than fall back to a
    /// default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum SellerListingSearchRequestOfferStatus {
        
        Open,
        
        Closed,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum SellerListingSearchRequestShipOption {
        
        ShipTo,
        
        ShipFrom,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum SimilarityLookupRequestSimilarityType {
        
        Intersection,
        
        Random,
    }
}
