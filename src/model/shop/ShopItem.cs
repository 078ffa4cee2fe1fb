/*
 * Holds one product record read from a response list, with each property mapped to a response key
 * by a MireVoResponseField attribute and the class serializable to XML under a "shoplist" root.
 * Numbers and flags are kept as text fields; typed twins such as InPrice, Num, Level and Shelves
 * parse that text on every read and format it on every write. The text is the only stored copy,
 * and parsing never throws. Read-only helpers split the pipe-separated PostFee and SContact
 * strings. ConvertQueryResponse builds an instance from a dictionary of response values, sending
 * numbers through the typed setters so they are stored in their formatted text.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using  cn.fennonex.desktop.fenxiao.service.protocol.response;
    
    
    /// <summary>
    /// 商品
    /// </summary>
    ///
    [Serializable]
    [XmlRoot(ElementName = "shoplist")]
    public class ShopItem : IMireVoResponseListFieldItem
    {
        
        /// <summary>
        /// Selection state for the item; it has neither an XML element nor a response-field
        /// attribute, so it is never filled from a response and never written out.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// 是否被选择
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSelected;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isSelected = value;
            }
        }
        
        /// <summary>
        /// Backing field for WId, set from the "waresid" response key.
        /// </summary>
        private string _waresId;

        /// <summary>
        /// 本地商品ID
        /// </summary>
        [MireVoResponseField("waresid", typeof(string), false, false, "", false, false, false)]
        public string WId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _waresId;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _waresId = value;
            }
        }
        
        private string _numIid;

        /// <summary>
        /// 淘宝平台商品ID
        /// </summary>
        [MireVoResponseField("num_iid", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string Num_iid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _numIid;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numIid = value;
            }
        }
        
        private string _owner;

        /// <summary>
        /// 商品卖家昵称
        /// </summary>
        [MireVoResponseField("owner", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _owner;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _owner = value;
            }
        }
        
        private string _title;

        /// <summary>
        /// 商品名
        /// </summary>
        [MireVoResponseField("title", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _title;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _title = value;
            }
        }
        
        /// <summary>
        /// Only storage for the cost price; InPrice has no field of its own and reads and writes
        /// this text. The string form is the one XmlSerializer writes, since InPrice is XmlIgnore.
        /// </summary>
        private string _inPriceString;

        /// <summary>
        /// 成本价字符
        /// </summary>
        [MireVoResponseField("inprice", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string InPriceString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _inPriceString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _inPriceString = value;
            }
        }
        
        /// <summary>
        /// 成本价
        /// </summary>
        [MireVoResponseField("inprice", typeof(double), false, false, "", false, false, false)]
        [XmlIgnore]
        public double InPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double resultDouble;
                // Double.TryParse uses the current culture and accepts thousands separators, so
                // text written by the setter's "N" format parses back. Null, empty or non-numeric
                // text fails and the price reads as 0.
                if (!Double.TryParse(InPriceString, out resultDouble))
                {
                    return 0;
                }
                
                return resultDouble;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The "N" format rounds to two decimals and adds group separators in the current
                // culture, e.g. 1234.5 becomes "1,234.50" and 9.999 becomes "10.00"; the getter
                // then returns 1234.5 and 10.
                InPriceString = value.ToString("N");
            }
        }
        
        /// <summary>
        /// Only storage for the sale price; OutPrice converts to and from this text the same way
        /// InPrice does.
        /// </summary>
        private string _outPriceString;

        /// <summary>
        /// 销售价字符串
        /// </summary>
        [MireVoResponseField("outprice", typeof(string), false, false, "", false, false, false, AllowNull = true, SkipOutput = true)]
        public string OutPriceString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _outPriceString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _outPriceString = value;
            }
        }
        
        /// <summary>
        /// 销售价
        /// </summary>
        [MireVoResponseField("outprice", typeof(string), false, false, "", false, false, false)]
        [XmlIgnore]
        public double OutPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Double resultDouble;
                // Null or unparseable text gives 0, so a missing sale price and a price of zero
                // read the same.
                if (!Double.TryParse(OutPriceString, out resultDouble))
                {
                    return 0;
                }
                
                return resultDouble;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored through "N", so the sale price keeps two decimals in the current
                // culture's format.
                OutPriceString = value.ToString("N");
            }
        }
        
        /// <summary>
        /// Only storage for the total stock; Num parses it on read.
        /// </summary>
        private string _numString;

        /// <summary>
        /// 总库存字符串
        /// </summary>
        [MireVoResponseField("num", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string NumString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _numString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numString = value;
            }
        }
        
        /// <summary>
        /// 总库存
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("num", typeof(string), false, false, "", false, false, false)]
        public int Num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 resultInt32;
                // Int32.TryParse rejects null, empty text, decimals and values beyond the Int32
                // range, and each of these reads as 0.
                if (!Int32.TryParse(NumString, out resultInt32))
                {
                    return 0;
                }
                
                return resultInt32;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Plain ToString gives digits with no grouping, e.g. 25 becomes "25", which
                // TryParse reads back exactly.
                NumString = value.ToString();
            }
        }
        
        /// <summary>
        /// Only storage for the trade volume; Volume parses it on read.
        /// </summary>
        private string _volumeString;

        /// <summary>
        /// 交易总量字符串
        /// </summary>
        [MireVoResponseField("volume", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string VolumeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _volumeString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _volumeString = value;
            }
        }

        /// <summary>
        /// 交易总量
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("volume", typeof(string), false, false, "", false, false, false)]
        public int Volume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 resultInt32;
                // Same rule as Num: null or non-integer text reads as 0.
                if (!Int32.TryParse(VolumeString, out resultInt32))
                {
                    return 0;
                }
                
                return resultInt32;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored as plain integer text, e.g. 120 becomes "120".
                VolumeString = value.ToString();
            }
        }
        
        private string _desc;

        /// <summary>
        /// 描述
        /// </summary>
        [MireVoResponseField("desc", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Desc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _desc;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _desc = value;
            }
        }
        
        /// <summary>
        /// Backing field for Image, set from the "image" response key.
        /// </summary>
        private string _image;
        
        /// <summary>
        /// 图片
        /// </summary>
        [MireVoResponseField("image", typeof(string), false, false, "", false, false, false)]
        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _image;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image = value;
            }
        }
        
        private string _province;

        /// <summary>
        /// 省份
        /// </summary>
        [MireVoResponseField("province", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Province
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _province;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _province = value;
            }
        }
        
        private string _city;

        /// <summary>
        /// 城市
        /// </summary>
        [MireVoResponseField("city", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _city;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _city = value;
            }
        }
        
        /// <summary>
        /// Backing field for SContact, a pipe-separated contact string that WangWangCode and QQCode
        /// split.
        /// </summary>
        private string _contact;

        /// <summary>
        /// 联系方式
        /// </summary>
        [MireVoResponseField("scontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string SContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _contact;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _contact = value;
            }
        }
        
        /// <summary>
        /// Only storage for the level; Level parses it on read.
        /// </summary>
        private string _levelString;

        /// <summary>
        /// 级别字符串
        /// </summary>
        [MireVoResponseField("level", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string LevelString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _levelString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _levelString = value;
            }
        }
        
        /// <summary>
        /// 级别
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("level", typeof(int), false, false, "", false, false, false)]
        public int Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 resultInt32;
                // Int32.TryParse fails on null or non-integer text.
                if (!Int32.TryParse(LevelString, out resultInt32))
                {
                    // Unlike the other parsed fields, unparseable or missing text gives -1 here
                    // rather than 0, so an unset level reads differently from level 0.
                    return -1; 
                }
                
                return resultInt32;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes the integer as plain text, so setting 0 makes the getter return 0, not
                // -1.
                LevelString = value.ToString();
            }
        }
        
        /// <summary>
        /// Held directly as an int, unlike Level, so it has no text form and no parse fallback;
        /// ConvertQueryResponse turns the response text into this number.
        /// </summary>
        private int _levelOne;

        /// <summary>
        /// 店铺
        /// </summary>
        [MireVoResponseField("levelone", typeof(int), false, false, "", false, false, false)]
        public int LevelOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _levelOne;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _levelOne = value;
            }
        }
        
        /// <summary>
        /// Held as an int and filled by ConvertQueryResponse from the "leveltwo" text.
        /// </summary>
        private int _levelTwo;

        /// <summary>
        /// 分类一
        /// </summary>
        [MireVoResponseField("leveltwo", typeof(int), false, false, "", false, false, false)]
        public int LevelTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _levelTwo;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _levelTwo = value;
            }
        }
        
        /// <summary>
        /// Held as an int and filled by ConvertQueryResponse from the "levelthree" text.
        /// </summary>
        private int _levelThree;

        /// <summary>
        /// 分类二
        /// </summary>
        [MireVoResponseField("levelthree", typeof(int), false, false, "", false, false, false)]
        public int LevelThree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _levelThree;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _levelThree = value;
            }
        }
        
        /// <summary>
        /// Held as an int; ConvertQueryResponse unboxes it straight from the response.
        /// </summary>
        private int _postType;

        /// <summary>
        /// 邮费类型
        /// </summary>
        [MireVoResponseField("post_type", typeof(int), false, false, "", false, false, false)]
        public int PostType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _postType;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _postType = value;
            }
        }
        
        /// <summary>
        /// Pipe-separated fees read by position: index 0 is Express_Fee, 1 is Ems_Fee, 2 is
        /// Post_Fee.
        /// </summary>
        private string _postFee;

        /// <summary>
        /// 邮费
        /// </summary>
        [MireVoResponseField("post_fee", typeof(string), false, false, "", false, false, false)]
        public string PostFee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _postFee;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _postFee = value;
            }
        }
        
        private string _props;

        /// <summary>
        /// 商品属性
        /// </summary>
        [MireVoResponseField("props", typeof(string), false, false, "", false, false, false)]
        public string Props
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _props;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _props = value;
            }
        }
        
        /// <summary>
        /// Backing field for Input_Pids, set from "input_pids".
        /// </summary>
        private string _inputPids;

        /// <summary>
        /// 输入项
        /// </summary>
        [MireVoResponseField("input_pids", typeof(string), false, false, "", false, false, false)]
        public string Input_Pids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _inputPids;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _inputPids = value;
            }
        }
        
        /// <summary>
        /// Backing field for Input_Str, set from "input_str".
        /// </summary>
        private string _inputStr;

        /// <summary>
        /// 输入内容
        /// </summary>
        [MireVoResponseField("input_str", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Input_Str
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _inputStr;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _inputStr = value;
            }
        }
        
        private string _propNames;

        /// <summary>
        /// 属性名
        /// </summary>
        [MireVoResponseField("propnames", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string PropNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _propNames;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _propNames = value;
            }
        }
        
        private string _propertyAlias;

        /// <summary>
        /// 参数名
        /// </summary>
        [MireVoResponseField("property_alias", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Property_alias
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _propertyAlias;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _propertyAlias = value;
            }
        }
        
        private string _tbCid;

        /// <summary>
        /// 淘宝分类ID
        /// </summary>
        [MireVoResponseField("tb_cid", typeof(string), false, false, "", false, false, false)]
        public string TbCid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _tbCid;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tbCid = value;
            }
        }
        
        /// <summary>
        /// Backing field for Outer_Id; ConvertQueryResponse fills it with the ToString of whatever
        /// value it finds.
        /// </summary>
        private string _outerId;

        /// <summary>
        /// 外部编码
        /// </summary>
        [MireVoResponseField("outer_id", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string Outer_Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _outerId;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _outerId = value;
            }
        }
        
        private string _skuProps;

        /// <summary>
        /// 商品sku属性信息
        /// </summary>
        [MireVoResponseField("skuprops", typeof(string), false, false, "", false, false, false, AllowNull = true)]
        public string Skuprops
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _skuProps;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _skuProps = value;
            }
        }
        
        private string _skuPropNames;

        /// <summary>
        /// 商品sku属性信息
        /// </summary>
        [MireVoResponseField("skupropnames", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true, AllowNull = true)]
        public string Skupropnames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _skuPropNames;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _skuPropNames = value;
            }
        }
        
        /// <summary>
        /// Only storage for the on-shelf flag; Shelves parses it on read.
        /// </summary>
        private string _shelvesString;

        /// <summary>
        /// 上架字符串
        /// </summary>
        [MireVoResponseField("shelves", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string ShelvesString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _shelvesString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shelvesString = value;
            }
        }
        
        /// <summary>
        /// 上架
        /// </summary>
        [MireVoResponseField("shelves", typeof(bool), false, false, "", false, false, false)]
        [XmlIgnore]
        public bool Shelves
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Boolean resultBool;
                // Boolean.TryParse accepts "true" or "false" in any letter case, with surrounding
                // white space. Text such as "1", null or empty fails and reads as false.
                if (!Boolean.TryParse(ShelvesString, out resultBool))
                {
                    return false;
                }
                
                return resultBool;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes lowercase literals, which the getter parses back to the same value.
                ShelvesString = value ? "true" : "false";
            }
        }
        
        /// <summary>
        /// Only storage for the review status; Examine parses it on read.
        /// </summary>
        private string _examineString;

        /// <summary>
        /// 审核状态字符
        /// </summary>
        [MireVoResponseField("examine", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string ExamineString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _examineString;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _examineString = value;
            }
        }
        
        /// <summary>
        /// 审核状态
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("examine", typeof(int), false, false, "", false, false, false)]
        public int Examine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Int32 resultInt32;
                // Null or non-integer text reads as 0, the same value as an explicit status 0.
                if (!Int32.TryParse(ExamineString, out resultInt32))
                {
                    return 0;
                }
                
                return resultInt32;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored as plain integer text, e.g. 2 becomes "2".
                ExamineString = value.ToString();
            }
        }
        
        /// <summary>
        /// 平邮费用
        /// </summary>
        [XmlIgnore]
        public string Express_Fee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Takes the first pipe-separated part of PostFee, e.g. "10|20|15" gives "10". The
                // second argument is the fallback when the part is absent. Split needs PostFee to
                // be non-null.
                return PostFee.Split('|').GetValueOrDefault(0, "0");
            } 
        }

        /// <summary>
        /// EMS费用
        /// </summary>
        [XmlIgnore]
        public string Ems_Fee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Second part of PostFee, e.g. "10|20|15" gives "20"; a PostFee with no pipe such
                // as "10" has no second part, so the result is the fallback "0".
                return PostFee.Split('|').GetValueOrDefault(1, "0");
            }
        }
        
        /// <summary>
        /// 快递
        /// </summary>
        [XmlIgnore]
        public string Post_Fee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Third part of PostFee, e.g. "10|20|15" gives "15"; "10|20" has no third part and
                // gives "0".
                return PostFee.Split('|').GetValueOrDefault(2, "0");
            }
        }
         
        /// <summary>
        /// 联系旺旺
        /// </summary>
        [XmlIgnore]
        public string WangWangCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // First pipe-separated part of SContact, e.g. "abc|12345" gives "abc". Text with
                // no pipe is returned whole, because Split then yields one part.
                return SContact.Split('|').GetValueOrDefault(0, "");
            }
        }

        /// <summary>
        /// 联系QQ
        /// </summary>
        [XmlIgnore]
        public string QQCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Second part of SContact, e.g. "abc|12345" gives "12345". When there is no second
                // part the fallback is the empty string, not "0".
                return SContact.Split('|').GetValueOrDefault(1, "");
            }
        }
        
        /// <summary>
        /// No initializer, so the list stays null until a response or caller assigns one. With only
        /// XmlArrayItem set, XmlSerializer wraps the "skulist" elements in an element named after
        /// the property.
        /// </summary>
        private ObservableCollection<SkuItem> _skuList;

        /// <summary>
        /// sku产品列表
        /// </summary>
        [MireVoResponseListField("skulists", false, false)]
        [XmlArrayItem(ElementName = "skulist", Type = typeof(SkuItem))]
        public ObservableCollection<SkuItem> SkuList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _skuList;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _skuList = value;
            }
        }
        
        /// <summary>
        /// Also null until assigned; each entry is written as a "template" element.
        /// </summary>
        private ObservableCollection<TemplateItem> _templateList;

        /// <summary>
        /// 模板产品列表
        /// </summary>
        [MireVoResponseListField("templatelists", false, false)]
        [XmlArrayItem(ElementName = "template", Type = typeof(TemplateItem))]
        public ObservableCollection<TemplateItem> TemplateList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _templateList;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _templateList = value;
            }
        }
        
        /// <summary>
        /// 转化查询返回
        /// </summary>
        /// <param name="responseFields"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ShopItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // Every property is set through its public setter, so numeric values go through their
            // text forms as they would when set from anywhere else.
            ShopItem resultItem = new ShopItem();
            // In these string fields a missing key gives string.Empty, while a present value that
            // is not a string becomes null through the as cast.
            resultItem.TbCid = responseFields.GetValueOrDefault("tb_cid", string.Empty) as string;
            resultItem.Props = responseFields.GetValueOrDefault("props", string.Empty) as string;
            resultItem.Input_Pids = responseFields.GetValueOrDefault("input_pids", string.Empty) as string;
            resultItem.Input_Str = responseFields.GetValueOrDefault("input_str", string.Empty) as string;
            resultItem.PropNames = responseFields.GetValueOrDefault("propnames", string.Empty) as string;
            resultItem.Property_alias = responseFields.GetValueOrDefault("property_alias", string.Empty) as string;
            // The unboxing cast needs a boxed Int32 and throws InvalidCastException for any other
            // type. A missing key gives 0, which the Num setter stores as "0".
            resultItem.Num = (Int32)responseFields.GetValueOrDefault("num", 0);
            resultItem.Volume = (Int32)responseFields.GetValueOrDefault("volume", 0);
            // A missing key stores "0", so Level then reads 0, not the -1 it gives for unparseable
            // text.
            resultItem.Level = (Int32)responseFields.GetValueOrDefault("level", 0);
            
            // An empty string maps to 0. When the key is missing, the fallback 0 is not a string,
            // so the as cast yields null and the else branch runs.
            if ("" == responseFields.GetValueOrDefault("levelone", 0) as string)
            {
                resultItem.LevelOne = 0;
            }
            else
            {
                    // Convert.ToInt32 on a null string returns 0, so a missing key also ends as 0.
                    // Text such as "12" gives 12, and non-numeric text throws FormatException.
                    resultItem.LevelOne = Convert.ToInt32(responseFields.GetValueOrDefault("levelone", 0) as string);
            }
            
            // Same handling as levelone: empty text and a missing key both end as 0.
            if ("" == responseFields.GetValueOrDefault("leveltwo", 0) as string)
            {
                resultItem.LevelTwo = 0;
            }
            else
            {
                   // Null gives 0 and numeric text is converted; non-numeric text throws.
                   resultItem.LevelTwo = Convert.ToInt32(responseFields.GetValueOrDefault("leveltwo", 0) as string);
            }
            
            // Same handling as levelone, for the third level.
            if ("" == responseFields.GetValueOrDefault("levelthree", 0) as string)
            {
                resultItem.LevelThree = 0;
            }
            else
            {
                // Null gives 0 and numeric text is converted; non-numeric text throws.
                resultItem.LevelThree = Convert.ToInt32(responseFields.GetValueOrDefault("levelthree", 0) as string);
            }
            
            // Kept as given: a missing key gives an empty description and a non-string value gives
            // null.
            resultItem.Desc = responseFields.GetValueOrDefault("desc", string.Empty) as string;
            resultItem.Image = responseFields.GetValueOrDefault("image", string.Empty) as string;
            // Convert.ToDouble takes any number or numeric text, and a missing key gives 0. The
            // value then passes through InPrice's setter, so it is stored rounded by the "N" format.
            resultItem.InPrice = Convert.ToDouble(responseFields.GetValueOrDefault("inprice", 0));
            // Same rule as inprice, and it is stored through the "N" format.
            resultItem.OutPrice = Convert.ToDouble(responseFields.GetValueOrDefault("outprice", 0));
            // A missing key leaves PostFee empty. The fee helpers then split "" into one empty
            // part, so Express_Fee returns "" and the other two return "0".
            resultItem.PostFee = responseFields.GetValueOrDefault("post_fee", string.Empty) as string;
            // Unboxing cast: needs a boxed Int32, and a missing key gives 0.
            resultItem.PostType = (Int32)responseFields.GetValueOrDefault("post_type", 0);
            // Replace removes every "省" character, not only a trailing one, e.g. "浙江省" becomes
            // "浙江". The value has to be a string, since a null from the as cast would make Replace
            // throw.
            resultItem.Province = (responseFields.GetValueOrDefault("province", string.Empty) as string).Replace("省", "");
            // Removes every "市" character, e.g. "杭州市" becomes "杭州"; like Province, it needs a
            // string value to call Replace on.
            resultItem.City = (responseFields.GetValueOrDefault("city", string.Empty) as string).Replace("市", "");
            // Stored unsplit; WangWangCode and QQCode split it on each read.
            resultItem.SContact = responseFields.GetValueOrDefault("scontact", string.Empty) as string;
            resultItem.Title = responseFields.GetValueOrDefault("title", string.Empty) as string;
            // Local product id from "waresid"; a missing key gives an empty id.
            resultItem.WId = responseFields.GetValueOrDefault("waresid", string.Empty) as string;
            resultItem.Owner = responseFields.GetValueOrDefault("owner", string.Empty) as string;
            // Needs a boxed Boolean; the setter then stores "true" or "false", and a missing key
            // stores "false".
            resultItem.Shelves = (Boolean)responseFields.GetValueOrDefault("shelves", false);
            // Needs a boxed Int32 and is stored as text through the Examine setter; a missing key
            // stores "0".
            resultItem.Examine = (Int32)responseFields.GetValueOrDefault("examine", 0);
            // ToString works on any value type, so a missing key stores the text "0" rather than
            // an empty string. A present null value would throw here.
            resultItem.Outer_Id = responseFields.GetValueOrDefault("outer_id", 0).ToString();
            // Same rule as outer_id: a missing key leaves the text "0".
            resultItem.Skuprops = responseFields.GetValueOrDefault("skuprops", 0).ToString();
            // Same rule: a missing key gives "0".
            resultItem.Skupropnames = responseFields.GetValueOrDefault("skupropnames", 0).ToString();
            // The as cast keeps the list only when the value is an ObservableCollection<SkuItem>;
            // a missing key or any other type leaves SkuList null.
            resultItem.SkuList = responseFields.GetValueOrDefault("skulists", null) as ObservableCollection<SkuItem>;
            // Same rule for templates: anything other than an ObservableCollection<TemplateItem>
            // leaves TemplateList null.
            resultItem.TemplateList = responseFields.GetValueOrDefault("templatelists", null) as ObservableCollection<TemplateItem>;
            
            // IsSelected is not read from the response, so a new item always starts unselected.
            return resultItem;
        }
    }
}
