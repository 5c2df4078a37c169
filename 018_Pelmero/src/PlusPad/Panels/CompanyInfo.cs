/*
 * Builds the company panel as two columns of labelled fields. The first column holds the company
 * address and the copy row, and NextColumn then moves on for author, contact and support. Every
 * text box goes through AddTextBox, so its edits raise ChangeOccured and WipeData empties it.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The company, author, contact and support fields of a PAD file, and the choice of a
	/// product to copy them from.
	/// </summary>
	public class CompanyInfo : PadPanel
	{
		public TextBox tbCompanyName;
		public TextBox tbAddress1;
		public TextBox tbAddress2;
		public TextBox tbCityTown;
		public TextBox tbState;
		public TextBox tbZip;
		public TextBox tbCountry;
		public TextBox tbUrl;
		public TextBox tbAuthorFirstName;
		public TextBox tbAuthorLastName;
		public TextBox tbAuthorEmail;
		public TextBox tbContactFirstName;
		public TextBox tbContactLastName;
		public TextBox tbContactEmail;
		public TextBox tbEmailSales;
		public TextBox tbPhoneSales;
		public TextBox tbEmailSupport;
		public TextBox tbPhoneSupport;
		public TextBox tbEmailGeneral;
		public TextBox tbPhoneGeneral;
		public TextBox tbFax;
		/// <summary>
		/// DropDownList lets the user pick only an item already in the list, and this panel adds no
		/// items to it.
		/// </summary>
		public ComboBox cbCopy;
		public Button butCopy;

		public CompanyInfo()
		{
			AddCaption("Company");
			tbCompanyName = AddTextBox("Company name:");
			tbAddress1 = AddTextBox("Address 1:");
			tbAddress2 = AddTextBox("Address 2:");
			tbCityTown = AddTextBox("City/Town:");
			tbState = AddTextBox("State/Province:");
			tbZip = AddTextBox("Zip/Postal code:");
			tbCountry = AddTextBox("Country:");
			tbUrl = AddTextBox("Website:");

			// Copying is a command, not an edit: the fields it fills report the change.
			AddCaption("Copy company data");
			cbCopy = new ComboBox();
			cbCopy.DropDownStyle = ComboBoxStyle.DropDownList;
			butCopy = new Button();
			butCopy.Text = "Copy";
			// Place instead of AddRow leaves both controls unwatched, so picking a product or
			// pressing Copy raises no ChangeOccured. The 180 field width is split as (180 - 4) / 2
			// = 88 per control, with the button 92 to the right of the list.
			Place("From product:", 23, cbCopy, butCopy);

			// The second column starts back at the top, 315 to the right: the label width 115 plus
			// the field width 180 plus a 20 gap.
			NextColumn();
			AddCaption("Author and contact");
			tbAuthorFirstName = AddTextBox("Author first name:");
			tbAuthorLastName = AddTextBox("Author last name:");
			tbAuthorEmail = AddTextBox("Author email:");
			tbContactFirstName = AddTextBox("Contact first name:");
			tbContactLastName = AddTextBox("Contact last name:");
			tbContactEmail = AddTextBox("Contact email:");

			AddCaption("Support");
			tbEmailSales = AddTextBox("Sales email:");
			tbPhoneSales = AddTextBox("Sales phone:");
			tbEmailSupport = AddTextBox("Support email:");
			tbPhoneSupport = AddTextBox("Support phone:");
			tbEmailGeneral = AddTextBox("General email:");
			tbPhoneGeneral = AddTextBox("General phone:");
			tbFax = AddTextBox("Fax:");
		}
	}
}
