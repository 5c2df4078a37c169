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
			tableCustomers = new CustomersDataTable();
			Tables.Add(tableCustomers);
		}

		/// <summary>The customers.</summary>
		public CustomersDataTable Customers
		{
			get { return tableCustomers; }
		}

		/// <summary>The Customers table.</summary>
		public class CustomersDataTable : DataTable
		{
			public CustomersDataTable() : base("Customers")
			{
				foreach (string name in new string[] {"Address", "City", "CompanyName", "ContactName", "CustomerID"})
					Columns.Add(name, typeof(string));
			}
		}
	}
}
