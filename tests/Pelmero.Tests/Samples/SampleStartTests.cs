/*
 * Constructs a sample form whose licence check fails. The test checks that the LicenseException
 * wraps a PelmeroLicenseException and repeats its message, and that the LicenseError dialog showed
 * the invalid-key-length reason.
 */
extern alias PlusDock;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using PlusDock::Pelmero.PlusDock;
using Xunit;

namespace Pelmero.Tests.Samples
{
	public class SampleStartTests
	{
		private string dialogShown;
		private string reasonShown;

		[Fact]
		public void ASampleStartShowsTheLicenceErrorAndIsRefused()
		{
			// The check shows its dialog modally inside the form's constructor; the timer ticks in
			// that dialog's message loop and closes it.
			Timer closer = new Timer();
			// The timer fires every 100 ms, and ticks with no LicenseError form open do nothing,
			// so a slow dialog is caught on a later tick.
			closer.Interval = 100;
			closer.Tick += new EventHandler(CloseLicenseError);
			closer.Start();
			try
			{
				LicenseException refusal = Assert.Throws<LicenseException>(new Action(StartSample));
				Assert.IsType<PelmeroLicenseException>(refusal.InnerException);
				Assert.Contains(refusal.InnerException.Message, refusal.Message);
			}
			finally
			{
				closer.Dispose();
			}
			Assert.Equal("LicenseError", dialogShown);
			Assert.Equal(new PelmeroLicenseException(PelmeroLicenseErrorCode.InvalidKeyLength).Message, reasonShown);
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
					// The reason is read from the dialog's second control, so this depends on
					// LicenseError's control order.
					reasonShown = form.Controls[1].Text;
					// Setting DialogResult ends the modal ShowDialog, which lets the constructor
					// go on to throw.
					form.DialogResult = DialogResult.OK;
					return;
				}
			}
		}
	}
}
