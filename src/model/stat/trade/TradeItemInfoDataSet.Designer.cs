namespace cn.fennonex.desktop.fenxiao.service.model.stat.trade {
    using System;
    using System.Data;

    public partial class TradeItemInfoDataSet {

        private TradeStatusDataTable tableTradeStatus;
        private PostWayDataTable tablePostWay;
        private TradeRefuseTypeDataTable tableTradeRefuseType;
        private TradeRefuseRecStatusDataTable tableTradeRefuseRecStatus;
        private TradeRefuseRetStatusDataTable tableTradeRefuseRetStatus;
        private TradeRefuseReasonDataTable tableTradeRefuseReason;
        private LogisticsCompanyDTDataTable tableLogisticsCompanyDT;

        public TradeItemInfoDataSet() {
            this.DataSetName = "TradeItemInfoDataSet";
            base.Tables.Add(this.tableTradeStatus = new TradeStatusDataTable());
            base.Tables.Add(this.tablePostWay = new PostWayDataTable());
            base.Tables.Add(this.tableTradeRefuseType = new TradeRefuseTypeDataTable());
            base.Tables.Add(this.tableTradeRefuseRecStatus = new TradeRefuseRecStatusDataTable());
            base.Tables.Add(this.tableTradeRefuseRetStatus = new TradeRefuseRetStatusDataTable());
            base.Tables.Add(this.tableTradeRefuseReason = new TradeRefuseReasonDataTable());
            base.Tables.Add(this.tableLogisticsCompanyDT = new LogisticsCompanyDTDataTable());
        }

        /// <summary>
        /// 交易状态
        /// </summary>
        public TradeStatusDataTable TradeStatus { get { return this.tableTradeStatus; } }

        /// <summary>
        /// 物流方式
        /// </summary>
        public PostWayDataTable PostWay { get { return this.tablePostWay; } }

        /// <summary>
        /// 服务类型
        /// </summary>
        public TradeRefuseTypeDataTable TradeRefuseType { get { return this.tableTradeRefuseType; } }

        /// <summary>
        /// 退货处理
        /// </summary>
        public TradeRefuseRecStatusDataTable TradeRefuseRecStatus { get { return this.tableTradeRefuseRecStatus; } }

        /// <summary>
        /// 退货状态
        /// </summary>
        public TradeRefuseRetStatusDataTable TradeRefuseRetStatus { get { return this.tableTradeRefuseRetStatus; } }

        /// <summary>
        /// 退货原因
        /// </summary>
        public TradeRefuseReasonDataTable TradeRefuseReason { get { return this.tableTradeRefuseReason; } }

        /// <summary>
        /// 物流公司
        /// </summary>
        public LogisticsCompanyDTDataTable LogisticsCompanyDT { get { return this.tableLogisticsCompanyDT; } }

        public partial class TradeStatusDataTable : TypedTableBase<TradeStatusRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public TradeStatusDataTable() {
                this.TableName = "TradeStatus";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public TradeStatusRow AddTradeStatusRow(int ID, string Name) {
                TradeStatusRow rowTradeStatusRow = ((TradeStatusRow)(this.NewRow()));
                rowTradeStatusRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowTradeStatusRow);
                return rowTradeStatusRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TradeStatusRow(builder); }
            protected override Type GetRowType() { return typeof(TradeStatusRow); }
        }

        public partial class PostWayDataTable : TypedTableBase<PostWayRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public PostWayDataTable() {
                this.TableName = "PostWay";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public PostWayRow AddPostWayRow(int ID, string Name) {
                PostWayRow rowPostWayRow = ((PostWayRow)(this.NewRow()));
                rowPostWayRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowPostWayRow);
                return rowPostWayRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PostWayRow(builder); }
            protected override Type GetRowType() { return typeof(PostWayRow); }
        }

        public partial class TradeRefuseTypeDataTable : TypedTableBase<TradeRefuseTypeRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public TradeRefuseTypeDataTable() {
                this.TableName = "TradeRefuseType";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public TradeRefuseTypeRow AddTradeRefuseTypeRow(int ID, string Name) {
                TradeRefuseTypeRow rowTradeRefuseTypeRow = ((TradeRefuseTypeRow)(this.NewRow()));
                rowTradeRefuseTypeRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowTradeRefuseTypeRow);
                return rowTradeRefuseTypeRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TradeRefuseTypeRow(builder); }
            protected override Type GetRowType() { return typeof(TradeRefuseTypeRow); }
        }

        public partial class TradeRefuseRecStatusDataTable : TypedTableBase<TradeRefuseRecStatusRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public TradeRefuseRecStatusDataTable() {
                this.TableName = "TradeRefuseRecStatus";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public TradeRefuseRecStatusRow AddTradeRefuseRecStatusRow(int ID, string Name) {
                TradeRefuseRecStatusRow rowTradeRefuseRecStatusRow = ((TradeRefuseRecStatusRow)(this.NewRow()));
                rowTradeRefuseRecStatusRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowTradeRefuseRecStatusRow);
                return rowTradeRefuseRecStatusRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TradeRefuseRecStatusRow(builder); }
            protected override Type GetRowType() { return typeof(TradeRefuseRecStatusRow); }
        }

        public partial class TradeRefuseRetStatusDataTable : TypedTableBase<TradeRefuseRetStatusRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public TradeRefuseRetStatusDataTable() {
                this.TableName = "TradeRefuseRetStatus";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public TradeRefuseRetStatusRow AddTradeRefuseRetStatusRow(int ID, string Name) {
                TradeRefuseRetStatusRow rowTradeRefuseRetStatusRow = ((TradeRefuseRetStatusRow)(this.NewRow()));
                rowTradeRefuseRetStatusRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowTradeRefuseRetStatusRow);
                return rowTradeRefuseRetStatusRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TradeRefuseRetStatusRow(builder); }
            protected override Type GetRowType() { return typeof(TradeRefuseRetStatusRow); }
        }

        public partial class TradeRefuseReasonDataTable : TypedTableBase<TradeRefuseReasonRow> {
            private DataColumn columnID;
            private DataColumn columnName;
            public TradeRefuseReasonDataTable() {
                this.TableName = "TradeRefuseReason";
                this.columnID = this.Columns.Add("ID", typeof(int));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn IDColumn { get { return this.columnID; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public TradeRefuseReasonRow AddTradeRefuseReasonRow(int ID, string Name) {
                TradeRefuseReasonRow rowTradeRefuseReasonRow = ((TradeRefuseReasonRow)(this.NewRow()));
                rowTradeRefuseReasonRow.ItemArray = new object[] { ID, Name };
                this.Rows.Add(rowTradeRefuseReasonRow);
                return rowTradeRefuseReasonRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TradeRefuseReasonRow(builder); }
            protected override Type GetRowType() { return typeof(TradeRefuseReasonRow); }
        }

        public partial class LogisticsCompanyDTDataTable : TypedTableBase<LogisticsCompanyDTRow> {
            private DataColumn columnCode;
            private DataColumn columnName;
            public LogisticsCompanyDTDataTable() {
                this.TableName = "LogisticsCompanyDT";
                this.columnCode = this.Columns.Add("Code", typeof(string));
                this.columnName = this.Columns.Add("Name", typeof(string));
            }
            public DataColumn CodeColumn { get { return this.columnCode; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public LogisticsCompanyDTRow AddLogisticsCompanyDTRow(string Code, string Name) {
                LogisticsCompanyDTRow rowLogisticsCompanyDTRow = ((LogisticsCompanyDTRow)(this.NewRow()));
                rowLogisticsCompanyDTRow.ItemArray = new object[] { Code, Name };
                this.Rows.Add(rowLogisticsCompanyDTRow);
                return rowLogisticsCompanyDTRow;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogisticsCompanyDTRow(builder); }
            protected override Type GetRowType() { return typeof(LogisticsCompanyDTRow); }
        }

        public partial class TradeStatusRow : DataRow {
            private TradeStatusDataTable tableTradeStatus;
            internal TradeStatusRow(DataRowBuilder rb) : base(rb) { this.tableTradeStatus = ((TradeStatusDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableTradeStatus.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableTradeStatus.NameColumn])); } }
        }

        public partial class PostWayRow : DataRow {
            private PostWayDataTable tablePostWay;
            internal PostWayRow(DataRowBuilder rb) : base(rb) { this.tablePostWay = ((PostWayDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tablePostWay.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tablePostWay.NameColumn])); } }
        }

        public partial class TradeRefuseTypeRow : DataRow {
            private TradeRefuseTypeDataTable tableTradeRefuseType;
            internal TradeRefuseTypeRow(DataRowBuilder rb) : base(rb) { this.tableTradeRefuseType = ((TradeRefuseTypeDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableTradeRefuseType.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableTradeRefuseType.NameColumn])); } }
        }

        public partial class TradeRefuseRecStatusRow : DataRow {
            private TradeRefuseRecStatusDataTable tableTradeRefuseRecStatus;
            internal TradeRefuseRecStatusRow(DataRowBuilder rb) : base(rb) { this.tableTradeRefuseRecStatus = ((TradeRefuseRecStatusDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableTradeRefuseRecStatus.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableTradeRefuseRecStatus.NameColumn])); } }
        }

        public partial class TradeRefuseRetStatusRow : DataRow {
            private TradeRefuseRetStatusDataTable tableTradeRefuseRetStatus;
            internal TradeRefuseRetStatusRow(DataRowBuilder rb) : base(rb) { this.tableTradeRefuseRetStatus = ((TradeRefuseRetStatusDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableTradeRefuseRetStatus.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableTradeRefuseRetStatus.NameColumn])); } }
        }

        public partial class TradeRefuseReasonRow : DataRow {
            private TradeRefuseReasonDataTable tableTradeRefuseReason;
            internal TradeRefuseReasonRow(DataRowBuilder rb) : base(rb) { this.tableTradeRefuseReason = ((TradeRefuseReasonDataTable)(this.Table)); }
            public int ID { get { return ((int)(this[this.tableTradeRefuseReason.IDColumn])); } }
            public string Name { get { return ((string)(this[this.tableTradeRefuseReason.NameColumn])); } }
        }

        public partial class LogisticsCompanyDTRow : DataRow {
            private LogisticsCompanyDTDataTable tableLogisticsCompanyDT;
            internal LogisticsCompanyDTRow(DataRowBuilder rb) : base(rb) { this.tableLogisticsCompanyDT = ((LogisticsCompanyDTDataTable)(this.Table)); }
            public string Code { get { return ((string)(this[this.tableLogisticsCompanyDT.CodeColumn])); } }
            public string Name { get { return ((string)(this[this.tableLogisticsCompanyDT.NameColumn])); } }
        }

        public class TradeStatusRowChangeEvent : EventArgs {
            private TradeStatusRow eventRow;
            private DataRowAction eventAction;
            public TradeStatusRowChangeEvent(TradeStatusRow row, DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public TradeStatusRow Row { get { return this.eventRow; } }
            public DataRowAction Action { get { return this.eventAction; } }
        }

        public class TradeRefuseTypeRowChangeEvent : EventArgs {
            private TradeRefuseTypeRow eventRow;
            private DataRowAction eventAction;
            public TradeRefuseTypeRowChangeEvent(TradeRefuseTypeRow row, DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public TradeRefuseTypeRow Row { get { return this.eventRow; } }
            public DataRowAction Action { get { return this.eventAction; } }
        }

        public class TradeRefuseRetStatusRowChangeEvent : EventArgs {
            private TradeRefuseRetStatusRow eventRow;
            private DataRowAction eventAction;
            public TradeRefuseRetStatusRowChangeEvent(TradeRefuseRetStatusRow row, DataRowAction action) { this.eventRow = row; this.eventAction = action; }
            public TradeRefuseRetStatusRow Row { get { return this.eventRow; } }
            public DataRowAction Action { get { return this.eventAction; } }
        }
    }
}
