/*
 * Holds a province table and a city table and links them through a relation on their ProvinceID
 * columns. The constructor builds both tables, then the relation; every column is a string. Each
 * table overrides row creation so that NewRow yields its own row class, whose getters read values
 * through the column objects cached by the table. A city reaches its province through the relation
 * by name; a province reaches nothing on its own.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.trade {
    using System;
    using System.Data;

    /// <summary>
    /// 运费模板可选地区（省、市及邮编）
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TemplateAreaDataSet : DataSet {

        private ProvincesDataTable tableProvinces;
        private CitiesDataTable tableCities;

        public TemplateAreaDataSet() {
            this.DataSetName = "TemplateAreaDataSet";
            // Both tables are added before the relation because a relation can only join columns
            // of tables already in this DataSet.
            base.Tables.Add(this.tableProvinces = new ProvincesDataTable());
            base.Tables.Add(this.tableCities = new CitiesDataTable());
            // With createConstraints false no unique or foreign-key constraint is made, so
            // duplicate province IDs and cities pointing to absent provinces are accepted.
            // CitiesRow.ProvincesRow looks the relation up by this exact name.
            base.Relations.Add(new DataRelation("FK_Provinces_Cities", this.tableProvinces.ProvinceIDColumn, this.tableCities.ProvinceIDColumn, false));
        }

        /// <summary>
        /// 省
        /// </summary>
        public ProvincesDataTable Provinces { get { return this.tableProvinces; } }

        /// <summary>
        /// 市
        /// </summary>
        public CitiesDataTable Cities { get { return this.tableCities; } }

        public partial class ProvincesDataTable : TypedTableBase<ProvincesRow> {
            private DataColumn columnProvinceID;
            private DataColumn columnProvinceName;
            private DataColumn columnZip;
            public ProvincesDataTable() {
                this.TableName = "Provinces";
                this.columnProvinceID = this.Columns.Add("ProvinceID", typeof(string));
                this.columnProvinceName = this.Columns.Add("ProvinceName", typeof(string));
                this.columnZip = this.Columns.Add("Zip", typeof(string));
            }
            public DataColumn ProvinceIDColumn { get { return this.columnProvinceID; } }
            public DataColumn ProvinceNameColumn { get { return this.columnProvinceName; } }
            public DataColumn ZipColumn { get { return this.columnZip; } }
            public ProvincesRow AddProvincesRow(string ProvinceID, string ProvinceName, string Zip) {
                // The cast holds because NewRow goes through NewRowFromBuilder below, which builds
                // a ProvincesRow.
                ProvincesRow rowProvincesRow = ((ProvincesRow)(this.NewRow()));
                // The array order must match the order the constructor added the columns:
                // ProvinceID, ProvinceName, Zip.
                rowProvincesRow.ItemArray = new object[] { ProvinceID, ProvinceName, Zip };
                this.Rows.Add(rowProvincesRow);
                return rowProvincesRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProvincesRow(builder); }
            protected override Type GetRowType() { return typeof(ProvincesRow); }
        }

        public partial class CitiesDataTable : TypedTableBase<CitiesRow> {
            private DataColumn columnCityID;
            private DataColumn columnCityName;
            private DataColumn columnZip;
            private DataColumn columnProvinceID;
            public CitiesDataTable() {
                this.TableName = "Cities";
                this.columnCityID = this.Columns.Add("CityID", typeof(string));
                this.columnCityName = this.Columns.Add("CityName", typeof(string));
                this.columnZip = this.Columns.Add("Zip", typeof(string));
                this.columnProvinceID = this.Columns.Add("ProvinceID", typeof(string));
            }
            public DataColumn CityIDColumn { get { return this.columnCityID; } }
            public DataColumn CityNameColumn { get { return this.columnCityName; } }
            public DataColumn ZipColumn { get { return this.columnZip; } }
            public DataColumn ProvinceIDColumn { get { return this.columnProvinceID; } }
            public CitiesRow AddCitiesRow(string CityID, string CityName, string Zip, ProvincesRow parentProvincesRowByFK_Provinces_Cities) {
                CitiesRow rowCitiesRow = ((CitiesRow)(this.NewRow()));
                // A null entry in ItemArray sets no value, so ProvinceID stays DBNull when no
                // parent row is given.
                object[] columnValuesArray = new object[] { CityID, CityName, Zip, null };
                if ((parentProvincesRowByFK_Provinces_Cities != null)) {
                    // Index 0 is the parent's first column, ProvinceID. A parent with ProvinceID
                    // "P1" therefore gives the city "P1" in its own ProvinceID column.
                    columnValuesArray[3] = parentProvincesRowByFK_Provinces_Cities[0];
                }
                rowCitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCitiesRow);
                return rowCitiesRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CitiesRow(builder); }
            protected override Type GetRowType() { return typeof(CitiesRow); }
        }

        public partial class ProvincesRow : DataRow {
            private ProvincesDataTable tableProvinces;
            /// <summary>
            /// Caches the owning table so the getters below can index by its DataColumn objects.
            /// </summary>
            internal ProvincesRow(DataRowBuilder rb) : base(rb) { this.tableProvinces = ((ProvincesDataTable)(this.Table)); }
            /// <summary>
            /// Casting a DBNull value to string throws InvalidCastException, so this getter and the
            /// two below need the column to hold a string.
            /// </summary>
            public string ProvinceID { get { return ((string)(this[this.tableProvinces.ProvinceIDColumn])); } }
            public string ProvinceName { get { return ((string)(this[this.tableProvinces.ProvinceNameColumn])); } }
            public string Zip { get { return ((string)(this[this.tableProvinces.ZipColumn])); } }
        }

        public partial class CitiesRow : DataRow {
            private CitiesDataTable tableCities;
            internal CitiesRow(DataRowBuilder rb) : base(rb) { this.tableCities = ((CitiesDataTable)(this.Table)); }
            public string CityID { get { return ((string)(this[this.tableCities.CityIDColumn])); } }
            public string CityName { get { return ((string)(this[this.tableCities.CityNameColumn])); } }
            public string Zip { get { return ((string)(this[this.tableCities.ZipColumn])); } }
            /// <summary>
            /// GetParentRow returns null when the city's ProvinceID is DBNull or matches no
            /// province. When several provinces share that ID, which one it returns is not fixed
            /// here.
            /// </summary>
            public ProvincesRow ProvincesRow { get { return ((ProvincesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Provinces_Cities"]))); } }
        }
    }
}
