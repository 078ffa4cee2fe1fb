/*
 * Holds one SKU's ID, its InPrice and Num, and three numbered slots each of sale prop, vid, pid
 * and pName strings, all as plain get/set properties with no checks or behaviour of their own.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    //ext_GetItemInfoDistribution中skuList中sku<br/>
    //salePropOne,inPrice,salePropTwo,num,salePropThree,vidOne,vidTwo,vidThree,pidOne,pidTwo,
    //pidThree,salePropThree,pNameOne,pNameTwo,pNameThree,skuId
    public class ShopItemSelectedSalePropValueModel
    {
        /// <summary>
        /// These backing fields are read and written only through the matching properties below.
        /// </summary>
        private string skuId;
        private string salePropOne;
        private string salePropTwo;
        private string salePropThree;
        /// <summary>
        /// With the parameterless constructor, numeric fields start at 0 and strings at null until
        /// a setter runs.
        /// </summary>
        private double inPrice;
        private int num;
        private string vidOne;
        private string vidTwo;
        private string vidThree;
        private string pidOne;
        private string pidTwo;
        private string pidThree;
        private string pNameOne;
        private string pNameTwo;
        private string pNameThree;

        /// <summary>
        /// Leaves every field at its default, for callers that fill the object through the setters
        /// instead.
        /// </summary>
        public ShopItemSelectedSalePropValueModel() { }
        /// <summary>
        /// Parameter order differs from field order: skuId, the three sale props, inPrice, num,
        /// then vids, pids and names. Positional calls must follow this signature, because swapping
        /// two string arguments still compiles.
        /// </summary>
        public ShopItemSelectedSalePropValueModel(string skuId,string salePropOne, string salePropTwo, string salePropThree, double inPrice, int num, string vidOne, string vidTwo, string vidThree, string pidOne, string pidTwo, string pidThree, string pNameOne, string pNameTwo, string pNameThree)
	    {
            // Assigns through the properties rather than the fields. This has the same effect
            // here, since each setter only stores the value.
            this.SkuId = skuId;
		    SalePropOne = salePropOne;
		    SalePropTwo = salePropTwo;
		    SalePropThree = salePropThree;
		    InPrice = inPrice;
		    Num = num;
		    VidOne = vidOne;
		    VidTwo = vidTwo;
		    VidThree = vidThree;
		    PidOne = pidOne;
		    PidTwo = pidTwo;
		    PidThree = pidThree;
		    PNameOne = pNameOne;
		    PNameTwo = pNameTwo;
		    PNameThree = pNameThree;
	    }
        /// <summary>
        /// Each property accepts any value, including null, empty strings or a negative Num, and
        /// returns it unchanged.
        /// </summary>
        public string SkuId { get { return skuId; } set { skuId = value; } }
        public string SalePropOne { get { return salePropOne; } set { salePropOne = value; } }
        public string SalePropTwo { get { return salePropTwo; } set { salePropTwo = value; } }
        public string SalePropThree { get { return salePropThree; } set { salePropThree = value; } }
        public double InPrice { get { return inPrice; } set { inPrice = value; } }
        public int Num { get { return num; } set { num = value; } }
        public string VidOne { get { return vidOne; } set { vidOne = value; } }
        public string VidTwo { get { return vidTwo; } set { vidTwo = value; } }
        public string VidThree { get { return vidThree; } set { vidThree = value; } }
        public string PidOne { get { return pidOne; } set { pidOne = value; } }
        public string PidTwo { get { return pidTwo; } set { pidTwo = value; } }
        public string PidThree { get { return pidThree; } set { pidThree = value; } }
        public string PNameOne { get { return pNameOne; } set { pNameOne = value; } }
        public string PNameTwo { get { return pNameTwo; } set { pNameTwo = value; } }
        public string PNameThree { get { return pNameThree; } set { pNameThree = value; } }
    }
}
