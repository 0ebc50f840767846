/*
 * Describes one product SKU record for data collection. Each property tagged ComeFrom("JdSku") and
 * ComeField names a matching JdSku field and carries a character limit, while the later
 * DataMember-only properties hold extra fields with no such tags. SkuId and InSkuId read and write
 * sMainSkuId and sFromId directly, so setting an alias changes the stored field, and JM_SHOP is a
 * read-only view of sShopName. These three aliases lack DataMember, so a DataContractSerializer
 * skips them and each value is written once, under its stored name.
 */
using System;
using System.Runtime.Serialization;
using bstcs.Util;

namespace DataCollect.Models
{
    /// <summary>
    /// The class attributes name the JdSku table and nId as its key. [Serializable] serializes
    /// fields, so only the auto-property backing fields are written, never the computed aliases,
    /// which have no field of their own.
    /// </summary>
    [TableAttribute("JdSku"), PrimaryKeyAttribute("nId")]
    [Serializable]
    [DataContract]
    public class JdSkuModel
    {
        /// <summary>
        /// nId is the int key named at class level; its CharsCountLimit is 0, unlike the string
        /// fields, which each give a length.
        /// </summary>
        [ComeFrom("JdSku"), ComeField("nId"), HasNewName(false), Remark("nId"), CharsCountLimit(0), DataMember]
        public virtual int nId { get; set; }

        /// <summary> SKU 编号，即 sMainSkuId </summary>
        public string SkuId { get => sMainSkuId; set => sMainSkuId = value; }

        /// <summary> 来源产品编号，即 sFromId </summary>
        public string InSkuId { get => sFromId; set => sFromId = value; }

        [ComeFrom("JdSku"), ComeField("sMd5Id"), HasNewName(false), Remark("唯一编码"), CharsCountLimit(50), DataMember]
        public virtual string sMd5Id { get; set; }

        [ComeFrom("JdSku"), ComeField("sFromId"), HasNewName(false), Remark("来源产品Id"), CharsCountLimit(50), DataMember]
        public virtual string sFromId { get; set; }

        [ComeFrom("JdSku"), ComeField("sMainSkuId"), HasNewName(false), Remark("skuId"), CharsCountLimit(50), DataMember]
        public virtual string sMainSkuId { get; set; }

        [ComeFrom("JdSku"), ComeField("sProductId"), HasNewName(false), Remark("产品Id"), CharsCountLimit(50), DataMember]
        public virtual string sProductId { get; set; }

        [ComeFrom("JdSku"), ComeField("sSkuInfo"), HasNewName(false), Remark("sku信息"), CharsCountLimit(50), DataMember]
        public virtual string sSkuInfo { get; set; }

        [ComeFrom("JdSku"), ComeField("sTitle"), HasNewName(false), Remark("标题"), CharsCountLimit(100), DataMember]
        public virtual string sTitle { get; set; }

        [ComeFrom("JdSku"), ComeField("sAttrs"), HasNewName(false), Remark("基本属性"), CharsCountLimit(1000), DataMember]
        public virtual string sAttrs { get; set; }

        [ComeFrom("JdSku"), ComeField("sCat"), HasNewName(false), Remark("类目"), CharsCountLimit(50), DataMember]
        public virtual string sCat { get; set; }

        /// <summary>
        /// Prices are kept as text, so nothing here parses or checks them; comparing sOldPrice with
        /// sOrgPrice needs a parse first.
        /// </summary>
        [ComeFrom("JdSku"), ComeField("sOldPrice"), HasNewName(false), Remark("原价"), CharsCountLimit(50), DataMember]
        public virtual string sOldPrice { get; set; }

        [ComeFrom("JdSku"), ComeField("sOrgPrice"), HasNewName(false), Remark("促销价"), CharsCountLimit(50), DataMember]
        public virtual string sOrgPrice { get; set; }

        [ComeFrom("JdSku"), ComeField("sPlusPrice"), HasNewName(false), Remark("Plus会员价"), CharsCountLimit(50), DataMember]
        public virtual string sPlusPrice { get; set; }

        [ComeFrom("JdSku"), ComeField("s7Day"), HasNewName(false), Remark("7天无理由退货"), CharsCountLimit(50), DataMember]
        public virtual string s7Day { get; set; }

        [ComeFrom("JdSku"), ComeField("sHuoHao"), HasNewName(false), Remark("货号"), CharsCountLimit(200), DataMember]
        public virtual string sHuoHao { get; set; }

