using System.Text;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// The CRC-32 checksum (IEEE 802.3, reflected polynomial 0xEDB88320) of the UTF-8 bytes of a
	/// text, as used by zip and PNG: "123456789" gives 0xCBF43926.
	/// </summary>
	internal class CRC32
	{
		private static uint[] table;

		public CRC32()
		{
			if (table == null)
			{
				uint[] t = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					t[n] = c;
				}
				table = t;
			}
		}

		/// <summary>The checksum of the text.</summary>
		public uint ComputeHash(string s)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(s))
				crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}
	}
}
