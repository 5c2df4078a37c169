/*
 * Defines a typed in-memory data set, with one table that holds rows of two string columns,
 * PADRING_FORM and PADRING, and suppresses warning 1591 (missing XML comments) for the whole file.
 * Rows are made by the table's NewRow, which goes through NewRowFromBuilder, so every row is a
 * PADRINGRow that keeps a reference to its table to reach the column objects. Row changes pass
 * through the table's overridden On… handlers, which run the base DataTable logic first and then
 * raise typed events carrying a PADRINGRowChangeEvent. Clone must call InitVars so the copy's
 * column fields point at its own columns. Handler delegate types for further row-change events are
 * declared at the end.
 */
#pragma warning disable 1591

namespace Pelmero.PlusPad {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PadData : global::System.Data.DataSet {
        
        /// <summary>
        /// Handlers get the table as sender and a typed argument holding the affected row and the
        /// DataRowAction.
        /// </summary>
        public delegate void PADRINGRowChangeEventHandler(object sender, PADRINGRowChangeEvent e);
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PADRINGDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Subscribers are called from OnRowDeleted, after the base DataTable has handled the
            /// deletion; each added handler is combined into a multicast delegate, so all of them
            /// run in order.
            /// </summary>
            public event PADRINGRowChangeEventHandler PADRINGRowDeleted {
                add {
                    this.dt += value;
                }
                remove {
                    this.dt -= value;
                }
            }
            
            /// <summary>
            /// Raised from OnRowDeleting, which runs before OnRowDeleted for the same row, so
            /// handlers still see the row before the deletion completes.
            /// </summary>
            public event PADRINGRowChangeEventHandler PADRINGRowDeleting {
                add {
                    this.du += value;
                }
                remove {
                    this.du -= value;
                }
            }

            /// <summary>
            /// The row must come from NewPADRINGRow on this table; DataRowCollection.Add throws if
            /// the row belongs to another table or is already in this one.
            /// </summary>
            public void AddPADRINGRow(PADRINGRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Values are placed by column position, so the order must match InitClass:
            /// AddPADRINGRow("a", "b") stores "a" in PADRING_FORM and "b" in PADRING.
            /// </summary>
            public PADRINGRow AddPADRINGRow(string PADRING_FORM, string PADRING) {
                PADRINGRow rowPADRINGRow = ((PADRINGRow)(this.NewRow()));
                rowPADRINGRow.ItemArray = new object[] {
                        PADRING_FORM,
                        PADRING};
                this.Rows.Add(rowPADRINGRow);
                return rowPADRINGRow;
            }

            /// <summary>
            /// Enumerates Rows directly, so a foreach over the table yields objects that must be
            /// cast to PADRINGRow.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies only the schema into a fresh instance from CreateInstance, whose
            /// column fields are not yet set; InitVars rebinds them to the clone's columns,
            /// otherwise the rows' typed accessors would have no valid column objects to use.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                PADRINGDataTable cln = ((PADRINGDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed table here is what makes the cast in Clone succeed.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new PADRINGDataTable();
            }
            
            /// <summary>
            /// Looks columns up by name, so the names must match those used in InitClass; a name
            /// not present gives a null field.
            /// </summary>
            internal void InitVars() {
                this.columnPADRING_FORM = base.Columns["PADRING_FORM"];
                this.columnPADRING = base.Columns["PADRING"];
            }
            