        [ComeFrom("JdSku"), ComeField("sHeadImage"), HasNewName(false), Remark("主图"), CharsCountLimit(1000), DataMember]
        public virtual string sHeadImage { get; set; }

        [ComeFrom("JdSku"), ComeField("sHeadImgList"), HasNewName(false), Remark("主图列表"), CharsCountLimit(1000), DataMember]
        public virtual string sHeadImgList { get; set; }

        /// <summary>
        /// sDetailList has the largest limit, 8000 characters, against 1000 for the other image
        /// fields sHeadImage and sHeadImgList.
        /// </summary>
        [ComeFrom("JdSku"), ComeField("sDetailList"), HasNewName(false), Remark("详情图列表"), CharsCountLimit(8000), DataMember]
        public virtual string sDetailList { get; set; }

        [ComeFrom("JdSku"), ComeField("sYHQ"), HasNewName(false), Remark("优惠券"), CharsCountLimit(200), DataMember]
        public virtual string sYHQ { get; set; }

        [ComeFrom("JdSku"), ComeField("sCX"), HasNewName(false), Remark("促销"), CharsCountLimit(200), DataMember]
        public virtual string sCX { get; set; }

        [ComeFrom("JdSku"), ComeField("sYouHuo"), HasNewName(false), Remark("有货"), CharsCountLimit(50), DataMember]
        public virtual string sYouHuo { get; set; }

        [ComeFrom("JdSku"), ComeField("sZhiChi"), HasNewName(false), Remark("支持"), CharsCountLimit(1000), DataMember]
        public virtual string sZhiChi { get; set; }

        [ComeFrom("JdSku"), ComeField("sPLCount"), HasNewName(false), Remark("评论数量"), CharsCountLimit(50), DataMember]
        public virtual string sPLCount { get; set; }

        /// <summary>
        /// sTotal allows 200 characters, four times the 50 given to each price field above.
        /// </summary>
        [ComeFrom("JdSku"), ComeField("sTotal"), HasNewName(false), Remark("销售额"), CharsCountLimit(200), DataMember]
        public virtual string sTotal { get; set; }

        [ComeFrom("JdSku"), ComeField("sShopScore"), HasNewName(false), Remark("店铺得分"), CharsCountLimit(200), DataMember]
        public virtual string sShopScore { get; set; }

        [ComeFrom("JdSku"), ComeField("sShopName"), HasNewName(false), Remark("店铺名"), CharsCountLimit(100), DataMember]
        public virtual string sShopName { get; set; }

        [ComeFrom("JdSku"), ComeField("sDetailUrl"), HasNewName(false), Remark("详情URL"), CharsCountLimit(200), DataMember]
        public virtual string sDetailUrl { get; set; }

        [ComeFrom("JdSku"), ComeField("sDebugFlag"), HasNewName(false), Remark("调试标记"), CharsCountLimit(100), DataMember]
        public virtual string sDebugFlag { get; set; }

        /// <summary>
        /// From here on, members carry only DataMember: they travel with data-contract
        /// serialization but have no ComeFrom, ComeField or CharsCountLimit tags.
        /// </summary>
        [DataMember] public virtual string sku { get; set; }
        [DataMember] public virtual string id { get; set; }
        [DataMember] public virtual string cid1 { get; set; }
        [DataMember] public virtual string cid2 { get; set; }
        [DataMember] public virtual string cid3 { get; set; }
        [DataMember] public virtual string searchurl { get; set; }
        /// <summary> SKU 编号 </summary>
        [DataMember] public virtual long NO { get; set; }
        [DataMember] public virtual string brand_code { get; set; }
        [DataMember] public virtual string rule_con { get; set; }
        [DataMember] public virtual string delivery_place { get; set; }
        /// <summary>
        /// The counts below are strings, like sPLCount above, so an unset count stays null rather
        /// than defaulting to 0.
        /// </summary>
        [DataMember] public virtual string comment_count { get; set; }
        [DataMember] public virtual string good_count { get; set; }
        [DataMember] public virtual string general_count { get; set; }
        [DataMember] public virtual string rule_count { get; set; }
        [DataMember] public virtual string rule_display { get; set; }
        [DataMember] public virtual string experience_report { get; set; }
        /// <summary> 店铺 </summary>
        public string JM_SHOP => sShopName;
    }
}
