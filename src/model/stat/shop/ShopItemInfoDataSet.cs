/*
 * A typed DataSet of lookup tables for goods: a four-level category tree plus flat lists of shelf
 * states, review states, removal reasons and item statuses. The four category tables chain parent
 * to child through hidden auto-numbered keys. Each Add method takes the parent row, copies the
 * parent's visible ID into ParentID and its hidden key into the child's link column, and the row
 * types walk back up by relation name. The four flat tables have no links. Children take the
 * parent row itself, so parents are added before their children.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop {
    using System;
    using System.Data;

    /// <summary>
    /// 宝贝分类（四级）、上下架、审核、下架原因、宝贝状态
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ShopItemInfoDataSet : DataSet {

        private ShopItemLevelDataTable tableShopItemLevel;
        private ShopItemLevelOneDataTable tableShopItemLevelOne;
        private ShopItemLevelTwoDataTable tableShopItemLevelTwo;
        private ShopItemLevelThreeDataTable tableShopItemLevelThree;
        private ShopItemShelvesDataTable tableShopItemShelves;
        private ShopItemExamineDataTable tableShopItemExamine;
        private UndercarriageReasonDataTable tableUndercarriageReason;
        private TOPItemStatusDataTable tableTOPItemStatus;

        /// <summary>
        /// Tables are added to base.Tables before the relations, because a DataRelation can only
        /// join columns of tables in this set; all eight tables start empty.
        /// </summary>
        public ShopItemInfoDataSet() {
            this.DataSetName = "ShopItemInfoDataSet";
            base.Tables.Add(this.tableShopItemLevel = new ShopItemLevelDataTable());
            base.Tables.Add(this.tableShopItemLevelOne = new ShopItemLevelOneDataTable());
            base.Tables.Add(this.tableShopItemLevelTwo = new ShopItemLevelTwoDataTable());
            base.Tables.Add(this.tableShopItemLevelThree = new ShopItemLevelThreeDataTable());
            base.Tables.Add(this.tableShopItemShelves = new ShopItemShelvesDataTable());
            base.Tables.Add(this.tableShopItemExamine = new ShopItemExamineDataTable());
            base.Tables.Add(this.tableUndercarriageReason = new UndercarriageReasonDataTable());
            base.Tables.Add(this.tableTOPItemStatus = new TOPItemStatusDataTable());
            // 仅关系，不建约束；按添加时所给的上级行（隐藏列 …_Id）关联，不按编号：每个一级分类下都有编号为 -1 的“无”行
            base.Relations.Add(new DataRelation("FK_ShopItemLevel_ShopItemLevelOne", this.tableShopItemLevel.ShopItemLevel_IdColumn, this.tableShopItemLevelOne.ShopItemLevel_IdColumn, false));
            // Joins level-one to level-two rows through ShopItemLevelOne_Id, which is the
            // auto-numbered key in the level-one table and a plain link column in the level-two
            // table.
            base.Relations.Add(new DataRelation("FK_ShopItemLevelOne_ShopItemLevelTwo", this.tableShopItemLevelOne.ShopItemLevelOne_IdColumn, this.tableShopItemLevelTwo.ShopItemLevelOne_IdColumn, false));
            // Same pattern one level down, through ShopItemLevelTwo_Id; the level-three table has
            // no key of its own, so the chain ends there.
            base.Relations.Add(new DataRelation("FK_ShopItemLevelTwo_ShopItemLevelThree", this.tableShopItemLevelTwo.ShopItemLevelTwo_IdColumn, this.tableShopItemLevelThree.ShopItemLevelTwo_IdColumn, false));
        }

        /// <summary>
        /// 商品分类【一级】
        /// </summary>
        public ShopItemLevelDataTable ShopItemLevel { get { return this.tableShopItemLevel; } }

        /// <summary>
        /// 商品分类【二级】
        /// </summary>
        public ShopItemLevelOneDataTable ShopItemLevelOne { get { return this.tableShopItemLevelOne; } }

        /// <summary>
        /// 商品分类【三级】
        /// </summary>
        public ShopItemLevelTwoDataTable ShopItemLevelTwo { get { return this.tableShopItemLevelTwo; } }

        /// <summary>
        /// 商品分类【四级】
        /// </summary>
        public ShopItemLevelThreeDataTable ShopItemLevelThree { get { return this.tableShopItemLevelThree; } }

        /// <summary>
        /// 宝贝上下架
        /// </summary>
        public ShopItemShelvesDataTable ShopItemShelves { get { return this.tableShopItemShelves; } }

        /// <summary>
        /// 宝贝审核
        /// </summary>
        public ShopItemExamineDataTable ShopItemExamine { get { return this.tableShopItemExamine; } }

        /// <summary>
        /// 宝贝下架原因
        /// </summary>
        public UndercarriageReasonDataTable UndercarriageReason { get { return this.tableUndercarriageReason; } }

        /// <summary>
        /// 宝贝状态
        /// </summary>
        public TOPItemStatusDataTable TOPItemStatus { get { return this.tableTOPItemStatus; } }

        public partial class ShopItemLevelDataTable : TypedTableBase<ShopItemLevelRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnShopItemLevel_Id;
            public ShopItemLevelDataTable() {
                this.TableName = "ShopItemLevel";
                // ID is the visible category number; nothing makes it unique, so two rows with the
                // same ID are kept as separate rows.
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
                // Hidden key set by the table, not by callers: AutoIncrement numbers rows from 0
                // upward in steps of 1 with the default seed and step, AllowDBNull false keeps
                // every row numbered, and Unique makes a repeated value throw a
                // ConstraintException.
                this.columnShopItemLevel_Id = new DataColumn("ShopItemLevel_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevel_Id);
                this.columnShopItemLevel_Id.AutoIncrement = true;
                this.columnShopItemLevel_Id.AllowDBNull = false;
                this.columnShopItemLevel_Id.Unique = true;
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn ShopItemLevel_IdColumn { get { return this.columnShopItemLevel_Id; } }
            public ShopItemLevelRow AddShopItemLevelRow(int ID, string Name) {
                ShopItemLevelRow rowShopItemLevelRow = ((ShopItemLevelRow)(this.NewRow()));
                // The null slot for the hidden key leaves it to AutoIncrement. Example: the first
                // two rows added get hidden keys 0 and 1, whatever IDs they are given.
                rowShopItemLevelRow.ItemArray = new object[] { ID, Name, null };
                this.Rows.Add(rowShopItemLevelRow);
                return rowShopItemLevelRow;
            }
            /// <summary>
            /// DataTable.NewRow calls this override, so every row this table creates is a
            /// ShopItemLevelRow and the cast in the Add method holds; GetRowType reports the same
            /// type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemLevelRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemLevelRow); }
        }

        public partial class ShopItemLevelOneDataTable : TypedTableBase<ShopItemLevelOneRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnPId;
            private DataColumn columnParentID;
            private DataColumn columnShopItemLevelOne_Id;
            private DataColumn columnShopItemLevel_Id;
            /// <summary>
            /// Column order is relied on by index in the Add methods: 0 ID, 1 Name, 2 PId, 3
            /// ParentID, 4 ShopItemLevelOne_Id (own hidden key), 5 ShopItemLevel_Id (link to the
            /// parent's hidden key).
            /// </summary>
            public ShopItemLevelOneDataTable() {
                this.TableName = "ShopItemLevelOne";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
                // PId is a string supplied by the caller and ParentID an int taken from the parent
                // row; the two are filled independently.
                this.columnPId = this.Columns.Add("PId", typeof(string));
                this.columnParentID = this.Columns.Add("ParentID", typeof(int));
                this.columnShopItemLevelOne_Id = new DataColumn("ShopItemLevelOne_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevelOne_Id);
                this.columnShopItemLevelOne_Id.AutoIncrement = true;
                this.columnShopItemLevelOne_Id.AllowDBNull = false;
                this.columnShopItemLevelOne_Id.Unique = true;
                // The link column is neither AutoIncrement nor Unique, since many level-one rows
                // share one parent's key; it stays DBNull when no parent is given.
                this.columnShopItemLevel_Id = new DataColumn("ShopItemLevel_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevel_Id);
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn PIdColumn { get { return this.columnPId; } }
            public DataColumn ParentIDColumn { get { return this.columnParentID; } }
            public DataColumn ShopItemLevelOne_IdColumn { get { return this.columnShopItemLevelOne_Id; } }
            public DataColumn ShopItemLevel_IdColumn { get { return this.columnShopItemLevel_Id; } }
            public ShopItemLevelOneRow AddShopItemLevelOneRow(int ID, string Name, string PId, ShopItemLevelRow parentShopItemLevelRowByFK_ShopItemLevel_ShopItemLevelOne) {
                ShopItemLevelOneRow rowShopItemLevelOneRow = ((ShopItemLevelOneRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { ID, Name, PId, null, null, null };
                if ((parentShopItemLevelRowByFK_ShopItemLevel_ShopItemLevelOne != null)) {
                    // Parent index 0 is its ID, stored as ParentID; parent index 2 is its hidden
                    // ShopItemLevel_Id, stored as this row's link. Example: a parent with ID 5 and
                    // hidden key 0 gives ParentID 5 and ShopItemLevel_Id 0, while slot 4 stays
                    // null and receives this row's own next key.
                    columnValuesArray[3] = parentShopItemLevelRowByFK_ShopItemLevel_ShopItemLevelOne[0];
                    columnValuesArray[5] = parentShopItemLevelRowByFK_ShopItemLevel_ShopItemLevelOne[2];
                }
                rowShopItemLevelOneRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowShopItemLevelOneRow);
                return rowShopItemLevelOneRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemLevelOneRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemLevelOneRow); }
        }

        public partial class ShopItemLevelTwoDataTable : TypedTableBase<ShopItemLevelTwoRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnPId;
            private DataColumn columnParentID;
            private DataColumn columnShopItemLevelTwo_Id;
            private DataColumn columnShopItemLevelOne_Id;
            /// <summary>
            /// Same layout as the level-one table, shifted down a level: 0 ID, 1 Name, 2 PId, 3
            /// ParentID, 4 ShopItemLevelTwo_Id (own hidden key), 5 ShopItemLevelOne_Id (link).
            /// </summary>
            public ShopItemLevelTwoDataTable() {
                this.TableName = "ShopItemLevelTwo";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
                this.columnPId = this.Columns.Add("PId", typeof(string));
                this.columnParentID = this.Columns.Add("ParentID", typeof(int));
                this.columnShopItemLevelTwo_Id = new DataColumn("ShopItemLevelTwo_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevelTwo_Id);
                this.columnShopItemLevelTwo_Id.AutoIncrement = true;
                this.columnShopItemLevelTwo_Id.AllowDBNull = false;
                this.columnShopItemLevelTwo_Id.Unique = true;
                this.columnShopItemLevelOne_Id = new DataColumn("ShopItemLevelOne_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevelOne_Id);
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn PIdColumn { get { return this.columnPId; } }
            public DataColumn ParentIDColumn { get { return this.columnParentID; } }
            public DataColumn ShopItemLevelTwo_IdColumn { get { return this.columnShopItemLevelTwo_Id; } }
            public DataColumn ShopItemLevelOne_IdColumn { get { return this.columnShopItemLevelOne_Id; } }
            public ShopItemLevelTwoRow AddShopItemLevelTwoRow(int ID, string Name, string PId, ShopItemLevelOneRow parentShopItemLevelOneRowByFK_ShopItemLevelOne_ShopItemLevelTwo) {
                ShopItemLevelTwoRow rowShopItemLevelTwoRow = ((ShopItemLevelTwoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { ID, Name, PId, null, null, null };
                if ((parentShopItemLevelOneRowByFK_ShopItemLevelOne_ShopItemLevelTwo != null)) {
                    // Parent index 4 is the level-one row's own hidden key; index 2 there would be
                    // its PId string. Example: a level-one parent with ID 501 and own key 0 gives
                    // ParentID 501 and ShopItemLevelOne_Id 0.
                    columnValuesArray[3] = parentShopItemLevelOneRowByFK_ShopItemLevelOne_ShopItemLevelTwo[0];
                    columnValuesArray[5] = parentShopItemLevelOneRowByFK_ShopItemLevelOne_ShopItemLevelTwo[4];
                }
                rowShopItemLevelTwoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowShopItemLevelTwoRow);
                return rowShopItemLevelTwoRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemLevelTwoRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemLevelTwoRow); }
        }

        public partial class ShopItemLevelThreeDataTable : TypedTableBase<ShopItemLevelThreeRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnPId;
            private DataColumn columnParentID;
            private DataColumn columnShopItemLevelTwo_Id;
            /// <summary>
            /// Bottom level, so no own hidden key: 0 ID, 1 Name, 2 PId, 3 ParentID, 4
            /// ShopItemLevelTwo_Id (link).
            /// </summary>
            public ShopItemLevelThreeDataTable() {
                this.TableName = "ShopItemLevelThree";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
                this.columnPId = this.Columns.Add("PId", typeof(string));
                this.columnParentID = this.Columns.Add("ParentID", typeof(int));
                this.columnShopItemLevelTwo_Id = new DataColumn("ShopItemLevelTwo_Id", typeof(int), null, MappingType.Hidden);
                this.Columns.Add(this.columnShopItemLevelTwo_Id);
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn PIdColumn { get { return this.columnPId; } }
            public DataColumn ParentIDColumn { get { return this.columnParentID; } }
            public DataColumn ShopItemLevelTwo_IdColumn { get { return this.columnShopItemLevelTwo_Id; } }
            public ShopItemLevelThreeRow AddShopItemLevelThreeRow(int ID, string Name, string PId, ShopItemLevelTwoRow parentShopItemLevelTwoRowByFK_ShopItemLevelTwo_ShopItemLevelThree) {
                ShopItemLevelThreeRow rowShopItemLevelThreeRow = ((ShopItemLevelThreeRow)(this.NewRow()));
                // Five slots, one per column; the link slot stays null, and so DBNull, unless a
                // parent is given.
                object[] columnValuesArray = new object[] { ID, Name, PId, null, null };
                if ((parentShopItemLevelTwoRowByFK_ShopItemLevelTwo_ShopItemLevelThree != null)) {
                    columnValuesArray[3] = parentShopItemLevelTwoRowByFK_ShopItemLevelTwo_ShopItemLevelThree[0];
                    // Parent index 4 is the level-two row's own ShopItemLevelTwo_Id, copied into
                    // this row's link column; index 0 gives ParentID.
                    columnValuesArray[4] = parentShopItemLevelTwoRowByFK_ShopItemLevelTwo_ShopItemLevelThree[4];
                }
                rowShopItemLevelThreeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowShopItemLevelThreeRow);
                return rowShopItemLevelThreeRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemLevelThreeRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemLevelThreeRow); }
        }

        public partial class ShopItemShelvesDataTable : TypedTableBase<ShopItemShelvesRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            /// <summary>
            /// Flat list with an int ID and a Name only: no hidden key and no relation, so rows are
            /// looked up by ID or position.
            /// </summary>
            public ShopItemShelvesDataTable() {
                this.TableName = "ShopItemShelves";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            /// <summary>
            /// Values are stored as given; a repeated ID is not rejected.
            /// </summary>
            public ShopItemShelvesRow AddShopItemShelvesRow(int ID, string Name) {
                ShopItemShelvesRow rowShopItemShelvesRow = ((ShopItemShelvesRow)(this.NewRow()));
                rowShopItemShelvesRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowShopItemShelvesRow);
                return rowShopItemShelvesRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemShelvesRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemShelvesRow); }
        }

        public partial class ShopItemExamineDataTable : TypedTableBase<ShopItemExamineRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public ShopItemExamineDataTable() {
                this.TableName = "ShopItemExamine";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public ShopItemExamineRow AddShopItemExamineRow(int ID, string Name) {
                ShopItemExamineRow rowShopItemExamineRow = ((ShopItemExamineRow)(this.NewRow()));
                rowShopItemExamineRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowShopItemExamineRow);
                return rowShopItemExamineRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShopItemExamineRow(builder); }
            protected override Type GetRowType() { return typeof(ShopItemExamineRow); }
        }

        public partial class UndercarriageReasonDataTable : TypedTableBase<UndercarriageReasonRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public UndercarriageReasonDataTable() {
                this.TableName = "UndercarriageReason";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public UndercarriageReasonRow AddUndercarriageReasonRow(int ID, string Name) {
                UndercarriageReasonRow rowUndercarriageReasonRow = ((UndercarriageReasonRow)(this.NewRow()));
                rowUndercarriageReasonRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowUndercarriageReasonRow);
                return rowUndercarriageReasonRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UndercarriageReasonRow(builder); }
            protected override Type GetRowType() { return typeof(UndercarriageReasonRow); }
        }

        public partial class TOPItemStatusDataTable : TypedTableBase<TOPItemStatusRow> {
            private DataColumn columnCode;
            private DataColumn columnName;
            private DataColumn columnIsDefault;
            /// <summary>
            /// Unlike the other lookup tables, rows are keyed by a string Code and carry an
            /// IsDefault flag; nothing limits how many rows have IsDefault true.
            /// </summary>
            public TOPItemStatusDataTable() {
                this.TableName = "TOPItemStatus";
                this.columnCode = this.Columns.Add("Code", typeof(string));
                this.columnName = this.Columns.Add("Name", typeof(string));
                this.columnIsDefault = this.Columns.Add("IsDefault", typeof(bool));
            }
            public DataColumn CodeColumn { get { return this.columnCode; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn IsDefaultColumn { get { return this.columnIsDefault; } }
            /// <summary>
            /// All three values are always set, since IsDefault is a non-nullable bool parameter.
            /// </summary>
            public TOPItemStatusRow AddTOPItemStatusRow(string Code, string Name, bool IsDefault) {
                TOPItemStatusRow rowTOPItemStatusRow = ((TOPItemStatusRow)(this.NewRow()));
                rowTOPItemStatusRow.ItemArray = new object[] { Code, Name, IsDefault };
                this.Rows.Add(rowTOPItemStatusRow);
                return rowTOPItemStatusRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TOPItemStatusRow(builder); }
            protected override Type GetRowType() { return typeof(TOPItemStatusRow); }
        }

        public partial class ShopItemLevelRow : DataRow {
            private ShopItemLevelDataTable tableShopItemLevel;
            /// <summary>
            /// Each typed row caches its table, cast from Table, so getters reach the column
            /// objects directly.
            /// </summary>
            internal ShopItemLevelRow(DataRowBuilder rb) : base(rb) { this.tableShopItemLevel = ((ShopItemLevelDataTable)(this.Table)); }
            /// <summary>
            /// Unboxing a DBNull cell to int throws InvalidCastException, so ID has to be set
            /// before it is read.
            /// </summary>
            public int ID { get { return ((int)(this[this.tableShopItemLevel.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemLevel.NameColumn])); } }
        }

        public partial class ShopItemLevelOneRow : DataRow {
            private ShopItemLevelOneDataTable tableShopItemLevelOne;
            internal ShopItemLevelOneRow(DataRowBuilder rb) : base(rb) { this.tableShopItemLevelOne = ((ShopItemLevelOneDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableShopItemLevelOne.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemLevelOne.NameColumn])); } }
            /// <summary>
            /// ParentID has no typed getter; it is read through ParentIDColumn on the table.
            /// </summary>
            public string PId { get { return ((string)(this[this.tableShopItemLevelOne.PIdColumn])); } }
            /// <summary>
            /// Resolves the parent through the hidden-key relation, not through ParentID or PId;
            /// returns null when the row was added without a parent.
            /// </summary>
            public ShopItemLevelRow ShopItemLevelRow { get { return ((ShopItemLevelRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShopItemLevel_ShopItemLevelOne"]))); } }
        }

        public partial class ShopItemLevelTwoRow : DataRow {
            private ShopItemLevelTwoDataTable tableShopItemLevelTwo;
            internal ShopItemLevelTwoRow(DataRowBuilder rb) : base(rb) { this.tableShopItemLevelTwo = ((ShopItemLevelTwoDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableShopItemLevelTwo.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemLevelTwo.NameColumn])); } }
            public string PId { get { return ((string)(this[this.tableShopItemLevelTwo.PIdColumn])); } }
            /// <summary>
            /// Follows ShopItemLevelOne_Id up to the level-one row; null when added without a
            /// parent.
            /// </summary>
            public ShopItemLevelOneRow ShopItemLevelOneRow { get { return ((ShopItemLevelOneRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShopItemLevelOne_ShopItemLevelTwo"]))); } }
        }

        public partial class ShopItemLevelThreeRow : DataRow {
            private ShopItemLevelThreeDataTable tableShopItemLevelThree;
            internal ShopItemLevelThreeRow(DataRowBuilder rb) : base(rb) { this.tableShopItemLevelThree = ((ShopItemLevelThreeDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableShopItemLevelThree.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemLevelThree.NameColumn])); } }
            public string PId { get { return ((string)(this[this.tableShopItemLevelThree.PIdColumn])); } }
            /// <summary>
            /// Follows ShopItemLevelTwo_Id up to the level-two row; null when added without a
            /// parent.
            /// </summary>
            public ShopItemLevelTwoRow ShopItemLevelTwoRow { get { return ((ShopItemLevelTwoRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShopItemLevelTwo_ShopItemLevelThree"]))); } }
        }

        public partial class ShopItemShelvesRow : DataRow {
            private ShopItemShelvesDataTable tableShopItemShelves;
            internal ShopItemShelvesRow(DataRowBuilder rb) : base(rb) { this.tableShopItemShelves = ((ShopItemShelvesDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableShopItemShelves.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemShelves.NameColumn])); } }
        }

        public partial class ShopItemExamineRow : DataRow {
            private ShopItemExamineDataTable tableShopItemExamine;
            internal ShopItemExamineRow(DataRowBuilder rb) : base(rb) { this.tableShopItemExamine = ((ShopItemExamineDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableShopItemExamine.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableShopItemExamine.NameColumn])); } }
        }

        public partial class UndercarriageReasonRow : DataRow {
            private UndercarriageReasonDataTable tableUndercarriageReason;
            internal UndercarriageReasonRow(DataRowBuilder rb) : base(rb) { this.tableUndercarriageReason = ((UndercarriageReasonDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableUndercarriageReason.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableUndercarriageReason.NameColumn])); } }
        }

        public partial class TOPItemStatusRow : DataRow {
            private TOPItemStatusDataTable tableTOPItemStatus;
            internal TOPItemStatusRow(DataRowBuilder rb) : base(rb) { this.tableTOPItemStatus = ((TOPItemStatusDataTable)(this.Table)); }
            public string Code { get { return ((string)(this[this.tableTOPItemStatus.CodeColumn])); } }
            public string Name { get { return ((string)(this[this.tableTOPItemStatus.NameColumn])); } }
            /// <summary>
            /// Unboxing DBNull to bool throws, so IsDefault has to be set; rows built by
            /// AddTOPItemStatusRow always have it.
            /// </summary>
            public bool IsDefault { get { return ((bool)(this[this.tableTOPItemStatus.IsDefaultColumn])); } }
        }
    }
}
