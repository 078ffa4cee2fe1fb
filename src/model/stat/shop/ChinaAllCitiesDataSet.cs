/*
 * A typed DataSet holding provinces, cities and districts as three tables whose columns are all
 * strings, linked province to city to district by ID columns. Each table's Add method builds a
 * typed row and copies the parent row's ID into the child's link column; each row type reads its
 * columns back and finds its parent through a relation looked up by name. The names given to the
 * relations in the constructor must match the ones used in CitiesRow and DistrictsRow. The Add
 * methods take the parent row itself, so parents are added before their children.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop {
    using System;
    using System.Data;

    /// <summary>
    /// 全国省、市、区县
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ChinaAllCitiesDataSet : DataSet {

        private ProvincesDataTable tableProvinces;
        private CitiesDataTable tableCities;
        private DistrictsDataTable tableDistricts;

        /// <summary>
        /// Tables go into base.Tables before the relations are added, because a DataRelation can
        /// only join columns of tables that belong to this set.
        /// </summary>
        public ChinaAllCitiesDataSet() {
            this.DataSetName = "ChinaAllCitiesDataSet";
            base.Tables.Add(this.tableProvinces = new ProvincesDataTable());
            base.Tables.Add(this.tableCities = new CitiesDataTable());
            base.Tables.Add(this.tableDistricts = new DistrictsDataTable());
            // 仅关系，不建唯一/外键约束
            base.Relations.Add(new DataRelation("FK_Provinces_Cities", this.tableProvinces.ProvinceIDColumn, this.tableCities.ProvinceIDColumn, false));
            // With no constraints, a district whose CityID matches no city is accepted, and its
            // CitiesRow getter then returns null.
            base.Relations.Add(new DataRelation("FK_Cities_Districts", this.tableCities.CityIDColumn, this.tableDistricts.CityIDColumn, false));
        }

        /// <summary>
        /// 省
        /// </summary>
        public ProvincesDataTable Provinces { get { return this.tableProvinces; } }

        /// <summary>
        /// 市
        /// </summary>
        public CitiesDataTable Cities { get { return this.tableCities; } }

        /// <summary>
        /// 区县
        /// </summary>
        public DistrictsDataTable Districts { get { return this.tableDistricts; } }

        public partial class ProvincesDataTable : TypedTableBase<ProvincesRow> {
            private DataColumn columnProvinceID;
            private DataColumn columnProvinceName;
            /// <summary>
            /// IDs are stored as text, so matching is by exact string: "01" and "1" are different
            /// provinces.
            /// </summary>
            public ProvincesDataTable() {
                this.TableName = "Provinces";
                this.columnProvinceID = this.Columns.Add("ProvinceID", typeof(string));
                this.columnProvinceName = this.Columns.Add("ProvinceName", typeof(string));
            }
            public DataColumn ProvinceIDColumn { get { return this.columnProvinceID; } }
            public DataColumn ProvinceNameColumn { get { return this.columnProvinceName; } }
            public ProvincesRow AddProvincesRow(string ProvinceID, string ProvinceName) {
                // DataTable.NewRow calls the NewRowFromBuilder override below, which is what makes
                // this cast to ProvincesRow succeed.
                ProvincesRow rowProvincesRow = ((ProvincesRow)(this.NewRow()));
                rowProvincesRow.ItemArray = new object[] { ProvinceID, ProvinceName };
                this.Rows.Add(rowProvincesRow);
                return rowProvincesRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProvincesRow(builder); }
            protected override Type GetRowType() { return typeof(ProvincesRow); }
        }

        public partial class CitiesDataTable : TypedTableBase<CitiesRow> {
            private DataColumn columnCityID;
            private DataColumn columnCityName;
            private DataColumn columnProvinceID;
            public CitiesDataTable() {
                this.TableName = "Cities";
                this.columnCityID = this.Columns.Add("CityID", typeof(string));
                this.columnCityName = this.Columns.Add("CityName", typeof(string));
                this.columnProvinceID = this.Columns.Add("ProvinceID", typeof(string));
            }
            public DataColumn CityIDColumn { get { return this.columnCityID; } }
            public DataColumn CityNameColumn { get { return this.columnCityName; } }
            public DataColumn ProvinceIDColumn { get { return this.columnProvinceID; } }
            public CitiesRow AddCitiesRow(string CityID, string CityName, ProvincesRow parentProvincesRowByFK_Provinces_Cities) {
                CitiesRow rowCitiesRow = ((CitiesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { CityID, CityName, null };
                // Index 0 of a province row is ProvinceID, so the city takes its parent's ID. With
                // a null parent the slot stays null, and ItemArray leaves the column at its
                // default, DBNull.
                if ((parentProvincesRowByFK_Provinces_Cities != null)) {
                    columnValuesArray[2] = parentProvincesRowByFK_Provinces_Cities[0];
                }
                rowCitiesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCitiesRow);
                return rowCitiesRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CitiesRow(builder); }
            protected override Type GetRowType() { return typeof(CitiesRow); }
        }

        public partial class DistrictsDataTable : TypedTableBase<DistrictsRow> {
            private DataColumn columnDistrictID;
            private DataColumn columnDistrictName;
            private DataColumn columnCityID;
            public DistrictsDataTable() {
                this.TableName = "Districts";
                this.columnDistrictID = this.Columns.Add("DistrictID", typeof(string));
                this.columnDistrictName = this.Columns.Add("DistrictName", typeof(string));
                this.columnCityID = this.Columns.Add("CityID", typeof(string));
            }
            public DataColumn DistrictIDColumn { get { return this.columnDistrictID; } }
            public DataColumn DistrictNameColumn { get { return this.columnDistrictName; } }
            public DataColumn CityIDColumn { get { return this.columnCityID; } }
            public DistrictsRow AddDistrictsRow(string DistrictID, string DistrictName, CitiesRow parentCitiesRowByFK_Cities_Districts) {
                DistrictsRow rowDistrictsRow = ((DistrictsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { DistrictID, DistrictName, null };
                // Index 0 of a city row is CityID, copied into the district's CityID; a null
                // parent leaves it DBNull.
                if ((parentCitiesRowByFK_Cities_Districts != null)) {
                    columnValuesArray[2] = parentCitiesRowByFK_Cities_Districts[0];
                }
                rowDistrictsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDistrictsRow);
                return rowDistrictsRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DistrictsRow(builder); }
            protected override Type GetRowType() { return typeof(DistrictsRow); }
        }

        public partial class ProvincesRow : DataRow {
            private ProvincesDataTable tableProvinces;
            /// <summary>
            /// The row caches its own table, cast from Table, so getters reach the column objects
            /// without a lookup.
            /// </summary>
            internal ProvincesRow(DataRowBuilder rb) : base(rb) { this.tableProvinces = ((ProvincesDataTable)(this.Table)); }
            /// <summary>
            /// Casting a DBNull cell to string throws InvalidCastException, so these getters need
            /// the column to have been set.
            /// </summary>
            public string ProvinceID { get { return ((string)(this[this.tableProvinces.ProvinceIDColumn])); } }
            public string ProvinceName { get { return ((string)(this[this.tableProvinces.ProvinceNameColumn])); } }
        }

        public partial class CitiesRow : DataRow {
            private CitiesDataTable tableCities;
            internal CitiesRow(DataRowBuilder rb) : base(rb) { this.tableCities = ((CitiesDataTable)(this.Table)); }
            public string CityID { get { return ((string)(this[this.tableCities.CityIDColumn])); } }
            public string CityName { get { return ((string)(this[this.tableCities.CityNameColumn])); } }
            /// <summary>
            /// Matches this row's ProvinceID text against province rows; returns null when no
            /// province has that ID or the row was added without a parent.
            /// </summary>
            public ProvincesRow ProvincesRow { get { return ((ProvincesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Provinces_Cities"]))); } }
        }

        public partial class DistrictsRow : DataRow {
            private DistrictsDataTable tableDistricts;
            internal DistrictsRow(DataRowBuilder rb) : base(rb) { this.tableDistricts = ((DistrictsDataTable)(this.Table)); }
            public string DistrictID { get { return ((string)(this[this.tableDistricts.DistrictIDColumn])); } }
            public string DistrictName { get { return ((string)(this[this.tableDistricts.DistrictNameColumn])); } }
            /// <summary>
            /// Same lookup one level down, by CityID through the city-to-district relation.
            /// </summary>
            public CitiesRow CitiesRow { get { return ((CitiesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Cities_Districts"]))); } }
        }
    }
}
