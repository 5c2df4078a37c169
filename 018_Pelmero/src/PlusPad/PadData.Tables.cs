/*
 * InitClass builds the PAD schema as a DataSet in code: it makes one typed table per PAD element,
 * adds all twenty-six to the set, and only then nests fifteen of them under their parent elements
 * through Nest, which gives each pair a hidden integer key. Each table except PADRING passes a
 * static list of column names to PadDataTable, which makes one string column per name; its
 * AddPadRow fills a new row by position from that list and links it to a parent row, and the typed
 * Add methods only pack their arguments in list order. The row classes read and write their fields
 * by column name, and GetString turns a read of an unset field into a StrongTypingException. Each
 * table also has an event class that pairs one of its typed rows with a DataRowAction. Warning
 * 1591, about public members without XML comments, is off for the whole file and turned back on at
 * its end.
 */
#pragma warning disable 1591

namespace Pelmero.PlusPad {
    using System;
    using System.ComponentModel;
    using System.Data;


    /// <summary>
    /// The tables, rows and relations of the PAD file schema that PADDATA.cs and
    /// PadData.Designer.cs leave out.
    /// </summary>
    public partial class PadData : DataSet {

        /// <summary>
        /// Tables are created, stored in their fields and added to Tables first, and the relations
        /// come last, because Relations.Add refuses a relation whose tables are not in this
        /// DataSet. Moving a Nest call above the Add of either of its tables makes construction
        /// throw.
        /// </summary>
        private void InitClass() {
            // The root element of a PAD file; CreatePadFile and the readers look it up by this name.
            this.DataSetName = "XML_DIZ_INFO";
            // An empty prefix writes the root element and its children without a namespace prefix.
            this.Prefix = "";
            // A fixed culture for the set; tables that set no culture of their own follow it, so
            // string sorting, filtering and comparison do not change with the user's regional
            // settings.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With constraints on, the unique and foreign-key constraints that the relations below
            // create are checked on each row change: a child row whose hidden key matches no
            // parent row is refused, while a child whose key is DBNull is accepted.
            this.EnforceConstraints = true;
            // A top-level element: no relation below refers to this table, so its rows stand alone
            // and never get a hidden key.
            this.tableMASTER_PAD_VERSION_INFO = new MASTER_PAD_VERSION_INFODataTable();
            base.Tables.Add(this.tableMASTER_PAD_VERSION_INFO);
            // Company_Info is the parent of Contact_Info and Support_Info; the first of the two
            // Nest calls for it adds the Company_Info_Id key column.
            this.tableCompany_Info = new Company_InfoDataTable();
            base.Tables.Add(this.tableCompany_Info);
            this.tableContact_Info = new Contact_InfoDataTable();
            base.Tables.Add(this.tableContact_Info);
            this.tableSupport_Info = new Support_InfoDataTable();
            base.Tables.Add(this.tableSupport_Info);
            // Program_Info is the parent of File_Info and Expire_Info, both linked through one
            // Program_Info_Id column.
            this.tableProgram_Info = new Program_InfoDataTable();
            base.Tables.Add(this.tableProgram_Info);
            this.tableFile_Info = new File_InfoDataTable();
            base.Tables.Add(this.tableFile_Info);
            this.tableExpire_Info = new Expire_InfoDataTable();
            base.Tables.Add(this.tableExpire_Info);
            // Program_Descriptions has no data columns; after Nest its rows hold only the key that
            // the nine language tables below point to.
            this.tableProgram_Descriptions = new Program_DescriptionsDataTable();
            base.Tables.Add(this.tableProgram_Descriptions);
            // The nine language tables share one column list from LanguageDataTable and differ
            // only in their names and row types.
            this.tableEnglish = new EnglishDataTable();
            base.Tables.Add(this.tableEnglish);
            this.tableSpanish = new SpanishDataTable();
            base.Tables.Add(this.tableSpanish);
            this.tableFrench = new FrenchDataTable();
            base.Tables.Add(this.tableFrench);
            this.tableGerman = new GermanDataTable();
            base.Tables.Add(this.tableGerman);
            this.tableItalian = new ItalianDataTable();
            base.Tables.Add(this.tableItalian);
            this.tableJapanese = new JapaneseDataTable();
            base.Tables.Add(this.tableJapanese);
            this.tableChineseSimplified = new ChineseSimplifiedDataTable();
            base.Tables.Add(this.tableChineseSimplified);
            this.tableChineseTraditional = new ChineseTraditionalDataTable();
            base.Tables.Add(this.tableChineseTraditional);
            this.tableRussian = new RussianDataTable();
            base.Tables.Add(this.tableRussian);
            // Web_Info, like Program_Descriptions, is a container with no data columns; the two
            // URL tables nest under it.
            this.tableWeb_Info = new Web_InfoDataTable();
            base.Tables.Add(this.tableWeb_Info);
            this.tableApplication_URLs = new Application_URLsDataTable();
            base.Tables.Add(this.tableApplication_URLs);
            this.tableDownload_URLs = new Download_URLsDataTable();
            base.Tables.Add(this.tableDownload_URLs);
            // Permissions, ASP, ESC, TPA and MSN stand alone with no relation, and their Add
            // methods pass no parent.
            this.tablePermissions = new PermissionsDataTable();
            base.Tables.Add(this.tablePermissions);
            this.tableASP = new ASPDataTable();
            base.Tables.Add(this.tableASP);
            this.tableESC = new ESCDataTable();
            base.Tables.Add(this.tableESC);
            this.tableTPA = new TPADataTable();
            base.Tables.Add(this.tableTPA);
            this.tableMSN = new MSNDataTable();
            base.Tables.Add(this.tableMSN);
            // PADRING is built by its own constructor, which calls that table's InitClass instead
            // of handing a column list to PadDataTable.
            this.tablePADRING = new PADRINGDataTable();
            base.Tables.Add(this.tablePADRING);
            // The first Nest on Company_Info creates the Company_Info_Id column on it; the
            // relation is named Company_Info_Contact_Info.
            this.relationCompany_Info_Contact_Info = this.Nest(this.tableCompany_Info, this.tableContact_Info);
            // The second Nest on the same parent finds Company_Info_Id already there and reuses
            // it, so Contact_Info and Support_Info rows can both point at one company row.
            this.relationCompany_Info_Support_Info = this.Nest(this.tableCompany_Info, this.tableSupport_Info);
            // Creates Program_Info_Id; the Expire_Info call on the next line reuses it.
            this.relationProgram_Info_File_Info = this.Nest(this.tableProgram_Info, this.tableFile_Info);
            this.relationProgram_Info_Expire_Info = this.Nest(this.tableProgram_Info, this.tableExpire_Info);
            // The first of these nine calls adds Program_Descriptions_Id to Program_Descriptions;
            // each language table then gets its own column of that name pointing at it.
            this.relationProgram_Descriptions_English = this.Nest(this.tableProgram_Descriptions, this.tableEnglish);
            this.relationProgram_Descriptions_Spanish = this.Nest(this.tableProgram_Descriptions, this.tableSpanish);
            this.relationProgram_Descriptions_French = this.Nest(this.tableProgram_Descriptions, this.tableFrench);
            this.relationProgram_Descriptions_German = this.Nest(this.tableProgram_Descriptions, this.tableGerman);
            this.relationProgram_Descriptions_Italian = this.Nest(this.tableProgram_Descriptions, this.tableItalian);
            this.relationProgram_Descriptions_Japanese = this.Nest(this.tableProgram_Descriptions, this.tableJapanese);
            this.relationProgram_Descriptions_ChineseSimplified = this.Nest(this.tableProgram_Descriptions, this.tableChineseSimplified);
            this.relationProgram_Descriptions_ChineseTraditional = this.Nest(this.tableProgram_Descriptions, this.tableChineseTraditional);
            this.relationProgram_Descriptions_Russian = this.Nest(this.tableProgram_Descriptions, this.tableRussian);
            // The first call adds Web_Info_Id to Web_Info, and the Download_URLs call after it
            // reuses that column.
            this.relationWeb_Info_Application_URLs = this.Nest(this.tableWeb_Info, this.tableApplication_URLs);
            this.relationWeb_Info_Download_URLs = this.Nest(this.tableWeb_Info, this.tableDownload_URLs);
        }

