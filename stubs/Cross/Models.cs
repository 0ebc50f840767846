// Stand-in for the maker's library Cross (not served here): the product models.
using System.Collections.Generic;

namespace Cross.Models
{
    /// <summary> 产品信息 </summary>
    public class ProductModel
    {
    }

    /// <summary> 产品信息 (2024) </summary>
    public class Product2024Model : ProductModel
    {
    }
}

namespace Cross.Models.JdUs
{
    public class Sku
    {
        public string skuid { get; set; }
    }

    public class Root
    {
        public string id { get; set; }
        public List<Sku> skulist { get; set; }
    }

    public class ProductData
    {
        public string productid { get; set; }
        public string sku { get; set; }
    }
}

namespace Cross.Helper { internal static class NamespaceMarker { } }
