namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 商品详情页面的销售属性视图模型
    /// </summary>
    public class ShopItemSalePropValueModel
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 销售属性的VID
        /// </summary>
        public string VID { get; set; }

        /// <summary>
        /// 销售属性的PID
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// 销售属性的PName
        /// </summary>
        public string PName { get; set; }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Parameterless constructor lets a serializer or binder create the model and fill the
        /// properties afterwards.
        /// </summary>
        public ShopItemSalePropValueModel()
        {
        }

        /// <summary>
        /// IsSelected is not taken here, so it stays false until set afterwards.
        /// </summary>
        public ShopItemSalePropValueModel(int id, string name, string vID, string pID, string pName)
        {
            this.ID = id; this.Name = name; this.VID = vID; this.PID = pID; this.PName = pName;
        }
    }
}
