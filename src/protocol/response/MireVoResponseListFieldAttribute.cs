using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// FieldAttribute，专门使用于有这两种XML格式响应的情况。用例如下。
    /// 
    /// 承上：
    /// [MireVoResponseField("ConsumerSummaryList", typeof(ConsumerSummary), true, true, true, false)]
    /// public ConsumerFieldList ConsumerSummaryList { get; set; }
    /// 启下：
    /// [MireVoResponseListField("5.Consumer_Summary"), XmlElement("Consumer_Summary")]
    /// public List<ConsumerSummary> Consumer_Summary { get; set; }
    /// 
    /// <Consumer_Summary_List>
    ///     <Consumer_Summary></Consumer_Summary>
    ///     <Consumer_Summary></Consumer_Summary>
    ///     <Consumer_Summary></Consumer_Summary>
    /// </Consumer_Summary_List>
    /// 
    /// 或者
    /// 
    /// <Consumer_Summary_List></Consumer_Summary_List>
    /// 
    /// 当为自闭式标签时采用：
    /// [MireVoResponseListField("5.Consumer_Summary", true)]
    /// [XmlElement("Consumer_Summary")]
    /// public List<ConsumerSummary> Consumer_Summary
    /// {
    ///     get { return consumerSummaryList; }
    ///     set { consumerSummaryList = value; }
    /// }
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseListFieldAttribute : XmlArrayAttribute
    {
        /// <summary>
        /// 指定字段键值。
        /// </summary>
        public string FieldKey
        {
            // FieldKey is stored as the base XmlArrayAttribute.ElementName, so it is the XML name
            // of the list's enclosing element, not a separate key.
            get { return base.ElementName;  }
            set { base.ElementName = value; }
        }

        /// <summary>
        /// 是否允许为null。
        /// </summary>
        public bool AllowNull
        {
            // AllowNull is the base IsNullable. When it is true, XmlSerializer writes a null list
            // as an element marked xsi:nil; when it is false, nothing is written for a null list.
            get { return base.IsNullable; }
            set { base.IsNullable = value; }
        }

        /// <summary>
        /// 当前属性在转化为XML时是否忽略。如果为true，则会出现二级节点。
        /// </summary>
        private bool skipOutput;
        /// <summary>
        /// SkipOutput exists only on this class. XmlSerializer does not read it, so it has effect
        /// only through code that inspects this attribute.
        /// </summary>
        public bool SkipOutput
        {
            get { return skipOutput; }
            set { skipOutput = value; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="fieldKey">列表项标签。</param>
        /// <param name="allowNull">允许为null。</param>
        /// <param name="skipOutput">是否强制输出子节点。</param>
        public MireVoResponseListFieldAttribute(string fieldKey, bool allowNull = false, bool skipOutput = false)
        {
            // Both flags default to false when only the field key is given.
            this.FieldKey = fieldKey;
            this.AllowNull = allowNull;
            this.SkipOutput = skipOutput;
        }
    }
}
