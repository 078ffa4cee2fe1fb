/*
 * Holds one fund-ledger entry read from XML, keeping the raw fields as they arrive and exposing
 * typed views over two of them. FundType casts the stored integer to FundListType. FundInfo finds,
 * by reflection, the FundListTypeAttribute on the enum member with that value. AddTime parses the
 * stored time text on get and formats it back on set.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Xml.Serialization;
using System.Reflection;

namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金明细内容实体 
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "fundlist")]
    public class FundListItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 资金明细Id
        /// </summary>
        [XmlElement("sid", Type = typeof(String))]
        public String Sid
        {
            get;
            set;
        }

        /// <summary>
        /// 资金明细类型Int
        /// </summary>
        [XmlElement("fundtype", Type = typeof(Int32))]
        public int FundTypeInt
        {
            get;
            set;
        }

        /// <summary>
        /// 资金明细类型
        /// </summary>
        [XmlIgnore]
        public FundListType FundType
        {
            get
            {
                // Any integer casts without error, including one that matches no named member of
                // FundListType.
                return (FundListType)FundTypeInt;
            }
        }
        /// <summary>
        /// 资金明细类型详情
        /// </summary>
        [XmlIgnore]
        public FundListTypeAttribute FundInfo
        {
            get
            {
                // Every read repeats this reflection walk, because nothing is cached.
                Type type = FundType.GetType();
                foreach (FieldInfo fi in type.GetFields())
                {
                    // For the enum's named static fields, GetValue returns the member's value, so
                    // this matches the member equal to FundType. The first matching member that
                    // carries a FundListTypeAttribute supplies the result.
                    if (fi.GetValue(FundType).Equals(FundType))
                    {
                        Object[] attributes = Attribute.GetCustomAttributes(fi);
                        foreach (Object attribute in attributes)
                        {
                            if (attribute is FundListTypeAttribute)
                            {
                                return attribute as FundListTypeAttribute;
                            }
                        }
                    }
                }

                // Reached when no member has this value, such as a FundTypeInt outside the enum's
                // members, or when no matching member carries the attribute.
                return null;
            }


        }
        /// <summary>
        /// 操作金额
        /// </summary>
        [XmlElement("amount", Type = typeof(String))]
        public String Amount
        {
            // Amount, Balance and the other money fields stay as text; this class does no numeric
            // parsing on them.
            get;
            set;
        }

        /// <summary>
        /// 操作添加时间
        /// </summary>
        [XmlElement("addtime", Type = typeof(String))]
        public String AddTimeString
        {
            get;
            set;
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        [XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                DateTime addTime;
                // DateTime.TryParse uses the current culture. Null, empty or unparseable text
                // yields DateTime.MinValue rather than an exception.
                if (!DateTime.TryParse(AddTimeString, out addTime))
                {
                    return DateTime.MinValue;
                }
                return addTime;
            }

            set
            {
                // Writes the value back in "yyyy-MM-dd HH:mm:ss" form, which drops fractions of a
                // second, so a set-then-get round trip loses sub-second precision.
                AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 余额
        /// </summary>
        [XmlElement("balance", Type = typeof(String))]
        public String Balance
        {
            get;
            set;
        }

        /// <summary>
        /// 计算明细
        /// </summary>
        [XmlElement("calymoney", Type = typeof(String))]
        public String Calymoney
        {
            get;
            set;
        }

        /// <summary>
        /// 对帐结算冻结与解冻明细
        /// </summary>
        [XmlElement("cfmoney", Type = typeof(String))]
        public String Cfmoney
        {
            get;
            set;
        }

        /// <summary>
        /// 订单描述
        /// </summary>
        [MireVoResponseField("remark", typeof(String),NeedUrlDecode=true)]
        public String Remark
        {
            // Remark is mapped through MireVoResponseField with NeedUrlDecode set, rather than
            // through XmlElement like the other fields.
            get;
            set;
        }
         
    }
}
