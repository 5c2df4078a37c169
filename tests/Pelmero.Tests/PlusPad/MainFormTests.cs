/*
 * Runs PlusPad's main window on a project saved to a temporary folder, driving it through its menu
 * items, buttons, panels and side panel. It checks the status text, which commands are enabled,
 * the saved project, and the XML and HTML files the window writes. Start saves the project, points
 * the window's static openfile field at it and shows a new MainForm. Dispose clears that field,
 * disposes the form and deletes the folder. Answer closes the dialogs an action opens, from a
 * timer, by setting their DialogResult.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pelmero.PlusPad;
using Pelmero.PlusPad.Panels;
using Pelmero.Tests.Demos;
using Pelmero.Web;
using Xunit;

namespace Pelmero.Tests.PlusPad
{
	/// <summary>
	/// PlusPad's main window, started on a project file as "PlusPad.exe project.ppp" starts it,
	/// and driven through its menus, buttons and panels.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// Each test instance gets its own folder, named with a GUID in "N" form: 32 hex digits
		/// without hyphens.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "pluspad-" + Guid.NewGuid().ToString("N"));
		private MainForm form;

		public MainFormTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// openfile is static and would otherwise stay set for the next test's window.
			OpenFile = "";
			if (form != null)
				form.Dispose();
			Directory.Delete(dir, true);
		}

		private static string OpenFile
		{
			// The setter writes the private static field openfile through reflection; there is no
			// getter.
			set { typeof(MainForm).GetField("openfile", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value); }
		}

		/// <summary>Saves the project and starts the window on it.</summary>
		private void Start(PlusPadProject project)
		{
			project.Name = "suite";
			project.Path = dir;
			Assert.True(project.SaveProject());
			OpenFile = Path.Combine(dir, "suite.ppp");
			// OpenFile is assigned before the form is created and shown. DoEvents then processes
			// pending messages before the test acts.
			form = new MainForm();
			form.Show();
			Application.DoEvents();
		}

		private T Field<T>(string name)
		{
			return DemoDriver.Field<T>(form, name);
		}

		private MenuItem Menu(string name)
		{
			return Field<MenuItem>(name);
		}

		private string Status
		{
			get { return Field<StatusBarPanel>("sbpStatus").Text; }
		}

		private ListView Products
		{
			get { return Field<ProductView>("productView").listProd; }
		}

		private string Generated(string extension)
		{
			// tempFileName plus an extension such as ".xml" or ".htm" names the file the window
			// has just generated.
			return File.ReadAllText(Field<string>("tempFileName") + extension);
		}

		[Fact]
		public void AddingAProductListsItAndFillsThePanels()
		{
			Start(new PlusPadProject());
			Assert.Equal("Open", Status);
			Field<ProductView>("productView").butAddProd.PerformClick();

			// New products are numbered in order: Product_1, then Product_2.
			Assert.Equal("Product_1", ((ListViewItem)Assert.Single(Products.Items)).Text);
			ProgramInfo program = Field<ProgramInfo>("programInfoPanel");
			Assert.Equal("Product_1", program.tbProgramName.Text);
			Assert.True(program.Enabled);
			Assert.True(Field<CompanyInfo>("companyInfoPanel").cbCopy.Items.Contains("Product_1"));
			Assert.True(Field<ProductView>("productView").butRemoveProd.Enabled);

			Field<ProductView>("productView").butAddProd.PerformClick();
			Assert.Equal("Product_2", Products.Items[1].Text);
		}

		[Fact]
		public void TypingTheProgramNameRenamesTheListItemAndSwitchingProductsKeepsEachOnesData()
		{
			Start(new PlusPadProject());
			ProductView view = Field<ProductView>("productView");
			view.butAddProd.PerformClick();
			Field<ProgramInfo>("programInfoPanel").tbProgramName.Text = "Pad Maker";
			Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text = "Acme Tools";
			// Typing a program name renames the selected list item.
			Assert.Equal("Pad Maker", Products.Items[0].Text);

			view.butAddProd.PerformClick();
			// A new product starts with an empty company name. Selecting the first again, with
			// DoEvents letting the selection through, must bring back its data.
			Assert.Equal("", Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text);
			Products.Items[0].Selected = true;
			Application.DoEvents();
			Assert.Equal("Acme Tools", Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text);
			Assert.Equal("Pad Maker", Field<ProgramInfo>("programInfoPanel").tbProgramName.Text);
		}

		[Fact]
		public void AnEditMarksTheProjectChangedAndSaveWritesIt()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			Menu("mFileSave").PerformClick();
			Assert.Equal("Saved", Status);
			// After a save, both the Save menu item and the third toolbar button are disabled, and
			// an edit enables them again.
			Assert.False(Menu("mFileSave").Enabled);
			Assert.False(Field<ToolBar>("toolBar1").Buttons[2].Enabled);

			Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text = "Acme Tools";
			Assert.Equal("Changed", Status);
			Assert.True(Menu("mFileSave").Enabled);
			Assert.True(Field<ToolBar>("toolBar1").Buttons[2].Enabled);

			Field<Additional>("additionalPanel").chkESC.Checked = true;
			Menu("mFileSave").PerformClick();
			PlusPadProject saved = PlusPadProject.RestoreProject(Path.Combine(dir, "suite.ppp"));
			Assert.Equal("Acme Tools", saved[0].CompanyName);
			// A checked ESC box is saved as "Y" in EscFORM.
			Assert.Equal("Y", saved[0].EscFORM);
		}

		[Fact]
		public void TheRawXmlViewWritesThePadFileAndShowsIt()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text = "Acme Tools";
			Field<Additional>("additionalPanel").chkASP.Checked = true;
			Field<Additional>("additionalPanel").tbASPMember.Text = "4711";
			Field<Options>("optionsPanel").cbEncoding.Text = "UTF-8";

			Menu("mViewXmlMode").PerformClick();
			string xml = Generated(".xml");
			Assert.StartsWith("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", xml);
			Assert.Contains("<Company_Name>Acme Tools</Company_Name>", xml);
			Assert.Contains("<ASP_Member_Number>4711</ASP_Member_Number>", xml);
			// ESC was left unchecked, so no ESC element is written.
			Assert.DoesNotContain("<ESC>", xml);

			BrowserPanel raw = Field<BrowserPanel>("rawModePanel");
			Assert.True(raw.Visible);
			Assert.False(Field<Control>("editModePanel").Visible);
			// Pump must report that the browser's first child control shows the company name.
			Assert.True(DemoDriver.Pump(delegate { return raw.Browser.AxBrowser.Controls[0].Text.Contains("Acme Tools"); }));
		}

		[Fact]
		public void TheFormattedViewFillsTheTemplate()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			ProgramInfo program = Field<ProgramInfo>("programInfoPanel");
			program.tbProgramName.Text = "Pad Maker";
			program.cbReleaseDay.Text = "05";
			program.cbReleaseMonth.Text = "03";
			program.cbReleaseYear.Text = "2004";
			Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text = "Acme Tools & Co";

			Menu("mViewFormatMode").PerformClick();
			string html = Generated(".htm");
			Assert.Contains("<title>Pad Maker</title>", html);
			Assert.Contains("Acme Tools &amp; Co", html);
			// Day "05", month "03" and year "2004" must come out as "05 March 2004", and the
			// ampersand must be escaped. No text of the form X_ followed by a letter may remain.
			Assert.Contains("05 March 2004", html);
			Assert.DoesNotMatch("X_[A-Za-z]", html);
			// The button is on the Views page of the side panel.
			Control side = Field<Control>("leftToolPanel");
			// Reflection looks up ActivateWindow(int) on the side panel's runtime type.
			side.GetType().GetMethod("ActivateWindow", new Type[] {typeof(int)}).Invoke(side, new object[] {1});
			Assert.True(Field<ChangeView>("changeView").butSaveHtml.Visible);
		}

		[Fact]
		public void CutAndPasteKeysStayWithTheFieldBeingTypedIn()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			TextBox name = Field<CompanyInfo>("companyInfoPanel").tbCompanyName;
			name.Focus();
			// ProcessCmdKey is protected, so it is reached by reflection. 0x100 is WM_KEYDOWN.
			MethodInfo processCmdKey = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Keys key in new Keys[] {Keys.X, Keys.V})
			{
				Message message = Message.Create(name.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
				// A false result means the form did not take Ctrl+X or Ctrl+V, so the key is left
				// to the text box.
				Assert.False((bool)processCmdKey.Invoke(form, new object[] {message, Keys.Control | key}), key.ToString());
			}
			Assert.True(Field<Control>("editModePanel").Visible);
		}

		[Fact]
		public void TheValidationViewMarksABadValueFailed()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			ComboBox type = Field<ProgramInfo>("programInfoPanel").cbProgramType;
			type.Text = "Bundle";
			Menu("mViewValidMode").PerformClick();
			// "Bundle" must be marked Failed, and "Freeware" further down must be marked valid.
			Assert.Matches("Program Type:</strong><br>Bundle</td><td [^>]*><font color='#ff0000'><strong>Failed", Generated(".htm"));

			// The window goes back to edit mode before the type is changed, then validates again.
			Menu("mViewEditMode").PerformClick();
			type.SelectedItem = "Freeware";
			Menu("mViewValidMode").PerformClick();
			Assert.Matches("Program Type:</strong><br>Freeware</td><td [^>]*><font color='#116611'><strong>valid", Generated(".htm"));
		}

		[Fact]
		public void ALanguageWithADescriptionGetsItsOwnTabWhoseTextIsSaved()
		{
			// The pad is built before Start, so the window opens on a product that already has
			// Spanish text.
			PadInfo pad = new PadInfo();
			pad.CreatePadFile();
			pad.ProgramName = "Herramienta";
			pad.PadD.Spanish[0].Char_Desc_80 = "Editor de archivos PAD";
			pad.IncludeLang = "Spanish";
			PlusPadProject project = new PlusPadProject();
			project.AddPadInfo(pad);
			Start(project);

			Description description = Field<Description>("descriptionPanel");
			Assert.True(description.TabPageExists("Spanish"));
			Assert.False(description.TabPageExists("German"));
			// Index 1 is the Spanish tab; after mFileClose only one tab remains.
			TabPage spanish = description.tabControl1.TabPages[1];
			Assert.Equal("Editor de archivos PAD", spanish.Controls["Char_Desc_80"].Text);
			Assert.True(Field<Options>("optionsPanel").IsLanguageForced(PadInfo.PadLanguages.Spanish));

			spanish.Controls["Keywords"].Text = "editor, pad";
			Menu("mFileSave").PerformClick();
			PadInfo saved = PlusPadProject.RestoreProject(Path.Combine(dir, "suite.ppp"))[0];
			Assert.Equal("editor, pad", saved.PadD.Spanish[0].Keywords);
			Assert.Equal("Editor de archivos PAD", saved.PadD.Spanish[0].Char_Desc_80);

			// Closing empties the product list, drops the language tab and disables adding
			// products.
			Menu("mFileClose").PerformClick();
			Assert.Single(description.tabControl1.TabPages);
			Assert.Empty(Products.Items);
			Assert.False(Menu("mProductAdd").Enabled);
		}

		/// <summary>
		/// Runs <paramref name="action"/> and gives each dialog that opens over the window the next
		/// of <paramref name="answers"/>.
		/// </summary>
		private void Answer(Action action, params DialogResult[] answers)
		{
			// next is shared by the timer handler and the final count check.
			int next = 0;
			// This is the Windows Forms timer, so it ticks on the UI thread while a modal dialog's
			// loop runs, every 100 ms.
			Timer answerer = new Timer();
			answerer.Interval = 100;
			answerer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					// Each tick answers at most one visible form other than the main window, then
					// returns.
					if (open != form && open.Visible && next < answers.Length)
					{
						// Setting DialogResult on a modal form closes it, and ShowDialog returns
						// that value.
						open.DialogResult = answers[next++];
						return;
					}
				}
			};
			answerer.Start();
			try
			{
				action();
			}
			finally
			{
				// The timer is disposed even when the action throws.
				answerer.Dispose();
			}
			// Every answer must have been used, so the action opened exactly as many dialogs as it
			// was given answers, or more.
			Assert.Equal(answers.Length, next);
		}

		[Fact]
		public void GenerateAllWritesWhatIsTypedIntoTheCurrentProduct()
		{
			Start(new PlusPadProject());
			Field<ProductView>("productView").butAddProd.PerformClick();
			Field<CompanyInfo>("companyInfoPanel").tbCompanyName.Text = "B Soft Inc";
			// The folder dialog's path is preset to the test folder, so the generated file lands
			// there.
			Field<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = dir;

			// The dialogs are answered in order: Yes, then OK twice.
			Answer(Menu("mProductGenAll").PerformClick, DialogResult.Yes, DialogResult.OK, DialogResult.OK);
			Assert.Contains("<Company_Name>B Soft Inc</Company_Name>", File.ReadAllText(Path.Combine(dir, "Product_1.xml")));
		}

		[Fact]
		public void ACancelledNewLeavesTheProjectCommandsDisabled()
		{
			Start(new PlusPadProject());
			Assert.True(Menu("mFileSaveAs").Enabled);

			Answer(Menu("mFileNew").PerformClick, DialogResult.Cancel);
			// After the cancelled New, each of these project commands must be disabled.
			foreach (string command in new string[] {"mFileSaveAs", "mFileClose", "mFileImport", "mFileOpenWeb", "mProductGenAll"})
				Assert.False(Menu(command).Enabled, command);
		}

		[Fact]
		public void TheViewMenuHidesAndShowsAnEditTab()
		{
			Start(new PlusPadProject());
			// Each edit panel sits in the body of its tab.
			Control webInfo = Field<WebInfo>("webInfoPanel").Parent;
			// The first click unchecks the item and hides the tab body, and the second checks it
			// and shows it again.
			Menu("mViewWebInfo").PerformClick();
			Assert.False(Menu("mViewWebInfo").Checked);
			Assert.False(webInfo.Visible);
			Menu("mViewWebInfo").PerformClick();
			Assert.True(Menu("mViewWebInfo").Checked);
			Assert.True(webInfo.Visible);
		}
	}
}
