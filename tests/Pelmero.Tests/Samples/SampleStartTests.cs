using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Samples
{
	public class SampleStartTests
	{
		private string dialogShown;

		[Fact]
		public void ASampleStartShowsTheLicenceErrorAndIsRefused()
		{
			// The check shows its dialog modally inside the form's constructor; the timer ticks in
			// that dialog's message loop and closes it.
			Timer closer = new Timer();
			closer.Interval = 100;
			closer.Tick += new EventHandler(CloseLicenseError);
			closer.Start();
			try
			{
				Assert.Throws<LicenseException>(new Action(StartSample));
			}
			finally
			{
				closer.Dispose();
			}
			Assert.Equal("LicenseError", dialogShown);
		}

		private static void StartSample()
		{
			new global::DockingRestrictions.Form1();
		}

		private void CloseLicenseError(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType().Name == "LicenseError")
				{
					dialogShown = form.GetType().Name;
					form.DialogResult = DialogResult.OK;
					return;
				}
			}
		}
	}
}
