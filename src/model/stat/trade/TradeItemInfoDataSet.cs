/*
 * Typed DataSet class, marked serializable and shown in the designer toolbox, whose XML schema is
 * supplied through GetTypedDataSetSchema under the root element TradeItemInfoDataSet. It declares
 * the handler delegate types for row change events of its TradeStatus, TradeRefuseType and
 * TradeRefuseRetStatus rows.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.trade {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("TradeItemInfoDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class TradeItemInfoDataSet : global::System.Data.DataSet {
            
        /// <summary>
        /// Each delegate pairs the sender with the row change event type of its own table, so a
        /// handler is bound to one table's events.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void TradeStatusRowChangeEventHandler(object sender, TradeStatusRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void TradeRefuseTypeRowChangeEventHandler(object sender, TradeRefuseTypeRowChangeEvent e);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void TradeRefuseRetStatusRowChangeEventHandler(object sender, TradeRefuseRetStatusRowChangeEvent e);
    }
}
