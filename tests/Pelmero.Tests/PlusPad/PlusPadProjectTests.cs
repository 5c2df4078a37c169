/*
 * Saves a PlusPadProject with two PadInfo records to a .ppp file named after the project in its
 * Path folder, then restores it with RestoreProject. The test checks that the records come back in
 * order with their fields, included language and Spanish description, and that a missing file
 * restores as null.
 */
using System;
using System.IO;
using Pelmero.PlusPad;
using Xunit;

namespace Pelmero.Tests.PlusPad
{
	public class PlusPadProjectTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ppp-" + Guid.NewGuid().ToString("N"));

		public PlusPadProjectTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AProjectWithTwoProductsIsSavedAndRestored()
		{
			PlusPadProject project = new PlusPadProject();
			project.Name = "suite";
			project.Path = dir;
			project.AddPadInfo(Product("Alpha", "Spanish"));
			project.AddPadInfo(Product("Beta", ""));

			Assert.True(project.SaveProject());
			// A successful save clears Changed, and a restored project also starts unchanged.
			Assert.False(project.Changed);
			Assert.True(File.Exists(Path.Combine(dir, "suite.ppp")));

			PlusPadProject restored = PlusPadProject.RestoreProject(Path.Combine(dir, "suite.ppp"));
			Assert.NotNull(restored);
			Assert.False(restored.Changed);
			Assert.Equal(2, restored.PadInfoCount);
			Assert.Equal("Alpha", restored[0].ProgramName);
			Assert.Equal("Alpha Ltd", restored[0].CompanyName);
			Assert.Equal("Spanish", restored[0].IncludeLang);
			Assert.Equal("Herramienta", restored[0].PadD.Spanish[0].Char_Desc_45);
			Assert.Equal("Beta", restored[1].ProgramName);

			// The restored data is still a live PAD record.
			Assert.True(restored[1].WritePadFile(Path.Combine(dir, "beta.xml")));
		}

		[Fact]
		public void RestoringAMissingFileGivesNoProject()
		{
			Assert.Null(PlusPadProject.RestoreProject(Path.Combine(dir, "none.ppp")));
		}

		/// <summary>
		/// Builds a PadInfo with a program name and "name Ltd" as the company. Any non-empty
		/// language list also gets a Spanish short description, whatever languages the list names.
		/// </summary>
		private static PadInfo Product(string name, string languages)
		{
			PadInfo pad = new PadInfo();
			pad.CreatePadFile();
			pad.ProgramName = name;
			pad.CompanyName = name + " Ltd";
			pad.IncludeLang = languages;
			if (languages != "")
				pad.PadD.Spanish[0].Char_Desc_45 = "Herramienta";
			return pad;
		}
	}
}
