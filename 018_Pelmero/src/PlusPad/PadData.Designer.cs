namespace Pelmero.PlusPad {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class PadData : global::System.Data.DataSet {
        private MASTER_PAD_VERSION_INFODataTable tableMASTER_PAD_VERSION_INFO;

        private Company_InfoDataTable tableCompany_Info;

        private Contact_InfoDataTable tableContact_Info;

        private Support_InfoDataTable tableSupport_Info;

        private Program_InfoDataTable tableProgram_Info;

        private File_InfoDataTable tableFile_Info;

        private Expire_InfoDataTable tableExpire_Info;

        private Program_DescriptionsDataTable tableProgram_Descriptions;

        private EnglishDataTable tableEnglish;

        private SpanishDataTable tableSpanish;

        private FrenchDataTable tableFrench;

        private GermanDataTable tableGerman;

        private ItalianDataTable tableItalian;

        private JapaneseDataTable tableJapanese;

        private ChineseSimplifiedDataTable tableChineseSimplified;

        private ChineseTraditionalDataTable tableChineseTraditional;

        private RussianDataTable tableRussian;

        private Web_InfoDataTable tableWeb_Info;

        private Application_URLsDataTable tableApplication_URLs;

        private Download_URLsDataTable tableDownload_URLs;

        private PermissionsDataTable tablePermissions;

        private ASPDataTable tableASP;

        private ESCDataTable tableESC;

        private TPADataTable tableTPA;

        private MSNDataTable tableMSN;

        private PADRINGDataTable tablePADRING;

        private global::System.Data.DataRelation relationCompany_Info_Contact_Info;

        private global::System.Data.DataRelation relationCompany_Info_Support_Info;

        private global::System.Data.DataRelation relationProgram_Info_File_Info;

        private global::System.Data.DataRelation relationProgram_Info_Expire_Info;

        private global::System.Data.DataRelation relationProgram_Descriptions_English;

        private global::System.Data.DataRelation relationProgram_Descriptions_Spanish;

        private global::System.Data.DataRelation relationProgram_Descriptions_French;

        private global::System.Data.DataRelation relationProgram_Descriptions_German;

        private global::System.Data.DataRelation relationProgram_Descriptions_Italian;

        private global::System.Data.DataRelation relationProgram_Descriptions_Japanese;

        private global::System.Data.DataRelation relationProgram_Descriptions_ChineseSimplified;

        private global::System.Data.DataRelation relationProgram_Descriptions_ChineseTraditional;

        private global::System.Data.DataRelation relationProgram_Descriptions_Russian;

        private global::System.Data.DataRelation relationWeb_Info_Application_URLs;

        private global::System.Data.DataRelation relationWeb_Info_Download_URLs;

        public PadData() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }

        protected PadData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["MASTER_PAD_VERSION_INFO"] != null)) {
                    this.Tables.Add(new MASTER_PAD_VERSION_INFODataTable(ds.Tables["MASTER_PAD_VERSION_INFO"]));
                }
                if ((ds.Tables["Company_Info"] != null)) {
                    this.Tables.Add(new Company_InfoDataTable(ds.Tables["Company_Info"]));
                }
                if ((ds.Tables["Contact_Info"] != null)) {
                    this.Tables.Add(new Contact_InfoDataTable(ds.Tables["Contact_Info"]));
                }
                if ((ds.Tables["Support_Info"] != null)) {
                    this.Tables.Add(new Support_InfoDataTable(ds.Tables["Support_Info"]));
                }
                if ((ds.Tables["Program_Info"] != null)) {
                    this.Tables.Add(new Program_InfoDataTable(ds.Tables["Program_Info"]));
                }
                if ((ds.Tables["File_Info"] != null)) {
                    this.Tables.Add(new File_InfoDataTable(ds.Tables["File_Info"]));
                }
                if ((ds.Tables["Expire_Info"] != null)) {
                    this.Tables.Add(new Expire_InfoDataTable(ds.Tables["Expire_Info"]));
                }
                if ((ds.Tables["Program_Descriptions"] != null)) {
                    this.Tables.Add(new Program_DescriptionsDataTable(ds.Tables["Program_Descriptions"]));
                }
                if ((ds.Tables["English"] != null)) {
                    this.Tables.Add(new EnglishDataTable(ds.Tables["English"]));
                }
                if ((ds.Tables["Spanish"] != null)) {
                    this.Tables.Add(new SpanishDataTable(ds.Tables["Spanish"]));
                }
                if ((ds.Tables["French"] != null)) {
                    this.Tables.Add(new FrenchDataTable(ds.Tables["French"]));
                }
                if ((ds.Tables["German"] != null)) {
                    this.Tables.Add(new GermanDataTable(ds.Tables["German"]));
                }
                if ((ds.Tables["Italian"] != null)) {
                    this.Tables.Add(new ItalianDataTable(ds.Tables["Italian"]));
                }
                if ((ds.Tables["Japanese"] != null)) {
                    this.Tables.Add(new JapaneseDataTable(ds.Tables["Japanese"]));
                }
                if ((ds.Tables["ChineseSimplified"] != null)) {
                    this.Tables.Add(new ChineseSimplifiedDataTable(ds.Tables["ChineseSimplified"]));
                }
                if ((ds.Tables["ChineseTraditional"] != null)) {
                    this.Tables.Add(new ChineseTraditionalDataTable(ds.Tables["ChineseTraditional"]));
                }
                if ((ds.Tables["Russian"] != null)) {
                    this.Tables.Add(new RussianDataTable(ds.Tables["Russian"]));
                }
                if ((ds.Tables["Web_Info"] != null)) {
                    this.Tables.Add(new Web_InfoDataTable(ds.Tables["Web_Info"]));
                }
                if ((ds.Tables["Application_URLs"] != null)) {
                    this.Tables.Add(new Application_URLsDataTable(ds.Tables["Application_URLs"]));
                }
                if ((ds.Tables["Download_URLs"] != null)) {
                    this.Tables.Add(new Download_URLsDataTable(ds.Tables["Download_URLs"]));
                }
                if ((ds.Tables["Permissions"] != null)) {
                    this.Tables.Add(new PermissionsDataTable(ds.Tables["Permissions"]));
                }
                if ((ds.Tables["ASP"] != null)) {
                    this.Tables.Add(new ASPDataTable(ds.Tables["ASP"]));
                }
                if ((ds.Tables["ESC"] != null)) {
                    this.Tables.Add(new ESCDataTable(ds.Tables["ESC"]));
                }
                if ((ds.Tables["TPA"] != null)) {
                    this.Tables.Add(new TPADataTable(ds.Tables["TPA"]));
                }
                if ((ds.Tables["MSN"] != null)) {
                    this.Tables.Add(new MSNDataTable(ds.Tables["MSN"]));
                }
                if ((ds.Tables["PADRING"] != null)) {
                    this.Tables.Add(new PADRINGDataTable(ds.Tables["PADRING"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MASTER_PAD_VERSION_INFODataTable MASTER_PAD_VERSION_INFO {
            get {
                return this.tableMASTER_PAD_VERSION_INFO;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Company_InfoDataTable Company_Info {
            get {
                return this.tableCompany_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Contact_InfoDataTable Contact_Info {
            get {
                return this.tableContact_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Support_InfoDataTable Support_Info {
            get {
                return this.tableSupport_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Program_InfoDataTable Program_Info {
            get {
                return this.tableProgram_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public File_InfoDataTable File_Info {
            get {
                return this.tableFile_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Expire_InfoDataTable Expire_Info {
            get {
                return this.tableExpire_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Program_DescriptionsDataTable Program_Descriptions {
            get {
                return this.tableProgram_Descriptions;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EnglishDataTable English {
            get {
                return this.tableEnglish;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SpanishDataTable Spanish {
            get {
                return this.tableSpanish;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FrenchDataTable French {
            get {
                return this.tableFrench;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GermanDataTable German {
            get {
                return this.tableGerman;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ItalianDataTable Italian {
            get {
                return this.tableItalian;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public JapaneseDataTable Japanese {
            get {
                return this.tableJapanese;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ChineseSimplifiedDataTable ChineseSimplified {
            get {
                return this.tableChineseSimplified;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ChineseTraditionalDataTable ChineseTraditional {
            get {
                return this.tableChineseTraditional;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RussianDataTable Russian {
            get {
                return this.tableRussian;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Web_InfoDataTable Web_Info {
            get {
                return this.tableWeb_Info;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Application_URLsDataTable Application_URLs {
            get {
                return this.tableApplication_URLs;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Download_URLsDataTable Download_URLs {
            get {
                return this.tableDownload_URLs;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PermissionsDataTable Permissions {
            get {
                return this.tablePermissions;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ASPDataTable ASP {
            get {
                return this.tableASP;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ESCDataTable ESC {
            get {
                return this.tableESC;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TPADataTable TPA {
            get {
                return this.tableTPA;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MSNDataTable MSN {
            get {
                return this.tableMSN;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PADRINGDataTable PADRING {
            get {
                return this.tablePADRING;
            }
        }

        public override global::System.Data.DataSet Clone() {
            PadData cln = ((PadData)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        protected override bool ShouldSerializeTables() {
            return false;
        }

        protected override bool ShouldSerializeRelations() {
            return false;
        }

        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["MASTER_PAD_VERSION_INFO"] != null)) {
                this.Tables.Add(new MASTER_PAD_VERSION_INFODataTable(ds.Tables["MASTER_PAD_VERSION_INFO"]));
            }
            if ((ds.Tables["Company_Info"] != null)) {
                this.Tables.Add(new Company_InfoDataTable(ds.Tables["Company_Info"]));
            }
            if ((ds.Tables["Contact_Info"] != null)) {
                this.Tables.Add(new Contact_InfoDataTable(ds.Tables["Contact_Info"]));
            }
            if ((ds.Tables["Support_Info"] != null)) {
                this.Tables.Add(new Support_InfoDataTable(ds.Tables["Support_Info"]));
            }
            if ((ds.Tables["Program_Info"] != null)) {
                this.Tables.Add(new Program_InfoDataTable(ds.Tables["Program_Info"]));
            }
            if ((ds.Tables["File_Info"] != null)) {
                this.Tables.Add(new File_InfoDataTable(ds.Tables["File_Info"]));
            }
            if ((ds.Tables["Expire_Info"] != null)) {
                this.Tables.Add(new Expire_InfoDataTable(ds.Tables["Expire_Info"]));
            }
            if ((ds.Tables["Program_Descriptions"] != null)) {
                this.Tables.Add(new Program_DescriptionsDataTable(ds.Tables["Program_Descriptions"]));
            }
            if ((ds.Tables["English"] != null)) {
                this.Tables.Add(new EnglishDataTable(ds.Tables["English"]));
            }
            if ((ds.Tables["Spanish"] != null)) {
                this.Tables.Add(new SpanishDataTable(ds.Tables["Spanish"]));
            }
            if ((ds.Tables["French"] != null)) {
                this.Tables.Add(new FrenchDataTable(ds.Tables["French"]));
            }
            if ((ds.Tables["German"] != null)) {
                this.Tables.Add(new GermanDataTable(ds.Tables["German"]));
            }
            if ((ds.Tables["Italian"] != null)) {
                this.Tables.Add(new ItalianDataTable(ds.Tables["Italian"]));
            }
            if ((ds.Tables["Japanese"] != null)) {
                this.Tables.Add(new JapaneseDataTable(ds.Tables["Japanese"]));
            }
            if ((ds.Tables["ChineseSimplified"] != null)) {
                this.Tables.Add(new ChineseSimplifiedDataTable(ds.Tables["ChineseSimplified"]));
            }
            if ((ds.Tables["ChineseTraditional"] != null)) {
                this.Tables.Add(new ChineseTraditionalDataTable(ds.Tables["ChineseTraditional"]));
            }
            if ((ds.Tables["Russian"] != null)) {
                this.Tables.Add(new RussianDataTable(ds.Tables["Russian"]));
            }
            if ((ds.Tables["Web_Info"] != null)) {
                this.Tables.Add(new Web_InfoDataTable(ds.Tables["Web_Info"]));
            }
            if ((ds.Tables["Application_URLs"] != null)) {
                this.Tables.Add(new Application_URLsDataTable(ds.Tables["Application_URLs"]));
            }
            if ((ds.Tables["Download_URLs"] != null)) {
                this.Tables.Add(new Download_URLsDataTable(ds.Tables["Download_URLs"]));
            }
            if ((ds.Tables["Permissions"] != null)) {
                this.Tables.Add(new PermissionsDataTable(ds.Tables["Permissions"]));
            }
            if ((ds.Tables["ASP"] != null)) {
                this.Tables.Add(new ASPDataTable(ds.Tables["ASP"]));
            }
            if ((ds.Tables["ESC"] != null)) {
                this.Tables.Add(new ESCDataTable(ds.Tables["ESC"]));
            }
            if ((ds.Tables["TPA"] != null)) {
                this.Tables.Add(new TPADataTable(ds.Tables["TPA"]));
            }
            if ((ds.Tables["MSN"] != null)) {
                this.Tables.Add(new MSNDataTable(ds.Tables["MSN"]));
            }
            if ((ds.Tables["PADRING"] != null)) {
                this.Tables.Add(new PADRINGDataTable(ds.Tables["PADRING"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        internal void InitVars() {
            this.tableMASTER_PAD_VERSION_INFO = ((MASTER_PAD_VERSION_INFODataTable)(base.Tables["MASTER_PAD_VERSION_INFO"]));
            if ((this.tableMASTER_PAD_VERSION_INFO != null)) {
                this.tableMASTER_PAD_VERSION_INFO.InitVars();
            }
            this.tableCompany_Info = ((Company_InfoDataTable)(base.Tables["Company_Info"]));
            if ((this.tableCompany_Info != null)) {
                this.tableCompany_Info.InitVars();
            }
            this.tableContact_Info = ((Contact_InfoDataTable)(base.Tables["Contact_Info"]));
            if ((this.tableContact_Info != null)) {
                this.tableContact_Info.InitVars();
            }
            this.tableSupport_Info = ((Support_InfoDataTable)(base.Tables["Support_Info"]));
            if ((this.tableSupport_Info != null)) {
                this.tableSupport_Info.InitVars();
            }
            this.tableProgram_Info = ((Program_InfoDataTable)(base.Tables["Program_Info"]));
            if ((this.tableProgram_Info != null)) {
                this.tableProgram_Info.InitVars();
            }
            this.tableFile_Info = ((File_InfoDataTable)(base.Tables["File_Info"]));
            if ((this.tableFile_Info != null)) {
                this.tableFile_Info.InitVars();
            }
            this.tableExpire_Info = ((Expire_InfoDataTable)(base.Tables["Expire_Info"]));
            if ((this.tableExpire_Info != null)) {
                this.tableExpire_Info.InitVars();
            }
            this.tableProgram_Descriptions = ((Program_DescriptionsDataTable)(base.Tables["Program_Descriptions"]));
            if ((this.tableProgram_Descriptions != null)) {
                this.tableProgram_Descriptions.InitVars();
            }
            this.tableEnglish = ((EnglishDataTable)(base.Tables["English"]));
            if ((this.tableEnglish != null)) {
                this.tableEnglish.InitVars();
            }
            this.tableSpanish = ((SpanishDataTable)(base.Tables["Spanish"]));
            if ((this.tableSpanish != null)) {
                this.tableSpanish.InitVars();
            }
            this.tableFrench = ((FrenchDataTable)(base.Tables["French"]));
            if ((this.tableFrench != null)) {
                this.tableFrench.InitVars();
            }
            this.tableGerman = ((GermanDataTable)(base.Tables["German"]));
            if ((this.tableGerman != null)) {
                this.tableGerman.InitVars();
            }
            this.tableItalian = ((ItalianDataTable)(base.Tables["Italian"]));
            if ((this.tableItalian != null)) {
                this.tableItalian.InitVars();
            }
            this.tableJapanese = ((JapaneseDataTable)(base.Tables["Japanese"]));
            if ((this.tableJapanese != null)) {
                this.tableJapanese.InitVars();
            }
            this.tableChineseSimplified = ((ChineseSimplifiedDataTable)(base.Tables["ChineseSimplified"]));
            if ((this.tableChineseSimplified != null)) {
                this.tableChineseSimplified.InitVars();
            }
            this.tableChineseTraditional = ((ChineseTraditionalDataTable)(base.Tables["ChineseTraditional"]));
            if ((this.tableChineseTraditional != null)) {
                this.tableChineseTraditional.InitVars();
            }
            this.tableRussian = ((RussianDataTable)(base.Tables["Russian"]));
            if ((this.tableRussian != null)) {
                this.tableRussian.InitVars();
            }
            this.tableWeb_Info = ((Web_InfoDataTable)(base.Tables["Web_Info"]));
            if ((this.tableWeb_Info != null)) {
                this.tableWeb_Info.InitVars();
            }
            this.tableApplication_URLs = ((Application_URLsDataTable)(base.Tables["Application_URLs"]));
            if ((this.tableApplication_URLs != null)) {
                this.tableApplication_URLs.InitVars();
            }
            this.tableDownload_URLs = ((Download_URLsDataTable)(base.Tables["Download_URLs"]));
            if ((this.tableDownload_URLs != null)) {
                this.tableDownload_URLs.InitVars();
            }
            this.tablePermissions = ((PermissionsDataTable)(base.Tables["Permissions"]));
            if ((this.tablePermissions != null)) {
                this.tablePermissions.InitVars();
            }
            this.tableASP = ((ASPDataTable)(base.Tables["ASP"]));
            if ((this.tableASP != null)) {
                this.tableASP.InitVars();
            }
            this.tableESC = ((ESCDataTable)(base.Tables["ESC"]));
            if ((this.tableESC != null)) {
                this.tableESC.InitVars();
            }
            this.tableTPA = ((TPADataTable)(base.Tables["TPA"]));
            if ((this.tableTPA != null)) {
                this.tableTPA.InitVars();
            }
            this.tableMSN = ((MSNDataTable)(base.Tables["MSN"]));
            if ((this.tableMSN != null)) {
                this.tableMSN.InitVars();
            }
            this.tablePADRING = ((PADRINGDataTable)(base.Tables["PADRING"]));
            if ((this.tablePADRING != null)) {
                this.tablePADRING.InitVars();
            }
            this.relationCompany_Info_Contact_Info = base.Relations["Company_Info_Contact_Info"];
            this.relationCompany_Info_Support_Info = base.Relations["Company_Info_Support_Info"];
            this.relationProgram_Info_File_Info = base.Relations["Program_Info_File_Info"];
            this.relationProgram_Info_Expire_Info = base.Relations["Program_Info_Expire_Info"];
            this.relationProgram_Descriptions_English = base.Relations["Program_Descriptions_English"];
            this.relationProgram_Descriptions_Spanish = base.Relations["Program_Descriptions_Spanish"];
            this.relationProgram_Descriptions_French = base.Relations["Program_Descriptions_French"];
            this.relationProgram_Descriptions_German = base.Relations["Program_Descriptions_German"];
            this.relationProgram_Descriptions_Italian = base.Relations["Program_Descriptions_Italian"];
            this.relationProgram_Descriptions_Japanese = base.Relations["Program_Descriptions_Japanese"];
            this.relationProgram_Descriptions_ChineseSimplified = base.Relations["Program_Descriptions_ChineseSimplified"];
            this.relationProgram_Descriptions_ChineseTraditional = base.Relations["Program_Descriptions_ChineseTraditional"];
            this.relationProgram_Descriptions_Russian = base.Relations["Program_Descriptions_Russian"];
            this.relationWeb_Info_Application_URLs = base.Relations["Web_Info_Application_URLs"];
            this.relationWeb_Info_Download_URLs = base.Relations["Web_Info_Download_URLs"];
        }
    }
}
