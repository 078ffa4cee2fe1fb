/*
 * Plain data model for one sales property entry. It holds an integer id, three property name/ID
 * string pairs, a Taobao category id and a selection flag. Every property is a bare get/set over
 * its backing field with no checks, so null strings and any integer values are stored as given.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 查询宝贝销售属性model
    /// </summary>
    public class ShopItemSalePropModel
    {
        /// <summary>
        /// Integer fields default to 0 until they are set, so an unset ID cannot be told apart from
        /// a real 0.
        /// </summary>
        private int _ID;
        /// <summary>
        /// 销售属性id
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _PropOneName;
        /// <summary>
        /// 属性一的名字
        /// </summary>
        public string PropOneName
        {
            get { return _PropOneName; }
            set { _PropOneName = value; }
        }

        /// <summary>
        /// Property IDs are kept as strings, unlike ID and TOPClassID, which are integers.
        /// </summary>
        private string _PropOneID;
        /// <summary>
        /// 属性一的ID
        /// </summary>
        public string PropOneID
        {
            get { return _PropOneID; }
            set { _PropOneID = value; }
        }

        private string _PropTwoName;
        /// <summary>
        /// 属性二的名字
        /// </summary>
        public string PropTwoName
        {
            get { return _PropTwoName; }
            set { _PropTwoName = value; }
        }

        private string _PropTwoID;
        /// <summary>
        /// 属性二的ID
        /// </summary>
        public string PropTwoID
        {
            get { return _PropTwoID; }
            set { _PropTwoID = value; }
        }

        private string _PropThreeName;
        /// <summary>
        /// 属性三的名字
        /// </summary>
        public string PropThreeName
        {
            get { return _PropThreeName; }
            set { _PropThreeName = value; }
        }

        private string _PropThreeID;
        /// <summary>
        /// 属性三的ID
        /// </summary>
        public string PropThreeID
        {
            get { return _PropThreeID; }
            set { _PropThreeID = value; }
        }

        /// <summary>
        /// TOPClassID is stored as an int alongside the string property IDs, and it also defaults
        /// to 0.
        /// </summary>
        private int _TOPClassID;
        /// <summary>
        /// 淘宝分类ID
        /// </summary>
        public int TOPClassID
        {
            get { return _TOPClassID; }
            set { _TOPClassID = value; }
        }

        /// <summary>
        /// IsSelected is not a constructor parameter, so it stays false after either constructor
        /// until it is set explicitly.
        /// </summary>
        private bool _IsSelected;
        /// <summary>
        /// 该销售属性是否已经被使用，(即是否与商品或者类目关联即被选中)
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; }
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ShopItemSalePropModel()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">销售属性id</param>
        /// <param name="propOneName">属性一的名字</param>
        /// <param name="propOneID">属性一的id</param>
        /// <param name="propTwoName">属性二的名字</param>
        /// <param name="propTwoID">属性二的ID</param>
        /// <param name="propThreeName">属性三的名字</param>
        /// <param name="propThreeID">属性三的ID</param>
        /// <param name="topClassID">淘宝分类ID</param>
        public ShopItemSalePropModel(int id, string propOneName, string propOneID,
            string propTwoName, string propTwoID, string propThreeName, string propThreeID, int topClassID)
        {
            // Each argument is assigned through its property in parameter order. Nothing is
            // validated, so null or duplicate names and IDs are kept exactly as passed.
            ID = id;
            PropOneName = propOneName;
            PropOneID = propOneID;
            PropTwoName = propTwoName;
            PropTwoID = propTwoID;
            PropThreeName = propThreeName;
            PropThreeID = propThreeID;
            TOPClassID = topClassID;
        }
    }
}
