/*
 * Holds one district's id, name and postal code as plain strings, with no validation.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    public class DistrictModel
    {
        /// <summary>
        /// Leaves all three values null until they are set.
        /// </summary>
        public DistrictModel() { }

        /// <summary>
        /// Assigns through the properties in argument order: area id, then name, then zip.
        /// </summary>
        public DistrictModel(String areaId, String name, String zip) {
            
            AreaId = areaId;
            Name = name;
            Zip = zip;
        }
        /// <summary>
        /// 地区Id
        /// </summary>
        private string areaId;

        public string AreaId
        {
            get { return areaId; }
            set { areaId = value; }
        }

        /// <summary>
        /// 地区名称
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 地区邮编
        /// </summary>
        private string zip;

        public string Zip
        {
            get { return zip; }
            set { zip = value; }
        }
    }
}
