/*
 * Holds one collected product-link record as a data contract. Its attributes tie each stored
 * property to a JdLink column, with nId as the key, a character limit and a remark. Only members
 * marked DataMember are serialized by the data-contract serializer, so the alias properties add no
 * extra serialized values. Several aliases read and write one backing property, which lets code
 * that uses t_goods names, grid names or SkuId share a single value. Prices, counts and times are
 * all held as text.
 */
using System;
using System.Runtime.Serialization;
using bstcs.Util;

namespace DataCollect.Models
{
    [Serializable]
    [DataContract]
    [TableAttribute("JdLink")]
    [PrimaryKeyAttribute("nId")]
    public class JdLinkModel
    {
        /// <summary>
        /// nId is the only mapped property typed int, and its character limit is 0 while every
        /// mapped string has a positive limit. Id exposes it read-only for the grid.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("nId")]
        [CharsCountLimitAttribute(0)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("记录Id")]
        public virtual int nId { get; set; }

        /// <summary> 商品的 SKU 编号，即 sProductId </summary>
        public string SkuId { get => sProductId; set => sProductId = value; }

        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sMd5Id")]
        [CharsCountLimitAttribute(50)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("md5值")]
        public virtual string sMd5Id { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sKeyword")]
        [CharsCountLimitAttribute(100)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("关键词")]
        public virtual string sKeyword { get; set; }
        /// <summary>
        /// This is also the backing value for SkuId and product_id, so a write through any of the
        /// three names changes all of them, and the last assignment wins.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sProductId")]
        [CharsCountLimitAttribute(100)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("产品Id")]
        public virtual string sProductId { get; set; }
        /// <summary>
        /// The same value is reached as product_url and, read-only, as href_Link. Its limit of 1000
        /// is the largest used here, shared with sTitle, sHeadImg and sDebugFlag.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sLink")]
        [CharsCountLimitAttribute(1000)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("产品链接")]
        public virtual string sLink { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sTitle")]
        [CharsCountLimitAttribute(1000)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("标题")]
        public virtual string sTitle { get; set; }
        /// <summary>
        /// The price is held as a string, so nothing in this class parses or checks it as a number.
        /// price_sale is this same value under its t_goods name.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sPrice")]
        [CharsCountLimitAttribute(50)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("到手价")]
        public virtual string sPrice { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sMarketPrice")]
        [CharsCountLimitAttribute(50)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("市场价")]
        public virtual string sMarketPrice { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sSaleCount")]
        [CharsCountLimitAttribute(30)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("销量")]
        public virtual string sSaleCount { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sGrassCount")]
        [CharsCountLimitAttribute(30)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("种草数量")]
        public virtual string sGrassCount { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sCommentCount")]
        [CharsCountLimitAttribute(30)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("评论数")]
        public virtual string sCommentCount { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sFeeMail")]
        [CharsCountLimitAttribute(30)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("是否包邮")]
        public virtual string sFeeMail { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sIcons")]
        [CharsCountLimitAttribute(100)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("图标项")]
        public virtual string sIcons { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sShopName")]
        [CharsCountLimitAttribute(100)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("店铺名")]
        public virtual string sShopName { get; set; }
        /// <summary>
        /// img_Link reads this value. The img property further down has its own storage, so setting
        /// one does not fill the other.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sHeadImg")]
        [CharsCountLimitAttribute(1000)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("主图")]
        public virtual string sHeadImg { get; set; }
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sDebugFlag")]
        [CharsCountLimitAttribute(1000)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("调试信息")]
        public virtual string sDebugFlag { get; set; }
        /// <summary>
        /// The collection time is text limited to 30 characters, and this class does no DateTime
        /// conversion.
        /// </summary>
        [DataMember]
        [ComeFromAttribute("JdLink")]
        [ComeFieldAttribute("sInsertTime")]
        [CharsCountLimitAttribute(30)]
        [HasNewNameAttribute(false)]
        [RemarkAttribute("采集时间")]
        public virtual string sInsertTime { get; set; }     
        // t_goods 列：与上面同义的字段共用一份值
        public string title { get => sTitle; set => sTitle = value; }
        public string product_id { get => sProductId; set => sProductId = value; }
        public string product_url { get => sLink; set => sLink = value; }
        /// <summary>
        /// Unlike the aliases around it, detail_url has its own storage and no column or DataMember
        /// attributes. So do stock_count and the check columns below.
        /// </summary>
        public string detail_url { get; set; }
        public string price_market { get => sMarketPrice; set => sMarketPrice = value; }
        public string price_sale { get => sPrice; set => sPrice = value; }
        public string stock_count { get; set; }
        public string shop_name { get => sShopName; set => sShopName = value; }
        // 链接页的检查列
        public string supply_method { get; set; }
        public string after_sale { get; set; }
        public string file_size { get; set; }
        public string screen_resolution { get; set; }
        public string standard_resolution { get; set; }
        public string custom_resolution { get; set; }
        public string memory_capacity { get; set; }
        public string storage_capacity { get; set; }
        public string company_name { get; set; }
        public string appearance_service { get; set; }
        public string uuid { get; set; }
        // 链接页表格的列配置（JdLink_Default_GridConf）按这些名字取值
        public int Id => nId;
        /// <summary>
        /// This property is getter-only, so the grid can read the link under this name but cannot
        /// write through it. Changes go through sLink or product_url.
        /// </summary>
        public string href_Link => sLink;
        public string img_Link => sHeadImg;
        /// <summary>
        /// A receiver gets the model being parsed and a message. The asyncHander field that holds
        /// one is a public field without DataMember, so it stays null until assigned and is skipped
        /// by data-contract serialization.
        /// </summary>
        public delegate void AsyncParseMsgHandler(JdLinkModel model, string msg);
        /// <summary>异步解析消息的接收者</summary>
        public AsyncParseMsgHandler asyncHander;
        /// <summary>主图（SKU 页的网页从链接读取）</summary>
        [DataMember] public string img { get; set; }
    }
}
