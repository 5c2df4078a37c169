/*
 * Runs a Windows Forms demo window for the PlusListBox control. On load it fills a typed dataset
 * from a Jet database, then shows one of fourteen demos at a time inside panel1. Picking a demo in
 * comboBox1, directly or through the Next and Previous buttons, does three things: it clears the
 * panel, the text boxes and the property grid; it builds a fresh list with CreateList or
 * CreateDerivedList; and a Do...Demo method configures that list and adds it to the panel. Every
 * list instance is wired to the same event handlers, which append lines to tbEvents when the
 * matching filter checkbox is ticked. Sorting, the property grid toggle and the search button then
 * act on the current list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// Demonstration form for the PlusListBox control.
	/// </summary>
	public class PlusListBoxSample : System.Windows.Forms.Form
	{
		#region Data Members

		#region Designer Declared Components

        /// <summary>
        /// Loaded from embedded resources in InitializeDemo and shared by several demos as default,
        /// selected or swapped item images.
        /// </summary>
        private System.Drawing.Bitmap openFolder;
        private System.Drawing.Bitmap closedFolder;
        /// <summary>
        /// Used only as the background image of the BackgroundAndTransparency demo.
        /// </summary>
        private System.Drawing.Bitmap backImage;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Replaced by a new instance on each CreateList call, so it refers to the list of the most
        /// recent non-ownerdrawn demo. The first demo creates it during Load, so it is set before
        /// any user action.
        /// </summary>
        private Pelmero.Windows.Forms.PlusListBox plusListBox1;
        /// <summary>
        /// Created only by CreateDerivedList for the Ownerdrawn demo; stays null until that demo is
        /// first shown.
        /// </summary>
        private DerivedPlusListBox derivedPlusList1;
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox cbMove;
        private System.Windows.Forms.CheckBox cbClick;
        private System.Windows.Forms.CheckBox cbSelection;
        private System.Windows.Forms.CheckBox cbOther;
        private System.Windows.Forms.TextBox tbEvents;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        /// <summary>
        /// Filled once in the Load handler; its Customers table is the DataSource of both databound
        /// demos.
        /// </summary>
        private dataSet12 dataSet121;
		
		private System.ComponentModel.Container components = null;
		
		#endregion
		
		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Builds the controls only; data loading and the first demo wait for the Load event, where
		/// the window handle and data adapter can be used.
		/// </summary>
		public PlusListBoxSample()
		{
			// Creates all child controls and the OleDb commands and connection, and hooks up the
			// designer-wired handlers (the buttons, checkBox1 and Load).
			InitializeComponent();
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called explicitly and false when running from a
			// finalizer, where managed components must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposes its child controls, including whatever list is currently in
			// panel1.
			base.Dispose( disposing );
		}
		
		#endregion

		#endregion

		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlusListBoxSample));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tbEvents = new System.Windows.Forms.TextBox();
            this.cbMove = new System.Windows.Forms.CheckBox();
            this.cbClick = new System.Windows.Forms.CheckBox();
            this.cbSelection = new System.Windows.Forms.CheckBox();
            this.cbOther = new System.Windows.Forms.CheckBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.dataSet121 = new dataSet12();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet121)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(128, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(248, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Choose Demo:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(384, 8);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(360, 64);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = "";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsVisibleIfAvailable = true;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.LargeButtons = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Location = new System.Drawing.Point(384, 80);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(360, 304);
            this.propertyGrid1.TabIndex = 3;
            this.propertyGrid1.Text = "propertyGrid1";
            this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(8, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 344);
            this.panel1.TabIndex = 4;
            // 
            // oleDbDataAdapter1
            // 
            this.oleDbDataAdapter1.DeleteCommand = this.oleDbDeleteCommand1;
            this.oleDbDataAdapter1.InsertCommand = this.oleDbInsertCommand1;
            this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
            this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "Customers", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("Address", "Address"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("City", "City"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("CompanyName", "CompanyName"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("ContactName", "ContactName"),
                                                                                                                                                                                                      new System.Data.Common.DataColumnMapping("CustomerID", "CustomerID")})});
            this.oleDbDataAdapter1.UpdateCommand = this.oleDbUpdateCommand1;
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(56, 392);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 21);
            this.comboBox2.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 392);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Sort";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(624, 400);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Next Demo >>";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(488, 400);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "<< Previous Demo";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(192, 392);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(128, 24);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "Enable PropertyGrid";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tbEvents
            // 
            this.tbEvents.Location = new System.Drawing.Point(8, 424);
            this.tbEvents.MaxLength = 4000000;
            this.tbEvents.Multiline = true;
            this.tbEvents.Name = "tbEvents";
            this.tbEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbEvents.Size = new System.Drawing.Size(368, 88);
            this.tbEvents.TabIndex = 10;
            this.tbEvents.Text = "";
            // 
            // cbMove
            // 
            this.cbMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMove.Location = new System.Drawing.Point(616, 432);
            this.cbMove.Name = "cbMove";
            this.cbMove.Size = new System.Drawing.Size(128, 24);
            this.cbMove.TabIndex = 11;
            this.cbMove.Text = "Mouse Move Events";
            // 
            // cbClick
            // 
            this.cbClick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClick.Location = new System.Drawing.Point(616, 464);
            this.cbClick.Name = "cbClick";
            this.cbClick.Size = new System.Drawing.Size(128, 24);
            this.cbClick.TabIndex = 12;
            this.cbClick.Text = "Mouse Click Events";
            // 
            // cbSelection
            // 
            this.cbSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSelection.Location = new System.Drawing.Point(488, 432);
            this.cbSelection.Name = "cbSelection";
            this.cbSelection.Size = new System.Drawing.Size(120, 24);
            this.cbSelection.TabIndex = 13;
            this.cbSelection.Text = "Selection Events";
            // 
            // cbOther
            // 
            this.cbOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOther.Location = new System.Drawing.Point(488, 464);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(120, 24);
            this.cbOther.TabIndex = 14;
            this.cbOther.Text = "Other Events";
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(384, 488);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(232, 20);
            this.tbSearch.TabIndex = 15;
            this.tbSearch.Text = "";
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(632, 488);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 24);
            this.button3.TabIndex = 16;
            this.button3.Text = "Search";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT Address, City, CompanyName, ContactName, CustomerID FROM Customers";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            this.oleDbInsertCommand1.CommandText = @"INSERT INTO Customers(Address, City, CompanyName, ContactName, CustomerID) VALUES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                                                                                                    new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarChar, 60, "Address"),
                                                                                                    new System.Data.OleDb.OleDbParameter("City", System.Data.OleDb.OleDbType.VarChar, 15, "City"),
                                                                                                    new System.Data.OleDb.OleDbParameter("CompanyName", System.Data.OleDb.OleDbType.VarChar, 40, "CompanyName"),
                                                                                                    new System.Data.OleDb.OleDbParameter("ContactName", System.Data.OleDb.OleDbType.VarChar, 30, "ContactName"),
                                                                                                    new System.Data.OleDb.OleDbParameter("CustomerID", System.Data.OleDb.OleDbType.VarChar, 5, "CustomerID")});
            // 
            // oleDbUpdateCommand1
            // 
            this.oleDbUpdateCommand1.CommandText = @"UPDATE Customers SET Address = ?, City = ?, CompanyName = ?, ContactName = ?, CustomerID = ? WHERE (CustomerID = ?) AND (Address = ? OR ? IS NULL AND Address IS NULL) AND (City = ? OR ? IS NULL AND City IS NULL) AND (CompanyName = ?) AND (ContactName = ? OR ? IS NULL AND ContactName IS NULL)";
            this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                                                                                                    new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarChar, 60, "Address"),
                                                                                                    new System.Data.OleDb.OleDbParameter("City", System.Data.OleDb.OleDbType.VarChar, 15, "City"),
                                                                                                    new System.Data.OleDb.OleDbParameter("CompanyName", System.Data.OleDb.OleDbType.VarChar, 40, "CompanyName"),
                                                                                                    new System.Data.OleDb.OleDbParameter("ContactName", System.Data.OleDb.OleDbType.VarChar, 30, "ContactName"),
                                                                                                    new System.Data.OleDb.OleDbParameter("CustomerID", System.Data.OleDb.OleDbType.VarChar, 5, "CustomerID"),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_CustomerID", System.Data.OleDb.OleDbType.VarChar, 5, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_Address", System.Data.OleDb.OleDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Address", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_Address1", System.Data.OleDb.OleDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Address", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_City", System.Data.OleDb.OleDbType.VarChar, 15, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "City", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_City1", System.Data.OleDb.OleDbType.VarChar, 15, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "City", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_CompanyName", System.Data.OleDb.OleDbType.VarChar, 40, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CompanyName", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_ContactName", System.Data.OleDb.OleDbType.VarChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ContactName", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_ContactName1", System.Data.OleDb.OleDbType.VarChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ContactName", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbDeleteCommand1
            // 
            this.oleDbDeleteCommand1.CommandText = "DELETE FROM Customers WHERE (CustomerID = ?) AND (Address = ? OR ? IS NULL AND Ad" +
                "dress IS NULL) AND (City = ? OR ? IS NULL AND City IS NULL) AND (CompanyName = ?" +
                ") AND (ContactName = ? OR ? IS NULL AND ContactName IS NULL)";
            this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_CustomerID", System.Data.OleDb.OleDbType.VarChar, 5, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomerID", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_Address", System.Data.OleDb.OleDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Address", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_Address1", System.Data.OleDb.OleDbType.VarChar, 60, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Address", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_City", System.Data.OleDb.OleDbType.VarChar, 15, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "City", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_City1", System.Data.OleDb.OleDbType.VarChar, 15, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "City", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_CompanyName", System.Data.OleDb.OleDbType.VarChar, 40, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CompanyName", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_ContactName", System.Data.OleDb.OleDbType.VarChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ContactName", System.Data.DataRowVersion.Original, null),
                                                                                                    new System.Data.OleDb.OleDbParameter("Original_ContactName1", System.Data.OleDb.OleDbType.VarChar, 30, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ContactName", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database L" +
                "ocking Mode=1;Data Source=\"Database\\Northwind.mdb\";Jet OLEDB:Engine Type=5;Provider=" +
                "\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persis" +
                "t security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encryp" +
                "t Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don\'t Copy Local" +
                "e on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;J" +
                "et OLEDB:Global Bulk Transactions=1";
            // 
            // dataSet121
            // 
            this.dataSet121.DataSetName = "dataSet12";
            this.dataSet121.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // PlusListBoxSample
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.tbEvents);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.cbOther);
            this.Controls.Add(this.cbSelection);
            this.Controls.Add(this.cbClick);
            this.Controls.Add(this.cbMove);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PlusListBoxSample";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlusListBox Sample";
            this.Load += new System.EventHandler(this.PlusListBoxSample_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet121)).EndInit();
            this.ResumeLayout(false);

        }
		
		#endregion
		
		#region Entry Point

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
            // Any exception that escapes the message loop is shown in a message box with its stack
            // trace. Main then returns and the process exits.
            try
            {
                // Runs the message loop until the form closes; construction, Load and every demo
                // switch happen inside this call.
                Application.Run(new PlusListBoxSample());
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
		}
		
		#endregion

        #region SDKForm Event Handlers

        /// <summary>
        /// Handles Load. The data must be in place before InitializeDemo, because selecting the
        /// first demo there already builds a list.
        /// </summary>
        private void PlusListBoxSample_Load(object sender, System.EventArgs e)
        {
            // Runs the SELECT on the Northwind.mdb Jet connection; the TableMappings entry maps
            // the default "Table" result to the Customers table. The data source path is relative,
            // so it resolves against the working directory.
            oleDbDataAdapter1.Fill(dataSet121);
            // Must follow the Fill: selecting index 0 inside InitializeDemo immediately runs the
            // first demo.
            InitializeDemo();
        }
        #endregion

		/// <summary>
		/// The member names are both the text of comboBox1's items and the strings parsed back in
		/// its handler, so declaration order is the combo order and the Next/Previous order. A new
		/// member needs a matching case in the switch, or selecting it leaves the panel empty.
		/// </summary>
		public enum Demo
		{
			SimpleUnbound,
			DataboundSingleColumn,
			DataboundMultipleColumns,
			Style,
			ItemImage,
			CheckBox,
			CheckBoxAndImage,
			RadioButton,
			Options,
			TreeClone,
			BackgroundAndTransparency,
            Ownerdrawn,
			FontList,
			ColorList
		}
		
		#region Initialization

		/// <summary>
		/// One-time setup run from Load: loads the shared bitmaps, fills both combos and wires
		/// their handlers, then selects the first demo to show it.
		/// </summary>
		private void InitializeDemo()
		{
			// Load bitmaps
			closedFolder	= new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( typeof(PlusListBoxSample), "102_69.ico"));
			// GetManifestResourceStream resolves the name relative to the namespace of
			// PlusListBoxSample; if no such resource is embedded it returns null and the Bitmap
			// constructor fails.
			openFolder		= new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( typeof(PlusListBoxSample), "ofold16.ico"));
			// JPEG background used only by the BackgroundAndTransparency demo.
			backImage		= new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( typeof(PlusListBoxSample), "binary.jpg"));
			// Fill the demo selection combo with the demo names
			comboBox1.Items.Clear();
			// Enum.GetNames returns the names in declaration order, so item index n is the nth
			// Demo member (0 = SimpleUnbound, 13 = ColorList).
			comboBox1.Items.AddRange( Enum.GetNames( typeof(Demo)));
			// The handler is attached after the items are added, so the Clear and AddRange above
			// run without it.
			comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
			// Fill the sort selection combo with all the sort options
			comboBox2.Items.Clear();
            // Sort choices come from the library's SortDirection enum; their text is parsed back
            // in comboBox2_SelectedIndexChanged.
            comboBox2.Items.AddRange(Enum.GetNames(typeof(SortDirection)));
			// No sort item is selected initially, so this handler first runs when the user picks a
			// sort option.
			comboBox2.SelectedIndexChanged += new EventHandler (comboBox2_SelectedIndexChanged);
		
			// Make sure that first time around the demo the back buttons are disabled
			button2.Enabled = false;
			// Select the first demo
            comboBox1.SelectedIndex = 0;
		}

		#endregion

		#region Demo event handlers

		/// <summary>
		/// Runs on every demo change, whether from the combo itself or from button1 and button2
		/// setting SelectedIndex. It clears the shared UI, builds the chosen demo, then enables
		/// Previous unless at index 0 and Next unless at the last index (13).
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clear the listbox
			propertyGrid1.SelectedObject	= null;
			// textBox1 holds the demo description and is refilled by the Do...Demo method.
			textBox1.Clear();
			// Starts the event log fresh so entries from the previous list don't mix with the new
			// one.
			tbEvents.Clear();
			// Removes the previous list from the panel; the object itself stays referenced by its
			// field until the next Create call replaces it.
			panel1.Controls.Clear();
			
			// The combo text matches a Demo name because every item came from Enum.GetNames;
			// ignoreCase is true, so casing differences would still parse.
			Demo enumDemo = (Demo) Enum.Parse( typeof(Demo), comboBox1.Text, true);
            // Each branch builds a new list, adds it as panel1's only control and sets textBox1;
            // search relies on that single-control layout.
            switch (enumDemo)
            {
                case Demo.SimpleUnbound:
                    DoSimpleUnboundDemo();
                    break;
                case Demo.DataboundSingleColumn:
                    DoDataboundSingleColumnDemo();
                    break;
                case Demo.DataboundMultipleColumns:
                    DoDataboundMultipleColumnsDemo();
                    break;
                case Demo.Style:
                    DoStyleDemo();
                    break;
                case Demo.ItemImage:
                    DoItemImageDemo();
                    break;
                case Demo.CheckBox:
                    DoCheckBoxDemo();
                    break;
                case Demo.CheckBoxAndImage:
                    DoCheckBoxAndImageDemo();
                    break;
                case Demo.RadioButton:
                    DoRadioButtonDemo();
                    break;
                case Demo.Options:
                    DoOptionsDemo();
                    break;
                case Demo.TreeClone:
                    DoTreeCloneDemo();
                    break;
                case Demo.BackgroundAndTransparency:
                    DoBackgroundAndTransparencyDemo();
                    break;
                case Demo.Ownerdrawn:
                    DoOwnerdrawDemo();
                    break;
                case Demo.FontList:
                    DoFontListDemo();
                    break;
                case Demo.ColorList:
                    DoColorListDemo();
                    break;
            }
			// Enable or disable the previous button
			if( comboBox1.SelectedIndex == 0)
				button2.Enabled	= false;
			else
				button2.Enabled	= true;
			// Enable or disable the next button
			if( comboBox1.SelectedIndex == comboBox1.Items.Count-1)
				button1.Enabled	= false;
			else
				button1.Enabled	= true;
		}

		/// <summary>
		/// Creates a new plus list for usage
		/// </summary>
		private void CreateList()
		{
			// Detach event handlers from the old list
			if( plusListBox1 != null)
			{
				// A delegate built from the same method on the same target compares equal, so each
				// -= removes the earlier subscription. The old list then no longer writes to
				// tbEvents.
				plusListBox1.SelectedIndexChanged	-= new EventHandler(plusListBox1_SelectedIndexChanged);
				plusListBox1.ItemClick				-= new PlusListBoxEventHandler(plusListBox1_ItemClick);
				plusListBox1.ItemDoubleClick		-= new PlusListBoxEventHandler(plusListBox1_ItemDoubleClick);
				plusListBox1.ItemMouseDown			-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseDown);
				plusListBox1.ItemMouseEnter			-= new PlusListBoxEventHandler( plusListBox1_ItemMouseEnter);
				plusListBox1.ItemMouseLeave			-= new PlusListBoxEventHandler( plusListBox1_ItemMouseLeave);
				plusListBox1.ItemMouseMove			-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseMove);
				plusListBox1.ItemMouseUp			-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseUp);
				plusListBox1.ItemSelect				-= new PlusListBoxEventHandler( plusListBox1_ItemSelect);
				plusListBox1.ItemUnselect			-= new PlusListBoxEventHandler( plusListBox1_ItemUnselect);
				plusListBox1.ItemCheckedChanged		-= new EventHandler( plusListBox1_ItemCheckedChanged);
			}
			// Create new list
			plusListBox1								= new PlusListBox();
			// Fill docking makes the list take the whole 368x344 panel once it is added.
			plusListBox1.Dock							= DockStyle.Fill;
			// Attach event handlers to the new list
			plusListBox1.SelectedIndexChanged			+= new EventHandler(plusListBox1_SelectedIndexChanged);
			// All eleven subscriptions mirror the detach block above; a handler added here without
			// a matching -= would stay attached to the discarded list.
			plusListBox1.ItemClick						+= new PlusListBoxEventHandler(plusListBox1_ItemClick);
			plusListBox1.ItemDoubleClick				+= new PlusListBoxEventHandler(plusListBox1_ItemDoubleClick);
			plusListBox1.ItemMouseDown					+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseDown);
			plusListBox1.ItemMouseEnter					+= new PlusListBoxEventHandler( plusListBox1_ItemMouseEnter);
			plusListBox1.ItemMouseLeave					+= new PlusListBoxEventHandler( plusListBox1_ItemMouseLeave);
			plusListBox1.ItemMouseMove					+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseMove);
			plusListBox1.ItemMouseUp					+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseUp);
			plusListBox1.ItemSelect						+= new PlusListBoxEventHandler( plusListBox1_ItemSelect);
			plusListBox1.ItemUnselect					+= new PlusListBoxEventHandler( plusListBox1_ItemUnselect);
			plusListBox1.ItemCheckedChanged				+= new EventHandler( plusListBox1_ItemCheckedChanged);
		}	

		/// <summary>
		/// Creates a new plus list for usage
		/// </summary>
		private void CreateDerivedList()
		{
			// Detach event handlers from the old list
			if( derivedPlusList1 != null)
			{
				// Same detach-then-recreate pattern as CreateList, applied to the derived list
				// field used by the Ownerdrawn demo.
				derivedPlusList1.SelectedIndexChanged		-= new EventHandler(plusListBox1_SelectedIndexChanged);
				derivedPlusList1.ItemClick					-= new PlusListBoxEventHandler(plusListBox1_ItemClick);
				derivedPlusList1.ItemDoubleClick			-= new PlusListBoxEventHandler(plusListBox1_ItemDoubleClick);
				derivedPlusList1.ItemMouseDown				-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseDown);
				derivedPlusList1.ItemMouseEnter				-= new PlusListBoxEventHandler( plusListBox1_ItemMouseEnter);
				derivedPlusList1.ItemMouseLeave				-= new PlusListBoxEventHandler( plusListBox1_ItemMouseLeave);
				derivedPlusList1.ItemMouseMove				-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseMove);
				derivedPlusList1.ItemMouseUp				-= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseUp);
				derivedPlusList1.ItemSelect					-= new PlusListBoxEventHandler( plusListBox1_ItemSelect);
				derivedPlusList1.ItemUnselect				-= new PlusListBoxEventHandler( plusListBox1_ItemUnselect);
				derivedPlusList1.ItemCheckedChanged			-= new EventHandler( plusListBox1_ItemCheckedChanged);
			}
			// Create new list
			derivedPlusList1							= new DerivedPlusListBox();
			// Same as CreateList: the derived list fills panel1 when added.
			derivedPlusList1.Dock						= DockStyle.Fill;
			// Attach event handlers to the new list
			derivedPlusList1.SelectedIndexChanged		+= new EventHandler(plusListBox1_SelectedIndexChanged);
			// The derived list reuses the plusListBox1_* handlers. The item handlers find indexes
			// by searching plusListBox1 first, then derivedPlusList1.
			derivedPlusList1.ItemClick					+= new PlusListBoxEventHandler(plusListBox1_ItemClick);
			derivedPlusList1.ItemDoubleClick			+= new PlusListBoxEventHandler(plusListBox1_ItemDoubleClick);
			derivedPlusList1.ItemMouseDown				+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseDown);
			derivedPlusList1.ItemMouseEnter				+= new PlusListBoxEventHandler( plusListBox1_ItemMouseEnter);
			derivedPlusList1.ItemMouseLeave				+= new PlusListBoxEventHandler( plusListBox1_ItemMouseLeave);
			derivedPlusList1.ItemMouseMove				+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseMove);
			derivedPlusList1.ItemMouseUp				+= new PlusListBoxMouseEventHandler( plusListBox1_ItemMouseUp);
			derivedPlusList1.ItemSelect					+= new PlusListBoxEventHandler( plusListBox1_ItemSelect);
			derivedPlusList1.ItemUnselect				+= new PlusListBoxEventHandler( plusListBox1_ItemUnselect);
			derivedPlusList1.ItemCheckedChanged			+= new EventHandler( plusListBox1_ItemCheckedChanged);
		}	

		/// <summary>
		/// Smallest demo: 30 text items numbered 0 to 29, no extra styling.
		/// </summary>
		private void DoSimpleUnboundDemo()
		{
			// Every demo starts from a fresh list, so no settings carry over from the previous
			// demo.
			CreateList();
			// Add 30 simple items
			for( int i=0; i<30; i++)
				plusListBox1.AddItem("Simple List Item " + i);
			// Display the list box
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Simple list box. Use the property grid to alter its properties or look at the exposed events.";
			// The combo handler already set the grid to null, so the grid is filled only when
			// "Enable PropertyGrid" is ticked.
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Binds the list to the Customers table: each row shows its ContactName and carries
		/// CompanyName as its value.
		/// </summary>
		private void DoDataboundSingleColumnDemo()
		{	
			CreateList();
			// To issue a databound list we should first specify what column in our datasource should be shown and which should be stored by the item
			plusListBox1.DisplayMember	= "ContactName";
			// The members are set before DataSource, so they are already known when binding runs.
			plusListBox1.ValueMember	= "CompanyName";
			// Then we bound the result list to our data source
			plusListBox1.DataSource		= dataSet121.Customers;
			// Add the list to the display
			panel1.Controls.Add( plusListBox1);
			// Show a description of the demo
			textBox1.Text				="Databound list box. This shows how easy you can bound data to the PlusListBox to present a single column list. ";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Binds to Customers again but shows three named columns instead of one display member.
		/// </summary>
		private void DoDataboundMultipleColumnsDemo()
		{	
			CreateList();
			// To display multiple columns we specify which column from our data source will be displays as the first column
			plusListBox1.DisplayMember			= "ContactName";
			// Then we clear the columns in the list that are show to the standard 1 column
			plusListBox1.Columns.Clear();
			// and add the columns we want to display
			plusListBox1.Columns.Add( new PlusListBoxColumn( "ContactName", "Contact Name"));
			// Each column pairs a source field name with a header text; the order of Add calls is
			// the column order.
			plusListBox1.Columns.Add( new PlusListBoxColumn( "CompanyName", "Company Name"));
			// Three columns may not fit the panel width, so horizontal scrolling is switched on
			// below.
			plusListBox1.Columns.Add( new PlusListBoxColumn( "City", "City"));
			// To enable horizontal scrolling
			plusListBox1.AllowHorizontalScroll	= true;
			// Bind to the datasource as usual
			plusListBox1.DataSource				= dataSet121.Customers;
			// Add the list to the display
			panel1.Controls.Add( plusListBox1);
			// Show a description of the demo
			textBox1.Text						="Databound list box. This shows how you can display multi-column lists by bounding to a table and selecting the desired columns.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Builds ten items with per-item fonts, colors and heights to show item-level styling.
		/// Indexes 6 and 7 have no case and keep the list defaults.
		/// </summary>
		private void DoStyleDemo()
		{
			CreateList();
			// Lets turn off xp theme so the backcolor can show
			plusListBox1.UseXPTheme = false;
			// Items are collected in an array and added in one AddRange call, between
			// SuspendLayout and ResumeLayout.
			PlusListBoxItem [] items = new PlusListBoxItem[10];
			// We suspend layout during the creation of all items
			plusListBox1.SuspendLayout();
			// i runs 0 to 9, matching the array length and the switch cases.
			for( int i=0; i<10; i++)
			{
				items[i]	=new PlusListBoxItem( "Styled item " + i);
				// We make every item look separately
				switch (i)
				{
					// The switch picks a style by position. For example, i = 3 gets Courier 10
					// underlined on yellow with a fixed 30-pixel height.
					case 0:
						items[i].Font		= new Font( "Verdana", 12, FontStyle.Italic);
						items[i].BackColor	= Color.Wheat;
						break;
					case 1:
						items[i].Font		= new Font( "Arial", 10, FontStyle.Bold);
						items[i].BackColor	= Color.Red;
						break;
					case 2:
						items[i].Font		= new Font( "Verdana", 10, FontStyle.Regular);
						items[i].BackColor	= Color.Blue;
						break;
					case 3:
						items[i].Font		= new Font( "Courier", 10, FontStyle.Underline);
						items[i].BackColor	= Color.Yellow;
						// AutoHeight is turned off before Height is set, so the explicit 30 is the
						// height used.
						items[i].AutoHeight	= false;
						// 30 pixels, which is taller than a 10-point font line needs; the extra
						// space makes the fixed height visible.
						items[i].Height		= 30;
						break;
					case 4:
						items[i].Font		= new Font( "Tahoma", 10, FontStyle.Strikeout);
						break;
					case 5:
						items[i].Font		= new Font( "MS Sans Serif", 10, FontStyle.Regular);
						break;
					case 8:
						items[i].BackColor	= Color.Purple;
						break;
					case 9:
						items[i].BackColor	= Color.Lime;
						break;
				}
			}
			// Add the item all at once
			plusListBox1.Items.AddRange( items);
			// and resume the layout
			plusListBox1.ResumeLayout();
			// Lets display the list box
			panel1.Controls.Add( plusListBox1);
			// Show a description of the demo
			textBox1.Text	="Styled list box. This demo shows how easy you can alter the visual properties of any item in the list. This demo doesn't show any inherited items but simple properties set on each item. Go ahead and find the item list in the property grid and change the properties of some of the items yourself and see how easy it is.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Sets a default image for unselected items and another for selected items, then clears
		/// item 5's own image.
		/// </summary>
		private void DoItemImageDemo()
		{
			CreateList();
			// Set the default image for unselected items and for selected items
			plusListBox1.ItemImage = closedFolder;
			// Applies to every item added afterwards unless the item sets its own SelectedImage.
			plusListBox1.ItemSelectedImage = openFolder;
			// Add 10 items
			for( int i=0; i<10; i++)
			{
				plusListBox1.AddItem("Item with image " + i);
				// The list is empty after CreateList, so the item just added sits at index i.
				PlusListBoxItem item = plusListBox1.Items[i];
				// Assume that this item shouldn't have any image
				if( i == 5)
					item.Image = null;
			}
			// Add the display
			panel1.Controls.Add( plusListBox1);
			// Show a description of the demo
			textBox1.Text	="Image list box. This demo shows how you can add an image to all items or each item separately. You can display a different image when the item is selected and not selected.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Turns on checkboxes for the whole list, then turns them off for item 5 alone. Item 5
		/// also gets a different label.
		/// </summary>
		private void DoCheckBoxDemo()
		{
			CreateList();
			// Turn on the checkbox for selected lists
			plusListBox1.ShowCheckBox = true;
			// 100 items, enough to need scrolling in the panel.
			for( int i=0; i<100; i++)
			{
				// Only index 5 gets the "without checkbox" label, matching the per-item override
				// below.
				if( i != 5)
					plusListBox1.AddItem( "Item with checkbox " + i);
				else
					plusListBox1.AddItem( "Item without checkbox " + i);
				// Index i equals the position just added because the list started empty.
				PlusListBoxItem item = plusListBox1.Items[i];
				// Turn off checkbox for this item
				if( i == 5)
					item.ShowCheckBox = false;
			}
			// Display the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Check list box. This demo shows how you can add a checkbox to all or each of the items separately. Each item raises a CheckedChanged event when the checkbox changes its state.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}
		
		/// <summary>
		/// Shows radio behavior through a radio group rather than through a per-item setting.
		/// </summary>
		private void DoRadioButtonDemo()
		{
			CreateList();
			plusListBox1.ShowCheckBox = true;
			// Custom highlight mode, an underlined selected font and hot tracking are applied to
			// every item in this demo.
			plusListBox1.PreferredHighlightMode = HighlightMode.CustomThroughTheme;
			plusListBox1.ItemSelectedFont = new Font("MS Sans Serif", 8.25f, FontStyle.Underline);
			// Hot tracking reacts as the mouse moves over items.
			plusListBox1.HotTrackItems = true;
			// Create 102 items
			for( int i=0; i<102; i++)
			{
				// 102 items, numbered 0 through 101.
				plusListBox1.AddItem( "Item with radio button " + i);
			}
			// Create a radio group with all items
			plusListBox1.RadioGroups.Add(new PlusListBoxRadioGroup());
			// All 102 items go into the single group at index 0, after they were added.
			plusListBox1.RadioGroups[0].GroupItems.AddRange( plusListBox1.Items);
			// Display the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Radio button list box. This demo shows how you can add a radiobutton to all or each of the items separately. Each item raises a CheckedChanged event when the radiobutton changes its state.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;
		}
		
		/// <summary>
		/// Simulates expandable option groups: three header items (0, 4, 8) each own three hidden,
		/// indented child items in their own radio group.
		/// </summary>
		private void DoOptionsDemo()
		{
			// Names are from the header's point of view: "hide" (openFolder) is the image shown
			// while the children are visible, "show" (closedFolder) while they are hidden.
			Bitmap hide = openFolder;
			// Headers start collapsed, so they display this image first.
			Bitmap show = closedFolder;

			
			// Checkboxes are on for the whole list; headers switch theirs off below.
			CreateList();
			plusListBox1.ShowCheckBox = true;
			plusListBox1.PreferredHighlightMode = HighlightMode.CustomThroughTheme;
			plusListBox1.ItemSelectedFont = new Font("MS Sans Serif", 8.25f, FontStyle.Underline);
			// The list settings match the RadioButton demo; the differences are in the per-item
			// setup below.
			plusListBox1.HotTrackItems = true;
			// Create 12 items
			for( int i=0; i<12; i++)
			{
				if(i==0 || i==4 || i==8)
				{
					// Indexes 0, 4 and 8 are the headers; each is followed by its three children
					// (1–3, 5–7, 9–11).
					plusListBox1.AddItem( "Main Option Group " + i + " (click to expand)");
                    // Only headers get this per-item Click handler, which toggles the children
                    // that follow them.
                    plusListBox1[i].Click += new PlusListBoxEventHandler(PlusListBoxSample_Click);
					// Headers carry no checkbox and no radio button; only their children do.
					plusListBox1[i].ShowCheckBox = false;
					// Image starts as the collapsed image, and Tag holds the expanded one;
					// PlusListBoxSample_Click swaps the two on each click.
					plusListBox1[i].Image = show;
					// Tag is read back as a Bitmap in the click handler, so it must hold a Bitmap.
					plusListBox1[i].Tag = hide;
					plusListBox1[i].SelectedFont = new Font("MS Sans Serif", 8.25f, FontStyle.Regular);
					// SelectedImage is fixed to the expanded image and is not part of the
					// Image/Tag swap.
					plusListBox1[i].SelectedImage = hide;
					// Headers are set as not selectable.
					plusListBox1[i].CanBeSelected = false;
				}
				else
				{
					plusListBox1.AddItem( "Item with radio button " + i);
					// A 40-pixel indent shows children as belonging to the header above them.
					plusListBox1[i].LeftMargin = 40;
					// Children start hidden; the header click handler makes them visible.
					plusListBox1[i].Visible = false;
				}
			}
			// Create a radio group for each option group
			plusListBox1.RadioGroups.Add(new PlusListBoxRadioGroup());
			// Group index 1 belongs to header 4.
			plusListBox1.RadioGroups.Add(new PlusListBoxRadioGroup());
			// Group index 2 belongs to header 8.
			plusListBox1.RadioGroups.Add(new PlusListBoxRadioGroup());
			// The groups are filled after all 12 items exist, since indexing plusListBox1[i] needs
			// the item to be present.
			plusListBox1.RadioGroups[0].GroupItems.Add(plusListBox1[1]);
			plusListBox1.RadioGroups[0].GroupItems.Add(plusListBox1[2]);
			plusListBox1.RadioGroups[0].GroupItems.Add(plusListBox1[3]);
			// Children of header 4.
			plusListBox1.RadioGroups[1].GroupItems.Add(plusListBox1[5]);
			plusListBox1.RadioGroups[1].GroupItems.Add(plusListBox1[6]);
			plusListBox1.RadioGroups[1].GroupItems.Add(plusListBox1[7]);
			// Children of header 8.
			plusListBox1.RadioGroups[2].GroupItems.Add(plusListBox1[9]);
			plusListBox1.RadioGroups[2].GroupItems.Add(plusListBox1[10]);
			plusListBox1.RadioGroups[2].GroupItems.Add(plusListBox1[11]);
			// Display the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Check list box. This demo shows how you can add a checkbox to all or each of the items separately. Each item raises a CheckedChanged event when the checkbox changes its state.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;
		}

		/// <summary>
		/// Combines list-wide checkboxes and folder images, with item 5 opting out of both.
		/// </summary>
		private void DoCheckBoxAndImageDemo()
		{
			CreateList();
			// Turn the checkboxes on
			plusListBox1.ShowCheckBox = true;
			// Display the folder image
			plusListBox1.ItemImage = closedFolder;
			plusListBox1.ItemSelectedImage = openFolder;
			for( int i=0; i<10; i++)
			{
				// Add checkbox for all items but item 5
				if( i != 5)
					plusListBox1.AddItem( "Item with checkbox and image " + i);
				else
					plusListBox1.AddItem( "Item without checkbox nor image " + i);
				// The index equals i because the list started empty.
				PlusListBoxItem item = plusListBox1.Items[i];
				// Set the checkbox to false and set the image to none
				if( i == 5)
				{
					// Item 5 drops its checkbox.
					item.ShowCheckBox = false;
					// Both the normal and the selected image are cleared, so item 5 shows no image
					// in either state.
					item.Image = null;
					item.SelectedImage = null;
				}
			}
			// Show the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Checkbox and Image list box. This demo shows how you can combine the previous two demos and display a list with an image and a checkbox. All items can act as one or independently.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Fakes a three-level tree with LeftMargin: 0 for roots, 15 for sub items, 30 for the
		/// rest.
		/// </summary>
		private void DoTreeCloneDemo()
		{
			CreateList();
			// Display default images
			plusListBox1.ItemImage = closedFolder;
			plusListBox1.ItemSelectedImage = openFolder;
			for( int i=0; i<20; i++)
			{
				// Roots at 0, 8 and 15. Sub items at 1, 6 and 16. Every other index gets depth 2:
				// for example, item 7 shows under sub item 6.
				if( i == 0 || i == 8 || i == 15)
				{
					plusListBox1.AddItem( "Root Item " + i);
					PlusListBoxItem item = plusListBox1.Items[i];
				}
				else if( i == 1 || i == 6 || i == 16)
				{
					// 15 pixels indents sub items one level.
					plusListBox1.AddItem( "Sub item " + i);
					PlusListBoxItem item = plusListBox1.Items[i];
					item.LeftMargin = 15;
				}
				else
				{
					plusListBox1.AddItem( "Sub Sub item " + i);
					PlusListBoxItem item = plusListBox1.Items[i];
					// 30 pixels gives the second level, twice the sub item indent.
					item.LeftMargin = 30;
				}
			}
			// Show the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Tree clone list box. The PlusListBox doesn't offer a tree like hierarchy, but by using the LeftMargin property you can create the impression of a tree. ";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Combines a background image, semitransparent item colors and LeftMargin values from a
		/// cosine curve.
		/// </summary>
		private void DoBackgroundAndTransparencyDemo()
		{
			CreateList();
			// Turn off xp theme as usual
			plusListBox1.UseXPTheme = false;
			// Set the background image and the default forecolor for all
			plusListBox1.BackgroundImage = backImage;
			plusListBox1.ForeColor = Color.Wheat;
			// Alpha 75 out of 255 lets the background image show through the selection color.
			plusListBox1.ItemSelectedBackColor = Color.FromArgb(75, Color.Red);
			plusListBox1.ItemSelectedForeColor = Color.Wheat;
			plusListBox1.ItemImage = openFolder;
			// The itemwidth depends on the image width, which isn't known in design time, which is why when applying colors we have to 
			// use leftmargin for the positioning after we set autoheight to false
			plusListBox1.AutoHeight = false;
			// A fixed 30-pixel height, which only takes effect with AutoHeight off.
			plusListBox1.PreferredItemHeight = 30;
			// The last assignment wins: closedFolder is the image used by the items.
			plusListBox1.ItemImage = closedFolder;
			
			// Lets add some sample data that just shows the coloring capabilities
			for( int i=0; i<20; i++)
			{
				plusListBox1.AddItem("Semitransparent item " + i);
				PlusListBoxItem item = plusListBox1.Items[i];
				// Give colors that are semitransparent
				item.BackColor = Color.FromArgb( 75, Color.Blue);
				// Calculate the left margin of an item
				double x = (1 + Math.Cos( i)) * 50;
				// The int cast truncates toward zero, so 77.0 becomes 77 and 0.5 becomes 0.
				item.LeftMargin = (int)x;
			}
			// Show the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Background image list box. This demo shows how you can display a background image for the list box and also shows the coloring capabilities. Basically you can have any color displayed by each items with a degree of transparency.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// Uses DerivedPlusListBox instead of PlusListBox. Items 3 and 10 get distinct labels, and
		/// item 10 a translucent blue back color.
		/// </summary>
		private void DoOwnerdrawDemo()
		{
			// Creates or replaces derivedPlusList1; plusListBox1 keeps referring to the previous
			// demo's list.
			CreateDerivedList();

			// Turn off xp theme as usual
			derivedPlusList1.UseXPTheme = false;
			
			// Lets add some sample data that just shows the coloring capabilities
			for( int i=0; i<20; i++)
			{
                if (i == 3)
                    derivedPlusList1.AddItem("Full Ownerdrawn item " + i);
                else if (i == 10)
                {
                    // The list was empty, so the item added at i = 10 is at index 10.
                    derivedPlusList1.AddItem("Ownerdrawn with transparent backcolor");
                    PlusListBoxItem item = derivedPlusList1.Items[i];
                    // Give colors that are semitransparent
                    item.BackColor = Color.FromArgb(75, Color.Blue);

                } else
                    derivedPlusList1.AddItem("Simple item " + i);
			}
			// Show the list
			panel1.Controls.Add( derivedPlusList1);			
			// Show a description of the demo
			textBox1.Text	="Ownerdrawn list box. This demo shows how you can implement ownerdrawing in an inherited PlusListBox. It implements both pre-paint with and without original painting and post-paint events. The post paint event is used to draw the horizontal lines that separate rows.";
			// The grid shows the derived list here; checkBox1_CheckedChanged picks plusListBox1
			// first whenever it is non-null.
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = derivedPlusList1;	
		}

		/// <summary>
		/// Setting SpecialList fills the list with no AddItem calls.
		/// </summary>
		private void DoFontListDemo()
		{
			CreateList();
			// The Fonts option builds the items itself.
			plusListBox1.SpecialList = SpecialListBoxItems.Fonts;
			// Show the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Font list box. This demo shows how with only one line of code your list becomes a full Font list with an abc sample.";
			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		/// <summary>
		/// The Colors counterpart of the font demo.
		/// </summary>
		private void DoColorListDemo()
		{
			CreateList();
			// The Colors option builds the items itself.
			plusListBox1.SpecialList = SpecialListBoxItems.Colors;
			// Show the list
			panel1.Controls.Add( plusListBox1);			
			// Show a description of the demo
			textBox1.Text	="Color list box. This demo shows how with only one line of code your list becomes a full Color list with a small rectangle sample.";

			if(checkBox1.Checked)
				propertyGrid1.SelectedObject = plusListBox1;	
		}

		#endregion

		#region Events

		/// <summary>
		/// Applies the chosen sort to plusListBox1; the derived list is not touched.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{	
			// Change the sorting of the list as soon as the sort option is changed
            SortDirection sort = (SortDirection) Enum.Parse( typeof(SortDirection), comboBox2.Text, true);
			// The enum name comes from comboBox2's text, which Enum.Parse reads back
			// case-insensitively.
			plusListBox1.SortDirection = sort;
		}

		/// <summary>
		/// Navigate to the next demo
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and then jumps to the first demo. Each
			// assignment raises SelectedIndexChanged, which rebuilds the demo.
			if( comboBox1.SelectedIndex == -1)
				comboBox1.SelectedIndex = 0;
			else
			{
				// Stops at the last index (13); the button is also disabled there by the combo
				// handler.
				if( comboBox1.SelectedIndex < comboBox1.Items.Count - 1)
					comboBox1.SelectedIndex++;
			}
		}

		/// <summary>
		/// Navigate to the previous demo
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			// Index 0 has no previous demo, so the click is ignored there.
			if( comboBox1.SelectedIndex > 0)
				comboBox1.SelectedIndex--;
		}

		/// <summary>
		/// Ticking the box shows a list in the grid; unticking clears the grid.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox1.Checked)
			{
				// plusListBox1 takes precedence whenever it is non-null; the derived list is used
				// only when plusListBox1 is null.
				if( plusListBox1 != null)
					propertyGrid1.SelectedObject = plusListBox1;
				else if( derivedPlusList1 != null)
					propertyGrid1.SelectedObject = derivedPlusList1;
			}
			else
				propertyGrid1.SelectedObject = null;	
		}

		/// <summary>
		/// List-level event, logged under the "Other Events" filter.
		/// </summary>
		private void plusListBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( cbOther.Checked)
				tbEvents.AppendText("List Event -> SelectedIndexChanged" + Environment.NewLine);
		}
		
		/// <summary>
		/// Each item handler maps the sender to an index: first in plusListBox1, then in
		/// derivedPlusList1. The index is -1 if the sender is not an item or is in neither list.
		/// </summary>
		private void plusListBox1_ItemClick( object sender, PlusListBoxEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				// The derived list is searched only when the item isn't in plusListBox1 and the
				// derived list exists.
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			// Click, double click, mouse down and mouse up are gated by cbClick.
			if( cbClick.Checked)
				tbEvents.AppendText("Item Event -> ItemClick : " + index +Environment.NewLine);
		}

		/// <summary>
		/// Same lookup as ItemClick, logged as a double click.
		/// </summary>
		private void plusListBox1_ItemDoubleClick( object sender, PlusListBoxEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			// Also gated by cbClick.
			if( cbClick.Checked)
				tbEvents.AppendText("Item Event -> ItemDoubleClick : " + index+Environment.NewLine);
		}

		/// <summary>
		/// Mouse-button press on an item, with the same two-list index lookup.
		/// </summary>
		private void plusListBox1_ItemMouseDown( object sender, PlusListBoxMouseEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			// Mouse-button events share the click filter.
			if( cbClick.Checked)
				tbEvents.AppendText("Item Event -> ItemMouseDown : " + index +Environment.NewLine);
		}
		
		/// <summary>
		/// Enter, leave and move are gated by cbMove; they can fire often while the mouse moves.
		/// </summary>
		private void plusListBox1_ItemMouseEnter( object sender, PlusListBoxEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			// The entry is appended only when "Mouse Move Events" is ticked.
			if( cbMove.Checked)
				tbEvents.AppendText("Item Event -> ItemMouseEnter : " + index +Environment.NewLine);
		}

		/// <summary>
		/// Leaving an item, with the same two-list lookup.
		/// </summary>
		private void plusListBox1_ItemMouseLeave( object sender, PlusListBoxEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			if( cbMove.Checked)
				tbEvents.AppendText("Item Event -> ItemMouseLeave : " + index +Environment.NewLine);
		}
		
		/// <summary>
		/// Fires for movement within an item and can produce many log lines; that is why it sits
		/// behind its own filter.
		/// </summary>
		private void plusListBox1_ItemMouseMove( object sender, PlusListBoxMouseEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			if( cbMove.Checked)
				tbEvents.AppendText("Item Event -> ItemMouseMove : " + index +Environment.NewLine);
		}

		/// <summary>
		/// Mouse-button release, logged under the click filter.
		/// </summary>
		private void plusListBox1_ItemMouseUp( object sender, PlusListBoxMouseEventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			if( cbClick.Checked)
				tbEvents.AppendText("Item Event -> ItemMouseUp : " + index +Environment.NewLine);
		}
		
		/// <summary>
		/// Uses e.Item rather than the sender and looks it up only in plusListBox1.
		/// </summary>
		private void plusListBox1_ItemSelect( object source, PlusListBoxEventArgs e)
		{
			if( cbSelection.Checked)
				tbEvents.AppendText("Item Event -> ItemSelect : " + plusListBox1.Items.IndexOf( e.Item)+Environment.NewLine);
		}

		/// <summary>
		/// The counterpart of ItemSelect, with the same lookup in plusListBox1 only.
		/// </summary>
		private void plusListBox1_ItemUnselect( object source, PlusListBoxEventArgs e)
		{
			if( cbSelection.Checked)
				tbEvents.AppendText("Item Event -> ItemUnselect : " + plusListBox1.Items.IndexOf( e.Item)+Environment.NewLine);
		}

		/// <summary>
		/// Checkbox and radio state changes, logged under the "Other Events" filter with the
		/// two-list index lookup.
		/// </summary>
		private void plusListBox1_ItemCheckedChanged( object sender, EventArgs e)
		{
			// Look in both lists for index of the item that caused the event
			PlusListBoxItem itm = sender as PlusListBoxItem;
			int index = -1;
			if( itm!=null)
			{
				index = plusListBox1.Items.IndexOf( itm);
				if( index == -1 && derivedPlusList1 != null)
                    index = derivedPlusList1.Items.IndexOf(itm);
			}		
			if( cbOther.Checked)
				tbEvents.AppendText("Item Event -> CheckedChanged : " + index +Environment.NewLine);
		}

		/// <summary>
		/// Searches the list currently in panel1 for tbSearch's text, and scrolls to and solely
		/// selects the first match; an empty search box does nothing.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			PlusListBox list;
			int foundIndex = -1;
			if( tbSearch.Text != "")
			{
				// Each demo adds exactly one control to panel1, so index 0 is the current list.
				list	= panel1.Controls[0] as PlusListBox;	
				// FindString returns the matching item's index, and a value below 0 when nothing
				// matches.
				foundIndex = list.FindString( tbSearch.Text);
				if( foundIndex > -1)
				{
					// Show the found item and make it the only selected one
					list.BringItemIntoView(foundIndex);
					// The selection is cleared before selecting the match, so the found item ends
					// up the only selected one.
					list.UnselectAll();
					list.SelectItem( foundIndex);
				}
			}
		}

        /// <summary>
        /// Header Click handler from the Options demo. It finds which header (0, 4 or 8) was
        /// clicked, flips the visibility of its three children, and swaps its Image with its Tag.
        /// </summary>
        private void PlusListBoxSample_Click(object source, PlusListBoxEventArgs e)
        {
            if (plusListBox1.Items.IndexOf(e.Item) == 0)
            {
                // The children toggle together from the first child's current state. On the first
                // click item 1 is hidden, so items 1–3 all become visible.
                bool oldVis = plusListBox1[1].Visible;
                plusListBox1[1].Visible = !oldVis;
                plusListBox1[2].Visible = !oldVis;
                plusListBox1[3].Visible = !oldVis;
                // Swapping Image and Tag alternates the header icon: from closedFolder with Tag
                // openFolder, one click leaves openFolder shown and closedFolder in Tag.
                object temp = plusListBox1[0].Image;
                plusListBox1[0].Image = (Bitmap)plusListBox1[0].Tag;
                plusListBox1[0].Tag = temp;

            };
            // Second header; its children are items 5–7.
            if (plusListBox1.Items.IndexOf(e.Item) == 4)
            {
                bool oldVis = plusListBox1[5].Visible;
                plusListBox1[5].Visible = !oldVis;
                plusListBox1[6].Visible = !oldVis;
                plusListBox1[7].Visible = !oldVis;
                object temp = plusListBox1[4].Image;
                plusListBox1[4].Image = (Bitmap)plusListBox1[4].Tag;
                plusListBox1[4].Tag = temp;
            };
            // Third header; its children are items 9–11.
            if (plusListBox1.Items.IndexOf(e.Item) == 8)
            {
                bool oldVis = plusListBox1[9].Visible;
                plusListBox1[9].Visible = !oldVis;
                plusListBox1[10].Visible = !oldVis;
                plusListBox1[11].Visible = !oldVis;
                object temp = plusListBox1[8].Image;
                plusListBox1[8].Image = (Bitmap)plusListBox1[8].Tag;
                plusListBox1[8].Tag = temp;
            };

        }
        #endregion
	}
}
