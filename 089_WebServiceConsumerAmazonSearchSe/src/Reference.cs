namespace WebServiceConsumer.AmazonSearchService {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class ItemAttributesHours {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Day;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class Merchant {
        
        /// <remarks/>
        public string MerchantId;
        
        /// <remarks/>
        public string Name;
        
        /// <remarks/>
        public string GlancePage;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class SellerLocation {
        
        /// <remarks/>
        public string City;
        
        /// <remarks/>
        public string State;
        
        /// <remarks/>
        public string Country;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class OfferAttributes {
        
        /// <remarks/>
        public string Condition;
        
        /// <remarks/>
        public string SubCondition;
        
        /// <remarks/>
        public string ConditionNote;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class VariationSummary {
        
        /// <remarks/>
        public Price LowestPrice;
        
        /// <remarks/>
        public Price HighestPrice;
        
        /// <remarks/>
        public Price LowestSalePrice;
        
        /// <remarks/>
        public Price HighestSalePrice;
        
        /// <remarks/>
        public string SingleMerchantId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class SimilarProductsSimilarProduct {
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string Title;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class SimilarBusinessesSimilarBusiness {
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string Title;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class AccessoriesAccessory {
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string Title;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class OtherFormatsOtherFormat {
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string Title;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class ListmaniaListsListmaniaList {
        
        /// <remarks/>
        public string ListId;
        
        /// <remarks/>
        public string ListName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class CustomerLocation {
        
        /// <remarks/>
        public string City;
        
        /// <remarks/>
        public string State;
        
        /// <remarks/>
        public string Country;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class Cart {
        
        /// <remarks/>
        public Request Request;
        
        /// <remarks/>
        public string CartId;
        
        /// <remarks/>
        public string HMAC;
        
        /// <remarks/>
        public string PurchaseURL;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CartItem[] CartItems;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SavedForLaterItem", IsNullable=false)]
        public CartItem[] SavedForLaterItems;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SimilarProduct", IsNullable=false)]
        public SimilarProductsSimilarProduct[] SimilarProducts;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class CartItem {
        
        /// <remarks/>
        public string CartItemId;
        
        /// <remarks/>
        public string ASIN;
        
        /// <remarks/>
        public string ExchangeId;
        
        /// <remarks/>
        public string MerchantId;
        
        /// <remarks/>
        public string SellerId;
        
        /// <remarks/>
        public string Quantity;
        
        /// <remarks/>
        public string Title;
        
        /// <remarks/>
        public string ProductGroup;
        
        /// <remarks/>
        public Price Price;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class TransactionTotals {
        
        /// <remarks/>
        public Price Total;
        
        /// <remarks/>
        public Price Subtotal;
        
        /// <remarks/>
        public Price Tax;
        
        /// <remarks/>
        public Price ShippingCharge;
        
        /// <remarks/>
        public Price Promotion;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public partial class ItemSearch {
        
        /// <remarks/>
        public string SubscriptionId;
        
        /// <remarks/>
        public string AssociateTag;
        
        /// <remarks/>
        public string Validate;
        
        /// <remarks/>
        public string XMLEscaping;
        
        /// <remarks/>
        public ItemSearchRequest Shared;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public ItemSearchRequest[] Request;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum AudienceRating {
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        PG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PG-13")]
        PG13,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NC-17")]
        NC17,
        
        /// <remarks/>
        NR,
        
        /// <remarks/>
        Unrated,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum CartModifyRequestItemAction {
        
        /// <remarks/>
        MoveToCart,
        
        /// <remarks/>
        SaveForLater,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum Condition {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        Used,
        
        /// <remarks/>
        Collectible,
        
        /// <remarks/>
        Refurbished,
        
        /// <remarks/>
        Featured,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum DeliveryMethod {
        
        /// <remarks/>
        Ship,
        
        /// <remarks/>
        ISPU,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum HelpRequestHelpType {
        
        /// <remarks/>
        Operation,
        
        /// <remarks/>
        ResponseGroup,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.amazon.com/AWSProductData/2004-08-01")]
    public enum ItemLookupRequestIdType {
        
        /// <remarks/>
        ASIN,
        
        /// <remarks/>
        UPC,
        
        /// <remarks/>
        SKU,
        
        /// <remarks/>
        EAN,
    }
}