            /// <summary>
            /// Defines the schema and the column order, PADRING_FORM first, then PADRING, that
            /// AddPADRINGRow's ItemArray relies on.
            /// </summary>
            private void InitClass() {
                this.columnPADRING_FORM = new global::System.Data.DataColumn("PADRING_FORM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPADRING_FORM);
                this.columnPADRING = new global::System.Data.DataColumn("PADRING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPADRING);
            }
            
            /// <summary>
            /// The returned row is detached until it is passed to AddPADRINGRow or Rows.Add.
            /// </summary>
            public PADRINGRow NewPADRINGRow() {
                return ((PADRINGRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates is built here, so the casts to PADRINGRow in the event
            /// handlers always hold for rows from this table.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PADRINGRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PADRINGRow);
            }
            
            /// <summary>
            /// The base call comes first, so the untyped RowChanged subscribers run before the
            /// typed handlers.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dr != null)) {
                    this.dr(this, new PADRINGRowChangeEvent(((PADRINGRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ds != null)) {
                    this.ds(this, new PADRINGRowChangeEvent(((PADRINGRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dt != null)) {
                    this.dt(this, new PADRINGRowChangeEvent(((PADRINGRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.du != null)) {
                    this.du(this, new PADRINGRowChangeEvent(((PADRINGRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// DataRowCollection.Remove takes the row out at once instead of leaving it in the
            /// Deleted state, so no pending deletion is left for a later AcceptChanges or
            /// RejectChanges.
            /// </summary>
            public void RemovePADRINGRow(PADRINGRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class PADRINGRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached at construction so the accessors reach column objects directly instead of
            /// looking them up by name.
            /// </summary>
            private PADRINGDataTable tablePADRING;
            
            internal PADRINGRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already attached the row to its table, so this cast is valid for
                // rows made by PADRINGDataTable.
                this.tablePADRING = ((PADRINGDataTable)(this.Table));
            }

            /// <summary>
            /// A DBNull value fails the string cast, and the InvalidCastException is rethrown as
            /// StrongTypingException; call IsPADRING_FORMNull first to avoid it.
            /// </summary>
            public string PADRING_FORM {
                get {
                    try {
                        return ((string)(this[this.tablePADRING.PADRING_FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePADRING.PADRING_FORMColumn] = value;
                }
            }
            
            /// <summary>
            /// Same rule as PADRING_FORM: reading a DBNull value throws StrongTypingException, so
            /// check IsPADRINGNull first.
            /// </summary>
            public string PADRING {
                get {
                    try {
                        return ((string)(this[this.tablePADRING.PADRINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePADRING.PADRINGColumn] = value;
                }
            }

            /// <summary>
            /// Lets callers test for DBNull before reading the property, whose getter throws in
            /// that case.
            /// </summary>
            public bool IsPADRING_FORMNull() {
                return this.IsNull(this.tablePADRING.PADRING_FORMColumn);
            }

            /// <summary>
            /// Stores DBNull rather than null, so IsPADRING_FORMNull then returns true.
            /// </summary>
            public void SetPADRING_FORMNull() {
                this[this.tablePADRING.PADRING_FORMColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPADRINGNull() {
                return this.IsNull(this.tablePADRING.PADRINGColumn);
            }

            /// <summary>
            /// After this, reading PADRING throws until a string is assigned again.
            /// </summary>
            public void SetPADRINGNull() {
                this[this.tablePADRING.PADRINGColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class PADRINGRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set once in the constructor and exposed only through getters, so handlers cannot
            /// change which row or action is reported.
            /// </summary>
            private PADRINGRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public PADRINGRowChangeEvent(PADRINGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PADRINGRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// These delegate types follow the same pattern as PADRINGRowChangeEventHandler: the sender
        /// plus a typed event argument for the row and its action.
        /// </summary>
        public delegate void ASPRowChangeEventHandler(object sender, ASPRowChangeEvent e);
        
        public delegate void Application_URLsRowChangeEventHandler(object sender, Application_URLsRowChangeEvent e);
        
        public delegate void ChineseSimplifiedRowChangeEventHandler(object sender, ChineseSimplifiedRowChangeEvent e);
        
        public delegate void ChineseTraditionalRowChangeEventHandler(object sender, ChineseTraditionalRowChangeEvent e);
        
        public delegate void Company_InfoRowChangeEventHandler(object sender, Company_InfoRowChangeEvent e);
        
        public delegate void Contact_InfoRowChangeEventHandler(object sender, Contact_InfoRowChangeEvent e);
        
        public delegate void Download_URLsRowChangeEventHandler(object sender, Download_URLsRowChangeEvent e);
        
        public delegate void ESCRowChangeEventHandler(object sender, ESCRowChangeEvent e);
        
        public delegate void EnglishRowChangeEventHandler(object sender, EnglishRowChangeEvent e);
        
        public delegate void Expire_InfoRowChangeEventHandler(object sender, Expire_InfoRowChangeEvent e);
        
        public delegate void File_InfoRowChangeEventHandler(object sender, File_InfoRowChangeEvent e);
        
        public delegate void FrenchRowChangeEventHandler(object sender, FrenchRowChangeEvent e);
        
        public delegate void GermanRowChangeEventHandler(object sender, GermanRowChangeEvent e);
        
        public delegate void ItalianRowChangeEventHandler(object sender, ItalianRowChangeEvent e);
        
        public delegate void JapaneseRowChangeEventHandler(object sender, JapaneseRowChangeEvent e);
        
        public delegate void MASTER_PAD_VERSION_INFORowChangeEventHandler(object sender, MASTER_PAD_VERSION_INFORowChangeEvent e);
        
        public delegate void MSNRowChangeEventHandler(object sender, MSNRowChangeEvent e);
        
        public delegate void PermissionsRowChangeEventHandler(object sender, PermissionsRowChangeEvent e);
        
        public delegate void Program_DescriptionsRowChangeEventHandler(object sender, Program_DescriptionsRowChangeEvent e);
        
        public delegate void Program_InfoRowChangeEventHandler(object sender, Program_InfoRowChangeEvent e);
        
        public delegate void RussianRowChangeEventHandler(object sender, RussianRowChangeEvent e);
        
        public delegate void SpanishRowChangeEventHandler(object sender, SpanishRowChangeEvent e);
        
        public delegate void Support_InfoRowChangeEventHandler(object sender, Support_InfoRowChangeEvent e);
        
        public delegate void TPARowChangeEventHandler(object sender, TPARowChangeEvent e);
        
        public delegate void Web_InfoRowChangeEventHandler(object sender, Web_InfoRowChangeEvent e);
    }
}

#pragma warning restore 1591