        /// <summary>
        /// Handles changes to the table collection: only a removal calls InitVars, and an added or
        /// refreshed table is ignored.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Links a child table into its parent's element through a hidden auto-increment key,
        /// the same key and relation that ReadXml infers for a nested element, so imported
        /// files merge into these tables.
        /// </summary>
        private DataRelation Nest(DataTable parent, DataTable child) {
            // The key is named after the parent, for example Program_Info gives Program_Info_Id,
            // and the same name is used on both sides of the relation.
            string key = parent.TableName + "_Id";
            // Only the first child of a parent adds the column; later children reuse it, since
            // adding a second column with the same name would throw DuplicateNameException.
            if ((parent.Columns[key] == null)) {
                // Hidden mapping keeps the key out of the XML elements and attributes that carry
                // the data, and auto-increment numbers parent rows 0, 1, 2 and so on by default,
                // so each parent has its own value for children to point at.
                DataColumn id = new DataColumn(key, typeof(int), null, MappingType.Hidden);
                id.AutoIncrement = true;
                // The parent side must never be null: a parent row without a key could not be
                // found by its children.
                id.AllowDBNull = false;
                parent.Columns.Add(id);
            }
            // The child's copy of the key allows DBNull by default, so a child row may stay
            // unlinked. The name must be new to the child table, which holds because each child
            // table is nested only once.
            child.Columns.Add(new DataColumn(key, typeof(int), null, MappingType.Hidden));
            // The name joins both table names, for example Company_Info_Contact_Info. This
            // constructor creates constraints by default, so adding the relation puts a unique
            // constraint on the parent key and a foreign-key constraint on the child key.
            DataRelation relation = new DataRelation(parent.TableName + "_" + child.TableName, parent.Columns[key], child.Columns[key]);
            // Nested makes WriteXml write each child row inside its parent's element and makes
            // ReadXml take it from there, instead of treating the two as sibling elements.
            relation.Nested = true;
            this.Relations.Add(relation);
            return relation;
        }

        /// <summary>
        /// A table of string columns, found by name, so a table built by Merge from a stored
        /// schema serves as well as one built by InitClass.
        /// </summary>
        public abstract class PadDataTable : DataTable {

            /// <summary>
            /// The column order that AddPadRow maps positional values onto; it is set by both
            /// constructors, even the one that makes no columns.
            /// </summary>
            private string[] columnNames;

            /// <summary>
            /// Makes one string column per name, in list order and mapped as an element, so each
            /// field is written as a child element of the row's element.
            /// </summary>
            protected PadDataTable(string name, string[] columnNames) : base(name) {
                this.columnNames = columnNames;
                foreach (string column in columnNames) {
                    base.Columns.Add(new DataColumn(column, typeof(string), null, MappingType.Element));
                }
            }

            /// <summary>
            /// Copies only the name and settings of the given table; it makes no columns, rows or
            /// constraints, so the columns AddPadRow names must be present before any row is added
            /// through it, or the lookup by name throws.
            /// </summary>
            protected PadDataTable(DataTable table, string[] columnNames) {
                this.columnNames = columnNames;
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            internal void InitVars() {
                // Nothing to bind: the rows read their columns by name.
            }

            /// <summary>
            /// Values go to the string columns in the order the table declares them; the parent
            /// row, when given, fills the hidden key of the nesting relation.
            /// </summary>
            protected DataRow AddPadRow(object[] values, DataRow parent) {
                // NewRow goes through the table's NewRowFromBuilder, so the row is of the table's
                // typed class and the cast in each typed Add method holds; the row starts
                // detached, with unset columns holding DBNull.
                DataRow row = this.NewRow();
                // Position i of values goes to columnNames[i]: AddPermissionsRow("a", "b") puts
                // "a" in Distribution_Permissions and "b" in EULA. A value past the end of the
                // list throws IndexOutOfRangeException; missing trailing values stay DBNull.
                for (int i = 0; i < values.Length; i++) {
                    row[this.columnNames[i]] = values[i];
                }
                // With a parent, SetParentRow copies the parent's key value into this row's hidden
                // key column through the table's relation; without one, the key stays DBNull,
                // which the foreign key accepts.
                if ((parent != null)) {
                    row.SetParentRow(parent);
                }
                // Constraint checks run here, when the row joins the table, with the key already
                // set; the typed row is returned so callers can pass it as parent to a nested
                // table's Add method.
                this.Rows.Add(row);
                return row;
            }
        }

        /// <summary>
        /// A row of a PadDataTable.
        /// </summary>
        public abstract class PadDataRow : DataRow {

            protected PadDataRow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// Reads through the indexer by name; an unknown name throws from the indexer and is
            /// not caught here.
            /// </summary>
            protected string GetString(string column) {
                try {
                    // A field that was never set holds DBNull, and the cast of DBNull to string
                    // throws InvalidCastException.
                    return ((string)(this[column]));
                }
                catch (InvalidCastException e) {
                    // The cast error becomes the inner exception of a StrongTypingException; check
                    // IsNull on the row before reading a field that may be unset.
                    throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                }
            }
        }

        /// <summary>
        /// The action of a row event; each table's event class adds its typed row.
        /// </summary>
        public abstract class PadDataRowChangeEvent : EventArgs {

            /// <summary>
            /// The action is fixed at construction and exposed read-only through Action.
            /// </summary>
            private DataRowAction eventAction;

