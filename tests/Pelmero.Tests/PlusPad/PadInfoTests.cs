/*
 * Tests PadInfo's PAD file handling in a temporary folder. Values set after CreatePadFile survive
 * WritePadFile and ReadFromFile. The written XML has an optional section only when its FORM flag
 * is Y, and has language descriptions only for English and the languages in IncludeLang. A sparse
 * imported file reads with blanks for what it lacks. xUnit builds a new instance for each test, so
 * each test gets its own folder, deleted with its contents in Dispose.
 */
using System;
using System.IO;
using System.Xml;
using Pelmero.PlusPad;
using Xunit;

namespace Pelmero.Tests.PlusPad
{
	public class PadInfoTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives the Guid as bare hex digits, so concurrent runs never share a
		/// folder.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "padinfo-" + Guid.NewGuid().ToString("N"));

		public PadInfoTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AWrittenPadFileReadsBackWithItsValues()
		{
			PadInfo pad = new PadInfo();
			pad.CreatePadFile();
			pad.CompanyName = "Acme Tools";
			pad.AuthorEmail = "jane@acme.example";
			pad.ProgramName = "Pad Maker";
			pad.ProgramType = "Shareware";
			pad.FileSizeBytes = "12345";
			pad.EnglishDescription80 = "Makes PAD files.";
			pad.PrimaryDownloadURL = "http://acme.example/pad.zip";
			// The Descriptions panel reaches the other languages through PadD, as here.
			pad.PadD.German[0].Char_Desc_80 = "Erstellt PAD-Dateien für Sie.";
			pad.IncludeLang = "German";

			// The name has no extension, and the read below opens file + ".xml", so WritePadFile
			// adds the extension to a bare name.
			string file = Path.Combine(dir, "pad");
			Assert.True(pad.WritePadFile(file));

			PadInfo read = new PadInfo();
			Assert.True(read.ReadFromFile(file + ".xml"));
			Assert.Equal("Acme Tools", read.CompanyName);
			Assert.Equal("jane@acme.example", read.AuthorEmail);
			Assert.Equal("Pad Maker", read.ProgramName);
			Assert.Equal("Shareware", read.ProgramType);
			Assert.Equal("12345", read.FileSizeBytes);
			Assert.Equal("Makes PAD files.", read.EnglishDescription80);
			Assert.Equal("http://acme.example/pad.zip", read.PrimaryDownloadURL);
			// PadFileVersion is never set here; the 1.15 is filled in by PadInfo itself.
			Assert.Equal("1.15", read.PadFileVersion);
			Assert.Equal("Erstellt PAD-Dateien für Sie.", read.PadD.German[0].Char_Desc_80);
			// Only German got a description and was listed in IncludeLang, so French still reads
			// as empty.
			Assert.False(read.IsLanguageEmpty(PadInfo.PadLanguages.German));
			Assert.True(read.IsLanguageEmpty(PadInfo.PadLanguages.French));
		}

		[Fact]
		public void SectionsAreWrittenByTheirFormFlagsAndLanguagesByTheIncludedList()
		{
			PadInfo pad = new PadInfo();
			pad.CreatePadFile();
			pad.AspFORM = "Y";
			pad.AspMember = "Y";
			pad.AspMemberNumber = "4711";
			pad.MsnFORM = "Y";
			pad.MSNIs32Bit = "Y";
			pad.PadringFORM = "Y";
			pad.Padring = "ring text";
			pad.PadD.Spanish[0].Keywords = "editor";
			pad.PadD.ChineseSimplified[0].Keywords = "bianji";
			// French gets keywords but is left out of IncludeLang, so its section must not be
			// written.
			pad.PadD.French[0].Keywords = "éditeur";
			pad.IncludeLang = "Spanish,ChineseSimplified";

			// This name already ends in .xml, and that same path is loaded back, so the extension
			// is not added twice.
			string file = Path.Combine(dir, "flags.xml");
			Assert.True(pad.WritePadFile(file));
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlElement top = doc["XML_DIZ_INFO"];

			Assert.Equal("4711", top["ASP"]["ASP_Member_Number"].InnerText);
			Assert.NotNull(top["MSN"]);
			// The ESC and TPA FORM flags were never set, so those sections are absent.
			Assert.Null(top["ESC"]);
			Assert.Null(top["TPA"]);
			// PADRING is written as one text element, without its FORM flag.
			Assert.Equal("ring text", top["PADRING"].InnerXml);

			XmlElement descriptions = top["Program_Descriptions"];
			// English is written although IncludeLang does not name it.
			Assert.NotNull(descriptions["English"]);
			Assert.Equal("editor", descriptions["Spanish"]["Keywords"].InnerText);
			Assert.NotNull(descriptions["ChineseSimplified"]);
			Assert.Null(descriptions["French"]);
			Assert.Null(descriptions["German"]);

			// Clearing the flags and writing the same path again removes those sections, so the
			// rewrite replaces the file's content.
			pad.PadringFORM = "";
			pad.AspFORM = "";
			Assert.True(pad.WritePadFile(file));
			doc.Load(file);
			Assert.Null(doc["XML_DIZ_INFO"]["PADRING"]);
			Assert.Null(doc["XML_DIZ_INFO"]["ASP"]);
		}

		[Fact]
		public void AnImportedFileWithOnlySomeSectionsGetsTheRestBlank()
		{
			string file = Path.Combine(dir, "sparse.xml");
			// The file holds only a company name, an author email and a program name.
			File.WriteAllText(file, "<?xml version=\"1.0\"?><XML_DIZ_INFO><Company_Info><Company_Name>Solo</Company_Name>"
				+ "<Contact_Info><Author_Email>a@solo.example</Author_Email></Contact_Info></Company_Info>"
				+ "<Program_Info><Program_Name>Tiny</Program_Name></Program_Info></XML_DIZ_INFO>");

			PadInfo pad = new PadInfo();
			Assert.True(pad.ReadFromFile(file));
			Assert.Equal("Solo", pad.CompanyName);
			Assert.Equal("a@solo.example", pad.AuthorEmail);
			Assert.Equal("Tiny", pad.ProgramName);
			// Fields the file lacks read as empty strings, not null.
			Assert.Equal("", pad.SupportEmail);
			Assert.Equal("", pad.EnglishKeywords);

			// Fields that were absent from the imported file still accept and return new values.
			pad.EnglishKeywords = "small";
			pad.FileSizeK = "3";
			Assert.Equal("small", pad.EnglishKeywords);
			Assert.Equal("3", pad.FileSizeK);
		}
	}
}
