extern alias PlusDock;

using System.Text;
using PlusDock::Pelmero.PlusDock;
using Xunit;

namespace Pelmero.Tests.Docking
{
	/// <summary>The licence check of the docking library: no key exists, so every check refuses.</summary>
	public class LicenceTests
	{
		/// <summary>
		/// A serial of the right length: the stamp, then the given bits set. It serves only to
		/// reach each refusal of the manager in turn.
		/// </summary>
		private static string Serial(string stamp, params int[] bits)
		{
			int[] values = new int[20];
			foreach (int bit in bits)
				values[bit / 5] |= 1 << (4 - bit % 5);
			StringBuilder serial = new StringBuilder(stamp);
			foreach (int value in values)
				serial.Append(PelmeroLicenseManager.charRepresentation[value]);
			return serial.Append('0').ToString();
		}

		private static string Refusal(string serial)
		{
			return Assert.Throws<PelmeroLicenseException>(delegate { new PelmeroLicenseManager().ValidateSerialNumber(serial); }).Message;
		}

		private static string Reason(PelmeroLicenseErrorCode code)
		{
			return new PelmeroLicenseException(code).Message;
		}

		[Fact]
		public void SerialNumbersAreRefusedForLengthProductVersionAndChecksum()
		{
			// Each set of bits gets one check further than the set before it. The last one gives
			// a checksum wider than the byte the manager computes, so no serial here can pass.
			int[] pdk = new int[] {10, 21, 46};
			int[] badChecksum = new int[] {10, 21, 46, 2, 13, 15, 24, 65, 89, 82};

			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidKeyLength), Refusal("PDK40-ABCDE-FGH"));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidKeyLength), Refusal(Serial("PDK00", pdk).Substring(0, 25) + "J"));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidProduct), Refusal(Serial("XYZ00", pdk)));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidProduct), Refusal(Serial("PDK00")));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidProductCode), Refusal(Serial("PSU00", pdk)));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidVersion), Refusal(Serial("PDK40", pdk)));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.InvalidOrigin), Refusal(Serial("PDK00", pdk)));
			Assert.Equal(Reason(PelmeroLicenseErrorCode.CheckSumFailed), Refusal(Serial("PDK00", badChecksum)));
		}
	}
}