            protected PadDataRowChangeEvent(DataRowAction action) {
                this.eventAction = action;
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// A table of one language's keywords and descriptions; the language tables differ only
        /// in their name and their row type.
        /// </summary>
        public abstract class LanguageDataTable : PadDataTable {

            /// <summary>
            /// One static list serves all nine language tables and is never changed; its order is
            /// the argument order of each language table's Add method, from Keywords to
            /// Char_Desc_2000.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Keywords", "Char_Desc_45", "Char_Desc_80", "Char_Desc_250", "Char_Desc_450", "Char_Desc_2000"};

            /// <summary>
            /// Each language table passes only its element name and gets the same six string
            /// columns.
            /// </summary>
            protected LanguageDataTable(string name) :
                    base(name, columnNames) {
            }

            /// <summary>
            /// Copies settings from an existing table; like PadDataTable's copying constructor it
            /// makes no columns.
            /// </summary>
            protected LanguageDataTable(DataTable table) :
                    base(table, columnNames) {
            }
        }

        /// <summary>
        /// A row of a LanguageDataTable.
        /// </summary>
        public abstract class LanguageRow : PadDataRow {

            protected LanguageRow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// Each property reads through GetString and writes straight into the column of the
            /// same name; the number in each Char_Desc name sets no MaxLength, so the table accepts
            /// text of any length.
            /// </summary>
            public string Keywords {
                get { return this.GetString("Keywords"); }
                set { this["Keywords"] = value; }
            }

            public string Char_Desc_45 {
                get { return this.GetString("Char_Desc_45"); }
                set { this["Char_Desc_45"] = value; }
            }

            public string Char_Desc_80 {
                get { return this.GetString("Char_Desc_80"); }
                set { this["Char_Desc_80"] = value; }
            }

            public string Char_Desc_250 {
                get { return this.GetString("Char_Desc_250"); }
                set { this["Char_Desc_250"] = value; }
            }

            public string Char_Desc_450 {
                get { return this.GetString("Char_Desc_450"); }
                set { this["Char_Desc_450"] = value; }
            }

            public string Char_Desc_2000 {
                get { return this.GetString("Char_Desc_2000"); }
                set { this["Char_Desc_2000"] = value; }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class MASTER_PAD_VERSION_INFODataTable : PadDataTable {

            /// <summary>
            /// Three columns in this order; AddMASTER_PAD_VERSION_INFORow passes its arguments to
            /// AddPadRow in the same order, so the two must change together.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"MASTER_PAD_VERSION", "MASTER_PAD_INFO", "MASTER_PAD_EDITOR"};

            public MASTER_PAD_VERSION_INFODataTable() :
                    base("MASTER_PAD_VERSION_INFO", columnNames) {
            }

            /// <summary>
            /// Wraps an existing table's name and settings with this table's column list; no
            /// columns are created.
            /// </summary>
            internal MASTER_PAD_VERSION_INFODataTable(DataTable table) :
                    base(table, columnNames) {
            }

            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException outside 0 to Count - 1; the cast holds
            /// because the table creates its rows through NewRowFromBuilder.
            /// </summary>
            public MASTER_PAD_VERSION_INFORow this[int index] {
                get {
                    return ((MASTER_PAD_VERSION_INFORow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent, since this element nests under nothing and has no hidden key to
            /// fill.
            /// </summary>
            public MASTER_PAD_VERSION_INFORow AddMASTER_PAD_VERSION_INFORow(string MASTER_PAD_VERSION, string MASTER_PAD_INFO, string MASTER_PAD_EDITOR) {
                return ((MASTER_PAD_VERSION_INFORow)(this.AddPadRow(new object[] {MASTER_PAD_VERSION, MASTER_PAD_INFO, MASTER_PAD_EDITOR}, null)));
            }

            /// <summary>
            /// Rows the table creates for itself, through NewRow or while loading data, come from
            /// here, which is what makes them this typed class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MASTER_PAD_VERSION_INFORow(builder);
            }

            /// <summary>
            /// DataTable uses this type to build row arrays, so the result of Select can be cast to
            /// an array of MASTER_PAD_VERSION_INFORow.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(MASTER_PAD_VERSION_INFORow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class MASTER_PAD_VERSION_INFORow : PadDataRow {

            /// <summary>
            /// Only the table makes these rows, through NewRowFromBuilder.
            /// </summary>
            internal MASTER_PAD_VERSION_INFORow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// Reading this field before it has been set throws StrongTypingException through
            /// GetString; the setter stores the text as given.
            /// </summary>
            public string MASTER_PAD_VERSION {
                get { return this.GetString("MASTER_PAD_VERSION"); }
                set { this["MASTER_PAD_VERSION"] = value; }
            }

            public string MASTER_PAD_INFO {
                get { return this.GetString("MASTER_PAD_INFO"); }
                set { this["MASTER_PAD_INFO"] = value; }
            }

            public string MASTER_PAD_EDITOR {
                get { return this.GetString("MASTER_PAD_EDITOR"); }
                set { this["MASTER_PAD_EDITOR"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MASTER_PAD_VERSION_INFORowChangeEvent : PadDataRowChangeEvent {

            private MASTER_PAD_VERSION_INFORow eventRow;

            /// <summary>
            /// Pairs the typed row with its action; the base class keeps the action.
            /// </summary>
            public MASTER_PAD_VERSION_INFORowChangeEvent(MASTER_PAD_VERSION_INFORow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public MASTER_PAD_VERSION_INFORow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Company_InfoDataTable : PadDataTable {

            /// <summary>
            /// Eight address and site columns in Add order; Nest later appends the hidden
            /// Company_Info_Id after them, which AddPadRow never fills by position.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Company_Name", "Address_1", "Address_2", "City_Town", "State_Province", "Zip_Postal_Code", "Country", "Company_WebSite_URL"};

            public Company_InfoDataTable() :
                    base("Company_Info", columnNames) {
            }

            internal Company_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            /// <summary>
            /// The cast holds for rows loaded from a file too, since those are also created through
            /// NewRowFromBuilder.
            /// </summary>
            public Company_InfoRow this[int index] {
                get {
                    return ((Company_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent; once added, the row has an auto-increment Company_Info_Id and can
            /// be passed as the parent of AddContact_InfoRow and AddSupport_InfoRow.
            /// </summary>
            public Company_InfoRow AddCompany_InfoRow(string Company_Name, string Address_1, string Address_2, string City_Town, string State_Province, string Zip_Postal_Code, string Country, string Company_WebSite_URL) {
                return ((Company_InfoRow)(this.AddPadRow(new object[] {Company_Name, Address_1, Address_2, City_Town, State_Province, Zip_Postal_Code, Country, Company_WebSite_URL}, null)));
            }

            /// <summary>
            /// Gives the table its typed rows, so the indexer and the Add method can cast to
            /// Company_InfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Company_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Company_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Company_InfoRow : PadDataRow {

            internal Company_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// All eight fields are plain text; no field is parsed or checked on the way in or out.
            /// </summary>
            public string Company_Name {
                get { return this.GetString("Company_Name"); }
                set { this["Company_Name"] = value; }
            }

            public string Address_1 {
                get { return this.GetString("Address_1"); }
                set { this["Address_1"] = value; }
            }

            public string Address_2 {
                get { return this.GetString("Address_2"); }
                set { this["Address_2"] = value; }
            }

            public string City_Town {
                get { return this.GetString("City_Town"); }
                set { this["City_Town"] = value; }
            }

            public string State_Province {
                get { return this.GetString("State_Province"); }
                set { this["State_Province"] = value; }
            }

            public string Zip_Postal_Code {
                get { return this.GetString("Zip_Postal_Code"); }
                set { this["Zip_Postal_Code"] = value; }
            }

            public string Country {
                get { return this.GetString("Country"); }
                set { this["Country"] = value; }
            }

            /// <summary>
            /// The site address is stored as given; no URL format is checked.
            /// </summary>
            public string Company_WebSite_URL {
                get { return this.GetString("Company_WebSite_URL"); }
                set { this["Company_WebSite_URL"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Company_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Company_InfoRow eventRow;

            /// <summary>
            /// Carries the changed company row together with the action from the base class.
            /// </summary>
            public Company_InfoRowChangeEvent(Company_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Company_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Contact_InfoDataTable : PadDataTable {

            /// <summary>
            /// Six name and mail columns in Add order; Nest adds the hidden Company_Info_Id after
            /// them as the link to a company row.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Author_First_Name", "Author_Last_Name", "Author_Email", "Contact_First_Name", "Contact_Last_Name", "Contact_Email"};

            public Contact_InfoDataTable() :
                    base("Contact_Info", columnNames) {
            }

            internal Contact_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Contact_InfoRow this[int index] {
                get {
                    return ((Contact_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The last argument links the row: with a Company_InfoRow its Company_Info_Id is
            /// copied into this row, and with null the row is added without a parent.
            /// </summary>
            public Contact_InfoRow AddContact_InfoRow(string Author_First_Name, string Author_Last_Name, string Author_Email, string Contact_First_Name, string Contact_Last_Name, string Contact_Email, Company_InfoRow parentCompany_InfoRowByCompany_Info_Contact_Info) {
                return ((Contact_InfoRow)(this.AddPadRow(new object[] {Author_First_Name, Author_Last_Name, Author_Email, Contact_First_Name, Contact_Last_Name, Contact_Email}, parentCompany_InfoRowByCompany_Info_Contact_Info)));
            }

            /// <summary>
            /// Creates the typed rows that the indexer and Add method cast to.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Contact_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Contact_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Contact_InfoRow : PadDataRow {

            internal Contact_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Author_First_Name {
                get { return this.GetString("Author_First_Name"); }
                set { this["Author_First_Name"] = value; }
            }

            public string Author_Last_Name {
                get { return this.GetString("Author_Last_Name"); }
                set { this["Author_Last_Name"] = value; }
            }

            /// <summary>
            /// Mail addresses are plain text; nothing checks their form.
            /// </summary>
            public string Author_Email {
                get { return this.GetString("Author_Email"); }
                set { this["Author_Email"] = value; }
            }

            public string Contact_First_Name {
                get { return this.GetString("Contact_First_Name"); }
                set { this["Contact_First_Name"] = value; }
            }

            public string Contact_Last_Name {
                get { return this.GetString("Contact_Last_Name"); }
                set { this["Contact_Last_Name"] = value; }
            }

            public string Contact_Email {
                get { return this.GetString("Contact_Email"); }
                set { this["Contact_Email"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Contact_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Contact_InfoRow eventRow;

            /// <summary>
            /// Carries the changed contact row and its action.
            /// </summary>
            public Contact_InfoRowChangeEvent(Contact_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Contact_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Support_InfoDataTable : PadDataTable {

            /// <summary>
            /// Seven support, sales and general contact columns in the order AddSupport_InfoRow
            /// takes them; Nest adds the same Company_Info_Id key that Contact_Info has.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Support_Email", "Support_Phone", "Sales_Email", "Sales_Phone", "General_Email", "General_Phone", "Fax_Phone"};

            public Support_InfoDataTable() :
                    base("Support_Info", columnNames) {
            }

            internal Support_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Support_InfoRow this[int index] {
                get {
                    return ((Support_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Shares the parent key with Contact_Info, so one company row can be parent to rows in
            /// both tables.
            /// </summary>
            public Support_InfoRow AddSupport_InfoRow(string Support_Email, string Support_Phone, string Sales_Email, string Sales_Phone, string General_Email, string General_Phone, string Fax_Phone, Company_InfoRow parentCompany_InfoRowByCompany_Info_Support_Info) {
                return ((Support_InfoRow)(this.AddPadRow(new object[] {Support_Email, Support_Phone, Sales_Email, Sales_Phone, General_Email, General_Phone, Fax_Phone}, parentCompany_InfoRowByCompany_Info_Support_Info)));
            }

            /// <summary>
            /// Makes each row of the table a Support_InfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Support_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Support_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Support_InfoRow : PadDataRow {

            internal Support_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// Phone numbers and addresses alike are kept as text, with no format check.
            /// </summary>
            public string Support_Email {
                get { return this.GetString("Support_Email"); }
                set { this["Support_Email"] = value; }
            }

            public string Support_Phone {
                get { return this.GetString("Support_Phone"); }
                set { this["Support_Phone"] = value; }
            }

            public string Sales_Email {
                get { return this.GetString("Sales_Email"); }
                set { this["Sales_Email"] = value; }
            }

            public string Sales_Phone {
                get { return this.GetString("Sales_Phone"); }
                set { this["Sales_Phone"] = value; }
            }

            public string General_Email {
                get { return this.GetString("General_Email"); }
                set { this["General_Email"] = value; }
            }

            public string General_Phone {
                get { return this.GetString("General_Phone"); }
                set { this["General_Phone"] = value; }
            }

            public string Fax_Phone {
                get { return this.GetString("Fax_Phone"); }
                set { this["Fax_Phone"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Support_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Support_InfoRow eventRow;

            /// <summary>
            /// Carries the changed support row and its action.
            /// </summary>
            public Support_InfoRowChangeEvent(Support_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Support_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Program_InfoDataTable : PadDataTable {

            /// <summary>
            /// Twenty-one columns, all strings even for the release day and year, the costs and the
            /// Includes flags; the text is kept as read and no number or date is parsed here.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Program_Name", "Program_Version", "Program_Release_Month", "Program_Release_Day", "Program_Release_Year", "Program_Cost_Dollars", "Program_Cost_Other", "Program_Cost_Other_Code", "Program_Type", "Program_Release_Status", "Program_Install_Support", "Program_OS_Support", "Program_Language", "Program_Change_Info", "Program_Category_Class", "Program_Specific_Category", "Program_Categories", "Program_System_Requirements", "Includes_JAVA_VM", "Includes_VB_Runtime", "Includes_DirectX"};

            public Program_InfoDataTable() :
                    base("Program_Info", columnNames) {
            }

            internal Program_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            /// <summary>
            /// Typed access by position; the same bounds and cast rules as the other tables'
            /// indexers apply.
            /// </summary>
            public Program_InfoRow this[int index] {
                get {
                    return ((Program_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Argument i lands in column i of the list above. With twenty-one arguments of one
            /// type, swapping two still compiles and stores both values in the wrong columns, so
            /// this order and the list have to stay aligned.
            /// </summary>
            public Program_InfoRow AddProgram_InfoRow(string Program_Name, string Program_Version, string Program_Release_Month, string Program_Release_Day, string Program_Release_Year, string Program_Cost_Dollars, string Program_Cost_Other, string Program_Cost_Other_Code, string Program_Type, string Program_Release_Status, string Program_Install_Support, string Program_OS_Support, string Program_Language, string Program_Change_Info, string Program_Category_Class, string Program_Specific_Category, string Program_Categories, string Program_System_Requirements, string Includes_JAVA_VM, string Includes_VB_Runtime, string Includes_DirectX) {
                return ((Program_InfoRow)(this.AddPadRow(new object[] {Program_Name, Program_Version, Program_Release_Month, Program_Release_Day, Program_Release_Year, Program_Cost_Dollars, Program_Cost_Other, Program_Cost_Other_Code, Program_Type, Program_Release_Status, Program_Install_Support, Program_OS_Support, Program_Language, Program_Change_Info, Program_Category_Class, Program_Specific_Category, Program_Categories, Program_System_Requirements, Includes_JAVA_VM, Includes_VB_Runtime, Includes_DirectX}, null)));
            }

            /// <summary>
            /// Creates the typed rows; Nest later gives the table its hidden Program_Info_Id, which
            /// each new row receives from the auto-increment.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Program_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Program_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Program_InfoRow : PadDataRow {

            internal Program_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            /// <summary>
            /// The properties read and write by the same names as the column list, so renaming a
            /// column means changing its property too.
            /// </summary>
            public string Program_Name {
                get { return this.GetString("Program_Name"); }
                set { this["Program_Name"] = value; }
            }

            public string Program_Version {
                get { return this.GetString("Program_Version"); }
                set { this["Program_Version"] = value; }
            }

            public string Program_Release_Month {
                get { return this.GetString("Program_Release_Month"); }
                set { this["Program_Release_Month"] = value; }
            }

            public string Program_Release_Day {
                get { return this.GetString("Program_Release_Day"); }
                set { this["Program_Release_Day"] = value; }
            }

            /// <summary>
            /// Day, month and year sit in three separate text columns, and nothing checks that they
            /// form a real date.
            /// </summary>
            public string Program_Release_Year {
                get { return this.GetString("Program_Release_Year"); }
                set { this["Program_Release_Year"] = value; }
            }

            /// <summary>
            /// A cost is stored as text, with no number format or culture applied to it.
            /// </summary>
            public string Program_Cost_Dollars {
                get { return this.GetString("Program_Cost_Dollars"); }
                set { this["Program_Cost_Dollars"] = value; }
            }

            public string Program_Cost_Other {
                get { return this.GetString("Program_Cost_Other"); }
                set { this["Program_Cost_Other"] = value; }
            }

            public string Program_Cost_Other_Code {
                get { return this.GetString("Program_Cost_Other_Code"); }
                set { this["Program_Cost_Other_Code"] = value; }
            }

            public string Program_Type {
                get { return this.GetString("Program_Type"); }
                set { this["Program_Type"] = value; }
            }

            public string Program_Release_Status {
                get { return this.GetString("Program_Release_Status"); }
                set { this["Program_Release_Status"] = value; }
            }

            public string Program_Install_Support {
                get { return this.GetString("Program_Install_Support"); }
                set { this["Program_Install_Support"] = value; }
            }

            public string Program_OS_Support {
                get { return this.GetString("Program_OS_Support"); }
                set { this["Program_OS_Support"] = value; }
            }

            public string Program_Language {
                get { return this.GetString("Program_Language"); }
                set { this["Program_Language"] = value; }
            }

            public string Program_Change_Info {
                get { return this.GetString("Program_Change_Info"); }
                set { this["Program_Change_Info"] = value; }
            }

            public string Program_Category_Class {
                get { return this.GetString("Program_Category_Class"); }
                set { this["Program_Category_Class"] = value; }
            }

            public string Program_Specific_Category {
                get { return this.GetString("Program_Specific_Category"); }
                set { this["Program_Specific_Category"] = value; }
            }

            public string Program_Categories {
                get { return this.GetString("Program_Categories"); }
                set { this["Program_Categories"] = value; }
            }

            public string Program_System_Requirements {
                get { return this.GetString("Program_System_Requirements"); }
                set { this["Program_System_Requirements"] = value; }
            }

            /// <summary>
            /// This flag is text like the two after it; the table does not limit it to any set of
            /// values.
            /// </summary>
            public string Includes_JAVA_VM {
                get { return this.GetString("Includes_JAVA_VM"); }
                set { this["Includes_JAVA_VM"] = value; }
            }

            public string Includes_VB_Runtime {
                get { return this.GetString("Includes_VB_Runtime"); }
                set { this["Includes_VB_Runtime"] = value; }
            }

            public string Includes_DirectX {
                get { return this.GetString("Includes_DirectX"); }
                set { this["Includes_DirectX"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Program_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Program_InfoRow eventRow;

            /// <summary>
            /// Carries the changed program row and its action.
            /// </summary>
            public Program_InfoRowChangeEvent(Program_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Program_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class File_InfoDataTable : PadDataTable {

            /// <summary>
            /// Seven name and size columns; the three sizes are separate texts, so the table does
            /// not keep the byte, K and MB figures in step.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Filename_Versioned", "Filename_Previous", "Filename_Generic", "Filename_Long", "File_Size_Bytes", "File_Size_K", "File_Size_MB"};

            public File_InfoDataTable() :
                    base("File_Info", columnNames) {
            }

            internal File_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public File_InfoRow this[int index] {
                get {
                    return ((File_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Nests under Program_Info: the parent's Program_Info_Id is copied into this row's
            /// hidden key, or the key stays DBNull when the parent is null.
            /// </summary>
            public File_InfoRow AddFile_InfoRow(string Filename_Versioned, string Filename_Previous, string Filename_Generic, string Filename_Long, string File_Size_Bytes, string File_Size_K, string File_Size_MB, Program_InfoRow parentProgram_InfoRowByProgram_Info_File_Info) {
                return ((File_InfoRow)(this.AddPadRow(new object[] {Filename_Versioned, Filename_Previous, Filename_Generic, Filename_Long, File_Size_Bytes, File_Size_K, File_Size_MB}, parentProgram_InfoRowByProgram_Info_File_Info)));
            }

            /// <summary>
            /// Creates the typed rows for the indexer and the Add method.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new File_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(File_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class File_InfoRow : PadDataRow {

            internal File_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Filename_Versioned {
                get { return this.GetString("Filename_Versioned"); }
                set { this["Filename_Versioned"] = value; }
            }

            public string Filename_Previous {
                get { return this.GetString("Filename_Previous"); }
                set { this["Filename_Previous"] = value; }
            }

            public string Filename_Generic {
                get { return this.GetString("Filename_Generic"); }
                set { this["Filename_Generic"] = value; }
            }

            public string Filename_Long {
                get { return this.GetString("Filename_Long"); }
                set { this["Filename_Long"] = value; }
            }

            /// <summary>
            /// The size in bytes is text; nothing ties it to the K and MB columns.
            /// </summary>
            public string File_Size_Bytes {
                get { return this.GetString("File_Size_Bytes"); }
                set { this["File_Size_Bytes"] = value; }
            }

            public string File_Size_K {
                get { return this.GetString("File_Size_K"); }
                set { this["File_Size_K"] = value; }
            }

            public string File_Size_MB {
                get { return this.GetString("File_Size_MB"); }
                set { this["File_Size_MB"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class File_InfoRowChangeEvent : PadDataRowChangeEvent {

            private File_InfoRow eventRow;

            /// <summary>
            /// Carries the changed file row and its action.
            /// </summary>
            public File_InfoRowChangeEvent(File_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public File_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Expire_InfoDataTable : PadDataTable {

            /// <summary>
            /// Seven columns; the expiry date is split over three text columns, like the release
            /// date of Program_Info.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Has_Expire_Info", "Expire_Count", "Expire_Based_On", "Expire_Other_Info", "Expire_Month", "Expire_Day", "Expire_Year"};

            public Expire_InfoDataTable() :
                    base("Expire_Info", columnNames) {
            }

            internal Expire_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Expire_InfoRow this[int index] {
                get {
                    return ((Expire_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Also a child of Program_Info, through the same Program_Info_Id column that File_Info
            /// points to, so one program row can parent both.
            /// </summary>
            public Expire_InfoRow AddExpire_InfoRow(string Has_Expire_Info, string Expire_Count, string Expire_Based_On, string Expire_Other_Info, string Expire_Month, string Expire_Day, string Expire_Year, Program_InfoRow parentProgram_InfoRowByProgram_Info_Expire_Info) {
                return ((Expire_InfoRow)(this.AddPadRow(new object[] {Has_Expire_Info, Expire_Count, Expire_Based_On, Expire_Other_Info, Expire_Month, Expire_Day, Expire_Year}, parentProgram_InfoRowByProgram_Info_Expire_Info)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Expire_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Expire_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Expire_InfoRow : PadDataRow {

            internal Expire_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Has_Expire_Info {
                get { return this.GetString("Has_Expire_Info"); }
                set { this["Has_Expire_Info"] = value; }
            }

            /// <summary>
            /// The count is text, not a number; nothing converts or checks it.
            /// </summary>
            public string Expire_Count {
                get { return this.GetString("Expire_Count"); }
                set { this["Expire_Count"] = value; }
            }

            public string Expire_Based_On {
                get { return this.GetString("Expire_Based_On"); }
                set { this["Expire_Based_On"] = value; }
            }

            public string Expire_Other_Info {
                get { return this.GetString("Expire_Other_Info"); }
                set { this["Expire_Other_Info"] = value; }
            }

            public string Expire_Month {
                get { return this.GetString("Expire_Month"); }
                set { this["Expire_Month"] = value; }
            }

            public string Expire_Day {
                get { return this.GetString("Expire_Day"); }
                set { this["Expire_Day"] = value; }
            }

            public string Expire_Year {
                get { return this.GetString("Expire_Year"); }
                set { this["Expire_Year"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Expire_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Expire_InfoRow eventRow;

            /// <summary>
            /// Carries the changed expiry row and its action.
            /// </summary>
            public Expire_InfoRowChangeEvent(Expire_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Expire_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Program_DescriptionsDataTable : PadDataTable {

            /// <summary>
            /// An empty list: the table has no data columns and only the hidden
            /// Program_Descriptions_Id that Nest adds, so its row is just the element the language
            /// rows hang under.
            /// </summary>
            private static readonly string[] columnNames = new string[] {};

            public Program_DescriptionsDataTable() :
                    base("Program_Descriptions", columnNames) {
            }

            internal Program_DescriptionsDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Program_DescriptionsRow this[int index] {
                get {
                    return ((Program_DescriptionsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// With an empty array the loop in AddPadRow does nothing and no parent is set; the row
            /// exists to give language rows a key to point at, and it is passed as their parent.
            /// </summary>
            public Program_DescriptionsRow AddProgram_DescriptionsRow() {
                return ((Program_DescriptionsRow)(this.AddPadRow(new object[] {}, null)));
            }

            /// <summary>
            /// Makes each row a Program_DescriptionsRow, even though the row has no fields of its
            /// own to read.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Program_DescriptionsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Program_DescriptionsRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Program_DescriptionsRow : PadDataRow {

            /// <summary>
            /// No properties: the only column is the hidden key.
            /// </summary>
            internal Program_DescriptionsRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Program_DescriptionsRowChangeEvent : PadDataRowChangeEvent {

            private Program_DescriptionsRow eventRow;

            /// <summary>
            /// Carries the changed container row and its action.
            /// </summary>
            public Program_DescriptionsRowChangeEvent(Program_DescriptionsRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Program_DescriptionsRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class EnglishDataTable : LanguageDataTable {

            /// <summary>
            /// Passes only the element name; the six columns come from the shared LanguageDataTable
            /// list.
            /// </summary>
            public EnglishDataTable() :
                    base("English") {
            }

            internal EnglishDataTable(DataTable table) :
                    base(table) {
            }

            /// <summary>
            /// Bounds and cast work as in the other indexers; the rows are EnglishRow because
            /// NewRowFromBuilder makes them so.
            /// </summary>
            public EnglishRow this[int index] {
                get {
                    return ((EnglishRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Links the row to a Program_DescriptionsRow by copying its key; with null the
            /// description row is added without a parent.
            /// </summary>
            public EnglishRow AddEnglishRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_English) {
                return ((EnglishRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_English)));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EnglishRow(builder);
            }

            /// <summary>
            /// Lets Select return EnglishRow arrays.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(EnglishRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class EnglishRow : LanguageRow {

            /// <summary>
            /// All six fields come from LanguageRow; this class only fixes the row type for the
            /// English table.
            /// </summary>
            internal EnglishRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class EnglishRowChangeEvent : PadDataRowChangeEvent {

            private EnglishRow eventRow;

            /// <summary>
            /// Carries the changed English row and its action.
            /// </summary>
            public EnglishRowChangeEvent(EnglishRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public EnglishRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class SpanishDataTable : LanguageDataTable {

            /// <summary>
            /// Same six columns as the other language tables; only the element name differs.
            /// </summary>
            public SpanishDataTable() :
                    base("Spanish") {
            }

            internal SpanishDataTable(DataTable table) :
                    base(table) {
            }

            public SpanishRow this[int index] {
                get {
                    return ((SpanishRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Arguments go to the six language columns in list order; the last one links the row
            /// to its Program_DescriptionsRow.
            /// </summary>
            public SpanishRow AddSpanishRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_Spanish) {
                return ((SpanishRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_Spanish)));
            }

            /// <summary>
            /// Gives the Spanish table its own row type, so its rows are not interchangeable in
            /// type with those of another language table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SpanishRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(SpanishRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class SpanishRow : LanguageRow {

            internal SpanishRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SpanishRowChangeEvent : PadDataRowChangeEvent {

            private SpanishRow eventRow;

            public SpanishRowChangeEvent(SpanishRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public SpanishRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class FrenchDataTable : LanguageDataTable {

            /// <summary>
            /// The name French becomes both the table name and the XML element name of its rows.
            /// </summary>
            public FrenchDataTable() :
                    base("French") {
            }

            internal FrenchDataTable(DataTable table) :
                    base(table) {
            }

            public FrenchRow this[int index] {
                get {
                    return ((FrenchRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Like the other language Add methods; a null parent leaves the French row without a
            /// key.
            /// </summary>
            public FrenchRow AddFrenchRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_French) {
                return ((FrenchRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_French)));
            }

            /// <summary>
            /// Creates FrenchRow objects, the type the indexer casts to.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new FrenchRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(FrenchRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class FrenchRow : LanguageRow {

            internal FrenchRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FrenchRowChangeEvent : PadDataRowChangeEvent {

            private FrenchRow eventRow;

            public FrenchRowChangeEvent(FrenchRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public FrenchRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class GermanDataTable : LanguageDataTable {

            /// <summary>
            /// The German table takes the shared column list through LanguageDataTable.
            /// </summary>
            public GermanDataTable() :
                    base("German") {
            }

            internal GermanDataTable(DataTable table) :
                    base(table) {
            }

            public GermanRow this[int index] {
                get {
                    return ((GermanRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Keywords come first and Char_Desc_2000 last, matching the shared list.
            /// </summary>
            public GermanRow AddGermanRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_German) {
                return ((GermanRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_German)));
            }

            /// <summary>
            /// Creates GermanRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new GermanRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(GermanRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class GermanRow : LanguageRow {

            internal GermanRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class GermanRowChangeEvent : PadDataRowChangeEvent {

            private GermanRow eventRow;

            public GermanRowChangeEvent(GermanRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public GermanRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class ItalianDataTable : LanguageDataTable {

            /// <summary>
            /// The Italian table takes the shared column list through LanguageDataTable.
            /// </summary>
            public ItalianDataTable() :
                    base("Italian") {
            }

            internal ItalianDataTable(DataTable table) :
                    base(table) {
            }

            public ItalianRow this[int index] {
                get {
                    return ((ItalianRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Same argument order and parent rule as the other language tables.
            /// </summary>
            public ItalianRow AddItalianRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_Italian) {
                return ((ItalianRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_Italian)));
            }

            /// <summary>
            /// Creates ItalianRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ItalianRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ItalianRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ItalianRow : LanguageRow {

            internal ItalianRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ItalianRowChangeEvent : PadDataRowChangeEvent {

            private ItalianRow eventRow;

            public ItalianRowChangeEvent(ItalianRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public ItalianRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class JapaneseDataTable : LanguageDataTable {

            /// <summary>
            /// The Japanese table takes the shared column list through LanguageDataTable.
            /// </summary>
            public JapaneseDataTable() :
                    base("Japanese") {
            }

            internal JapaneseDataTable(DataTable table) :
                    base(table) {
            }

            public JapaneseRow this[int index] {
                get {
                    return ((JapaneseRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Same argument order and parent rule as the other language tables.
            /// </summary>
            public JapaneseRow AddJapaneseRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_Japanese) {
                return ((JapaneseRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_Japanese)));
            }

            /// <summary>
            /// Creates JapaneseRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new JapaneseRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(JapaneseRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class JapaneseRow : LanguageRow {

            internal JapaneseRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class JapaneseRowChangeEvent : PadDataRowChangeEvent {

            private JapaneseRow eventRow;

            public JapaneseRowChangeEvent(JapaneseRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public JapaneseRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class ChineseSimplifiedDataTable : LanguageDataTable {

            /// <summary>
            /// The table and element name is ChineseSimplified, written as one word.
            /// </summary>
            public ChineseSimplifiedDataTable() :
                    base("ChineseSimplified") {
            }

            internal ChineseSimplifiedDataTable(DataTable table) :
                    base(table) {
            }

            public ChineseSimplifiedRow this[int index] {
                get {
                    return ((ChineseSimplifiedRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Same argument order and parent rule as the other language tables.
            /// </summary>
            public ChineseSimplifiedRow AddChineseSimplifiedRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_ChineseSimplified) {
                return ((ChineseSimplifiedRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_ChineseSimplified)));
            }

            /// <summary>
            /// Creates ChineseSimplifiedRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ChineseSimplifiedRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ChineseSimplifiedRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ChineseSimplifiedRow : LanguageRow {

            internal ChineseSimplifiedRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ChineseSimplifiedRowChangeEvent : PadDataRowChangeEvent {

            private ChineseSimplifiedRow eventRow;

            public ChineseSimplifiedRowChangeEvent(ChineseSimplifiedRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public ChineseSimplifiedRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class ChineseTraditionalDataTable : LanguageDataTable {

            /// <summary>
            /// The table and element name is ChineseTraditional, written as one word.
            /// </summary>
            public ChineseTraditionalDataTable() :
                    base("ChineseTraditional") {
            }

            internal ChineseTraditionalDataTable(DataTable table) :
                    base(table) {
            }

            public ChineseTraditionalRow this[int index] {
                get {
                    return ((ChineseTraditionalRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Same argument order and parent rule as the other language tables.
            /// </summary>
            public ChineseTraditionalRow AddChineseTraditionalRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_ChineseTraditional) {
                return ((ChineseTraditionalRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_ChineseTraditional)));
            }

            /// <summary>
            /// Creates ChineseTraditionalRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ChineseTraditionalRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ChineseTraditionalRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ChineseTraditionalRow : LanguageRow {

            internal ChineseTraditionalRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ChineseTraditionalRowChangeEvent : PadDataRowChangeEvent {

            private ChineseTraditionalRow eventRow;

            public ChineseTraditionalRowChangeEvent(ChineseTraditionalRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public ChineseTraditionalRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class RussianDataTable : LanguageDataTable {

            /// <summary>
            /// The Russian table is the last of the nine nested under Program_Descriptions.
            /// </summary>
            public RussianDataTable() :
                    base("Russian") {
            }

            internal RussianDataTable(DataTable table) :
                    base(table) {
            }

            public RussianRow this[int index] {
                get {
                    return ((RussianRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Same argument order and parent rule as the other language tables.
            /// </summary>
            public RussianRow AddRussianRow(string Keywords, string Char_Desc_45, string Char_Desc_80, string Char_Desc_250, string Char_Desc_450, string Char_Desc_2000, Program_DescriptionsRow parentProgram_DescriptionsRowByProgram_Descriptions_Russian) {
                return ((RussianRow)(this.AddPadRow(new object[] {Keywords, Char_Desc_45, Char_Desc_80, Char_Desc_250, Char_Desc_450, Char_Desc_2000}, parentProgram_DescriptionsRowByProgram_Descriptions_Russian)));
            }

            /// <summary>
            /// Creates RussianRow objects for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new RussianRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(RussianRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class RussianRow : LanguageRow {

            internal RussianRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class RussianRowChangeEvent : PadDataRowChangeEvent {

            private RussianRow eventRow;

            public RussianRowChangeEvent(RussianRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public RussianRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Web_InfoDataTable : PadDataTable {

            /// <summary>
            /// No data columns, like Program_Descriptions: the row carries only Web_Info_Id, the
            /// key the two URL tables nest under.
            /// </summary>
            private static readonly string[] columnNames = new string[] {};

            public Web_InfoDataTable() :
                    base("Web_Info", columnNames) {
            }

            internal Web_InfoDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Web_InfoRow this[int index] {
                get {
                    return ((Web_InfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row with no fields set; its auto-increment key is what AddApplication_URLsRow
            /// and AddDownload_URLsRow receive through their parent argument.
            /// </summary>
            public Web_InfoRow AddWeb_InfoRow() {
                return ((Web_InfoRow)(this.AddPadRow(new object[] {}, null)));
            }

            /// <summary>
            /// Makes each row a Web_InfoRow, which has no fields of its own.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Web_InfoRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Web_InfoRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Web_InfoRow : PadDataRow {

            /// <summary>
            /// No properties: the only column is the hidden key.
            /// </summary>
            internal Web_InfoRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Web_InfoRowChangeEvent : PadDataRowChangeEvent {

            private Web_InfoRow eventRow;

            public Web_InfoRowChangeEvent(Web_InfoRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Web_InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Application_URLsDataTable : PadDataTable {

            /// <summary>
            /// Five URL columns held as plain text; nothing checks that they are valid addresses.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Application_Icon_URL", "Application_Info_URL", "Application_Order_URL", "Application_Screenshot_URL", "Application_XML_File_URL"};

            public Application_URLsDataTable() :
                    base("Application_URLs", columnNames) {
            }

            internal Application_URLsDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Application_URLsRow this[int index] {
                get {
                    return ((Application_URLsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The parent is a Web_InfoRow, whose Web_Info_Id is copied into this row's hidden key.
            /// </summary>
            public Application_URLsRow AddApplication_URLsRow(string Application_Icon_URL, string Application_Info_URL, string Application_Order_URL, string Application_Screenshot_URL, string Application_XML_File_URL, Web_InfoRow parentWeb_InfoRowByWeb_Info_Application_URLs) {
                return ((Application_URLsRow)(this.AddPadRow(new object[] {Application_Icon_URL, Application_Info_URL, Application_Order_URL, Application_Screenshot_URL, Application_XML_File_URL}, parentWeb_InfoRowByWeb_Info_Application_URLs)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Application_URLsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Application_URLsRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Application_URLsRow : PadDataRow {

            internal Application_URLsRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Application_Icon_URL {
                get { return this.GetString("Application_Icon_URL"); }
                set { this["Application_Icon_URL"] = value; }
            }

            public string Application_Info_URL {
                get { return this.GetString("Application_Info_URL"); }
                set { this["Application_Info_URL"] = value; }
            }

            public string Application_Order_URL {
                get { return this.GetString("Application_Order_URL"); }
                set { this["Application_Order_URL"] = value; }
            }

            public string Application_Screenshot_URL {
                get { return this.GetString("Application_Screenshot_URL"); }
                set { this["Application_Screenshot_URL"] = value; }
            }

            /// <summary>
            /// The address of the PAD file itself, stored like the other URLs as text.
            /// </summary>
            public string Application_XML_File_URL {
                get { return this.GetString("Application_XML_File_URL"); }
                set { this["Application_XML_File_URL"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Application_URLsRowChangeEvent : PadDataRowChangeEvent {

            private Application_URLsRow eventRow;

            public Application_URLsRowChangeEvent(Application_URLsRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Application_URLsRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class Download_URLsDataTable : PadDataTable {

            /// <summary>
            /// Four download addresses, one primary, one secondary and two additional, in Add
            /// order.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Primary_Download_URL", "Secondary_Download_URL", "Additional_Download_URL_1", "Additional_Download_URL_2"};

            public Download_URLsDataTable() :
                    base("Download_URLs", columnNames) {
            }

            internal Download_URLsDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public Download_URLsRow this[int index] {
                get {
                    return ((Download_URLsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Shares Web_Info_Id with Application_URLs, so both URL rows can hang under one
            /// Web_Info row.
            /// </summary>
            public Download_URLsRow AddDownload_URLsRow(string Primary_Download_URL, string Secondary_Download_URL, string Additional_Download_URL_1, string Additional_Download_URL_2, Web_InfoRow parentWeb_InfoRowByWeb_Info_Download_URLs) {
                return ((Download_URLsRow)(this.AddPadRow(new object[] {Primary_Download_URL, Secondary_Download_URL, Additional_Download_URL_1, Additional_Download_URL_2}, parentWeb_InfoRowByWeb_Info_Download_URLs)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Download_URLsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(Download_URLsRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class Download_URLsRow : PadDataRow {

            internal Download_URLsRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Primary_Download_URL {
                get { return this.GetString("Primary_Download_URL"); }
                set { this["Primary_Download_URL"] = value; }
            }

            public string Secondary_Download_URL {
                get { return this.GetString("Secondary_Download_URL"); }
                set { this["Secondary_Download_URL"] = value; }
            }

            public string Additional_Download_URL_1 {
                get { return this.GetString("Additional_Download_URL_1"); }
                set { this["Additional_Download_URL_1"] = value; }
            }

            public string Additional_Download_URL_2 {
                get { return this.GetString("Additional_Download_URL_2"); }
                set { this["Additional_Download_URL_2"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class Download_URLsRowChangeEvent : PadDataRowChangeEvent {

            private Download_URLsRow eventRow;

            public Download_URLsRowChangeEvent(Download_URLsRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public Download_URLsRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class PermissionsDataTable : PadDataTable {

            /// <summary>
            /// Two text columns; the table stands alone, with no relation and no hidden key.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"Distribution_Permissions", "EULA"};

            public PermissionsDataTable() :
                    base("Permissions", columnNames) {
            }

            internal PermissionsDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public PermissionsRow this[int index] {
                get {
                    return ((PermissionsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent; the values go to Distribution_Permissions and EULA in that order.
            /// </summary>
            public PermissionsRow AddPermissionsRow(string Distribution_Permissions, string EULA) {
                return ((PermissionsRow)(this.AddPadRow(new object[] {Distribution_Permissions, EULA}, null)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PermissionsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(PermissionsRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PermissionsRow : PadDataRow {

            internal PermissionsRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string Distribution_Permissions {
                get { return this.GetString("Distribution_Permissions"); }
                set { this["Distribution_Permissions"] = value; }
            }

            /// <summary>
            /// The whole licence text goes into one string column; the column sets no MaxLength, so
            /// its length is not limited here.
            /// </summary>
            public string EULA {
                get { return this.GetString("EULA"); }
                set { this["EULA"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PermissionsRowChangeEvent : PadDataRowChangeEvent {

            private PermissionsRow eventRow;

            public PermissionsRowChangeEvent(PermissionsRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public PermissionsRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class ASPDataTable : PadDataTable {

            /// <summary>
            /// Three columns in Add order; a standalone table with no relation.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"ASP_FORM", "ASP_Member", "ASP_Member_Number"};

            public ASPDataTable() :
                    base("ASP", columnNames) {
            }

            internal ASPDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public ASPRow this[int index] {
                get {
                    return ((ASPRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent, as the table is not nested.
            /// </summary>
            public ASPRow AddASPRow(string ASP_FORM, string ASP_Member, string ASP_Member_Number) {
                return ((ASPRow)(this.AddPadRow(new object[] {ASP_FORM, ASP_Member, ASP_Member_Number}, null)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ASPRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ASPRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ASPRow : PadDataRow {

            internal ASPRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string ASP_FORM {
                get { return this.GetString("ASP_FORM"); }
                set { this["ASP_FORM"] = value; }
            }

            public string ASP_Member {
                get { return this.GetString("ASP_Member"); }
                set { this["ASP_Member"] = value; }
            }

            public string ASP_Member_Number {
                get { return this.GetString("ASP_Member_Number"); }
                set { this["ASP_Member_Number"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ASPRowChangeEvent : PadDataRowChangeEvent {

            private ASPRow eventRow;

            public ASPRowChangeEvent(ASPRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public ASPRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class ESCDataTable : PadDataTable {

            /// <summary>
            /// Three columns in Add order; like ASP, a standalone table with no relation.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"ESC_FORM", "ESC_Member", "ESC_Member_Number"};

            public ESCDataTable() :
                    base("ESC", columnNames) {
            }

            internal ESCDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public ESCRow this[int index] {
                get {
                    return ((ESCRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent, as the table is not nested.
            /// </summary>
            public ESCRow AddESCRow(string ESC_FORM, string ESC_Member, string ESC_Member_Number) {
                return ((ESCRow)(this.AddPadRow(new object[] {ESC_FORM, ESC_Member, ESC_Member_Number}, null)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ESCRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ESCRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ESCRow : PadDataRow {

            internal ESCRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string ESC_FORM {
                get { return this.GetString("ESC_FORM"); }
                set { this["ESC_FORM"] = value; }
            }

            public string ESC_Member {
                get { return this.GetString("ESC_Member"); }
                set { this["ESC_Member"] = value; }
            }

            public string ESC_Member_Number {
                get { return this.GetString("ESC_Member_Number"); }
                set { this["ESC_Member_Number"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ESCRowChangeEvent : PadDataRowChangeEvent {

            private ESCRow eventRow;

            public ESCRowChangeEvent(ESCRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public ESCRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class TPADataTable : PadDataTable {

            /// <summary>
            /// Four columns; the fourth, Trial_License_Type, has no prefix but follows the three
            /// TPA columns in Add order.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"TPA_FORM", "TPA_Member", "TPA_Member_Number", "Trial_License_Type"};

            public TPADataTable() :
                    base("TPA", columnNames) {
            }

            internal TPADataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public TPARow this[int index] {
                get {
                    return ((TPARow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent; the four arguments go in list order.
            /// </summary>
            public TPARow AddTPARow(string TPA_FORM, string TPA_Member, string TPA_Member_Number, string Trial_License_Type) {
                return ((TPARow)(this.AddPadRow(new object[] {TPA_FORM, TPA_Member, TPA_Member_Number, Trial_License_Type}, null)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TPARow(builder);
            }

            protected override Type GetRowType() {
                return typeof(TPARow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TPARow : PadDataRow {

            internal TPARow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string TPA_FORM {
                get { return this.GetString("TPA_FORM"); }
                set { this["TPA_FORM"] = value; }
            }

            public string TPA_Member {
                get { return this.GetString("TPA_Member"); }
                set { this["TPA_Member"] = value; }
            }

            public string TPA_Member_Number {
                get { return this.GetString("TPA_Member_Number"); }
                set { this["TPA_Member_Number"] = value; }
            }

            public string Trial_License_Type {
                get { return this.GetString("Trial_License_Type"); }
                set { this["Trial_License_Type"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class TPARowChangeEvent : PadDataRowChangeEvent {

            private TPARow eventRow;

            public TPARowChangeEvent(TPARow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public TPARow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class MSNDataTable : PadDataTable {

            /// <summary>
            /// Two columns, both text, including the 32-bit flag.
            /// </summary>
            private static readonly string[] columnNames = new string[] {"MSN_FORM", "MSN_IS_32BIT"};

            public MSNDataTable() :
                    base("MSN", columnNames) {
            }

            internal MSNDataTable(DataTable table) :
                    base(table, columnNames) {
            }

            public MSNRow this[int index] {
                get {
                    return ((MSNRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Passes no parent, as the table is not nested.
            /// </summary>
            public MSNRow AddMSNRow(string MSN_FORM, string MSN_IS_32BIT) {
                return ((MSNRow)(this.AddPadRow(new object[] {MSN_FORM, MSN_IS_32BIT}, null)));
            }

            /// <summary>
            /// Creates the typed rows for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MSNRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(MSNRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class MSNRow : PadDataRow {

            internal MSNRow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string MSN_FORM {
                get { return this.GetString("MSN_FORM"); }
                set { this["MSN_FORM"] = value; }
            }

            public string MSN_IS_32BIT {
                get { return this.GetString("MSN_IS_32BIT"); }
                set { this["MSN_IS_32BIT"] = value; }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MSNRowChangeEvent : PadDataRowChangeEvent {

            private MSNRow eventRow;

            public MSNRowChangeEvent(MSNRow row, DataRowAction action) :
                    base(action) {
                this.eventRow = row;
            }

            public MSNRow Row {
                get {
                    return this.eventRow;
                }
            }
        }

        public partial class PADRINGDataTable {

            /// <summary>
            /// Unlike the tables built on PadDataTable, this one keeps DataColumn references in
            /// fields instead of looking its columns up by name.
            /// </summary>
            private DataColumn columnPADRING_FORM;

            private DataColumn columnPADRING;

            private PADRINGRowChangeEventHandler dr;

            private PADRINGRowChangeEventHandler ds;

            private PADRINGRowChangeEventHandler dt;

            private PADRINGRowChangeEventHandler du;

            /// <summary>
            /// Names the table first, then calls InitClass; inside this nested class that call can
            /// only bind to PADRINGDataTable's own InitClass, not to the DataSet's InitClass above.
            /// </summary>
            public PADRINGDataTable() {
                this.TableName = "PADRING";
                this.InitClass();
            }

            /// <summary>
            /// Copies the same six settings as PadDataTable's copying constructor but does not call
            /// InitClass.
            /// </summary>
            internal PADRINGDataTable(DataTable table) {
                this.TableName = table.TableName;
                this.CaseSensitive = table.CaseSensitive;
                this.Locale = table.Locale;
                this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the stored column reference as it stands.
            /// </summary>
            internal DataColumn PADRING_FORMColumn {
                get {
                    return this.columnPADRING_FORM;
                }
            }

            internal DataColumn PADRINGColumn {
                get {
                    return this.columnPADRING;
                }
            }

            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException outside 0 to Count - 1, and the cast
            /// expects the table's rows to be PADRINGRow.
            /// </summary>
            public PADRINGRow this[int index] {
                get {
                    return ((PADRINGRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Subscriptions are combined into and removed from a private delegate field with +=
            /// and -=; removing a handler that was never added leaves the field unchanged.
            /// </summary>
            public event PADRINGRowChangeEventHandler PADRINGRowChanged {
                add {
                    this.dr += value;
                }
                remove {
                    this.dr -= value;
                }
            }

            /// <summary>
            /// Same pattern as PADRINGRowChanged but with its own field, so the two events keep
            /// separate subscriber lists.
            /// </summary>
            public event PADRINGRowChangeEventHandler PADRINGRowChanging {
                add {
                    this.ds += value;
                }
                remove {
                    this.ds -= value;
                }
            }
        }
    }
}

#pragma warning restore 1591
