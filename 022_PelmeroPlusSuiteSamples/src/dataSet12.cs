using System;
using System.ComponentModel;
using System.Data;

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// The typed data set of the sample: the Customers table of the Northwind database with the
	/// five columns its adapter selects.
	/// </summary>
	[DesignerCategory("code")]
	public class dataSet12 : DataSet
	{
		private CustomersDataTable tableCustomers;

		public dataSet12()
		{
			DataSetName = "dataSet12";
			tableCustomers = new CustomersDataTable();
			Tables.Add(tableCustomers);
		}

		/// <summary>The customers.</summary>
		public CustomersDataTable Customers
		{
			get { return tableCustomers; }
		}

		/// <summary>The Customers table; the lengths are those of the adapter's parameters.</summary>
		public class CustomersDataTable : DataTable
		{
			public CustomersDataTable() : base("Customers")
			{
				AddColumn("Address", 60);
				AddColumn("City", 15);
				AddColumn("CompanyName", 40).AllowDBNull = false;
				AddColumn("ContactName", 30);
				DataColumn id = AddColumn("CustomerID", 5);
				id.AllowDBNull = false;
				PrimaryKey = new DataColumn[] {id};
			}

			private DataColumn AddColumn(string name, int maxLength)
			{
				DataColumn column = Columns.Add(name, typeof(string));
				column.MaxLength = maxLength;
				return column;
			}
		}
	}
}
