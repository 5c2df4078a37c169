using System;

namespace Pelmero.PlusDock
{
	///<summary>
	/// Validates product serial numbers and decodes the licensed product, version,
	/// validity, license count and origin from them.
	///</summary>		
	internal sealed class PelmeroLicenseManager
	{
		#region Constructor

		public PelmeroLicenseManager()
		{}

		#endregion
	
		#region Methods

		public void ValidateSerialNumber( string serial )
		{
			// Dashes and surrounding spaces are dropped, and exactly 26 characters must remain. A
			// null serial throws NullReferenceException here.
			key = serial.Replace( "-", "" ).Trim();

			// make sure key is of corrent length
			if ( key.Length != 26 )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidKeyLength );

			// get the product ID and check it is valid
			code = key.Substring( 0, 3 );
			// The first three characters must be one of the productID prefixes. The next two are
			// the version stamp, which is compared with the decoded major and minor later.
			if ( Array.IndexOf( productID, code ) == -1 )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidProduct );

			// get the version number and check it
			vers = key.Substring( 3, 2 );
			
			//Strip off product code and version stamp
			key = key.Substring( 5 );
			
			// The last character is a digit i from 0 to 9. It rotates the remaining 20 characters:
			// the last i characters move to the front. For example, with i = 2, "ABCDE" becomes
			// "DEABC".
			if ( !Char.IsDigit( key, key.Length - 1 ) )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidKeyLength );
			int		i = int.Parse( key.Substring( key.Length - 1, 1 ) );
			key = key.Substring( 0, key.Length - 1 );
			key = key.Substring( key.Length - i, i ) + key.Substring( 0, key.Length - i );

			// decode the remaining characters from ascii and
			// map the decoded characters to bits
			const uint KEY_NBITS = 13;
			// Thirteen bytes give 104 bits. The 20 characters fill 100 of them at 5 bits each, and
			// all map positions are below 100.
			byte[] bits = new byte[ KEY_NBITS ];
			DecodeAlphaString( bits, KEY_NBITS );

			// first get the product code from the key;
			// it tells us how to process the rest of the
			// key and if there's an error, bail out now
			uint prodCode = MapBitsToNumber( bits, KEY_NBITS, productCodeMap );
			// The decoded product must be a defined enum value, and its abbreviation must equal
			// the three-character prefix.
			if ( !Enum.IsDefined( typeof( ProductLicense ), ( int ) prodCode ) )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidProduct );
			product = ( ProductLicense ) prodCode;
			if ( code != ( ( ProductLicenseAbrev ) product ).ToString() )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidProductCode );

			// now convert the product validity days from bits
			prodCode = MapBitsToNumber( bits, KEY_NBITS, daysMap );
			validity = ( int ) prodCode;

			// now convert the version number from the bits
			uint verMajor = MapBitsToNumber( bits, KEY_NBITS, majorMap );
			uint verMinor = MapBitsToNumber( bits, KEY_NBITS, minorMap );
			uint verBuild = MapBitsToNumber( bits, KEY_NBITS, buildMap );
			uint verRevision = MapBitsToNumber( bits, KEY_NBITS, revisionMap );
			version = new Version( ( int ) verMajor, ( int ) verMinor, ( int ) verBuild, ( int ) verRevision );

			// The stamp is the decimal major followed by the decimal minor. For example, major 3
			// and minor 1 must match "31".
			if( vers != (verMajor.ToString() + verMinor.ToString()) )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidVersion );

			// now convert the license count
			prodCode = MapBitsToNumber( bits, KEY_NBITS, numberMap );
			licenseCount = ( int ) prodCode;

			// is this a demo version?
			prodCode = MapBitsToNumber( bits, KEY_NBITS, evaluationMap );

			// get the origin
			prodCode = MapBitsToNumber( bits, KEY_NBITS, originMap );
			if ( !Enum.IsDefined( typeof( ProductLicenseOrigin ), ( int ) prodCode ) )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.InvalidOrigin );
			origin = ( ProductLicenseOrigin ) prodCode;

			// and now get the checksum
			prodCode = MapBitsToNumber( bits, KEY_NBITS, checksumMap );
			// The checksum bits are read before being cleared, because the checksum is computed
			// over the bits with its own field set to zero.
			MapZeroBits( bits, KEY_NBITS, checksumMap );
			if ( prodCode != CalculateChecksum( bits, KEY_NBITS ) )
				throw new PelmeroLicenseException( PelmeroLicenseErrorCode.CheckSumFailed );
		}


		private void DecodeAlphaString( byte[] bits, uint bitsLen )
		{
			// Each character is a 5-bit value. It is shifted into a 16-bit window spanning bits[i]
			// and bits[i+1], so characters are packed most significant bit first. The first
			// character shifts by 11, which puts it in the top five bits of bits[0].
			ushort	cur_bits = 11;
			uint	i = 0, bits_len = 0, j = 0;
			ushort	val;

			while ( i < bitsLen && j < key.Length )
			{
				val = GetAlphaNumValue( key[ (int) j++ ] );
				val <<= (cur_bits & 0x1F);
				bits[ i ] |= (byte) ((val & 0xFF00) >> 8);
				bits[ i + 1 ] |= (byte) (val & 0xFF);

				// check if cur_bits is less than 8 and if
				// so, reset it and subtract 5
				if ( cur_bits < 8 )
				{
					cur_bits += 3;
					i++;
				}
				else
					cur_bits -= 5;

				bits_len += 5;
			}
		}

		private ushort GetAlphaNumValue( char alphaNum )
		{
			for ( ushort i = 0; i < 32; i++ )
			{
				if ( charRepresentation[ i ] == alphaNum )
					return i;
			}

			// A character not found in charRepresentation returns ushort.MaxValue.
			return ushort.MaxValue;
		}

		private char GetCharRepresentation( int i )
		{
			return charRepresentation[ i ];
		}

		private void MapZeroBits( byte[] bits, uint bitsLen, byte[] bitMapping )
		{
			int k = 0;
			while ( bitMapping[ k ] != 0xFF )
				k++;

			uint j = 0;
			for ( int i = 0; i < k; i++ )
			{
				// Since j is 0, every mapped bit is cleared.
				bool one = ( ( j & ( 1u << ( i & 0x1F ) ) ) != 0 );
				byte cur = bitMapping[ i ];
				byte mask = ( byte ) ( 1 << ( 7 - (cur % (sizeof( byte ) * 8)) & 0x1F ) );

				if ( one )
					bits[ cur / 8 ] |= mask;
				else
					bits[ cur / 8 ] &= (byte) ~mask;
			}
		}

		private uint MapBitsToNumber( byte[] bits, uint bitsLen, byte[] bitMapping )
		{
			if ( bits == null || bitsLen == 0 )
				throw new Exception();

			if ( bitMapping == null )
				throw new Exception();

			uint	num = 0;

			// Entry i of a map supplies bit i of the result, least significant first, and 0xFF
			// ends the map. An 8-entry map therefore yields 0 to 255.
			for ( uint i = 0; bitMapping[ i ] != 0xFF; i++ )
			{
				byte cur = bitMapping[ i ];
				// Position p is bit (7 - p % 8) of byte p / 8, numbered most significant bit
				// first. For example, p = 10 gives byte 1 with mask 0x20.
				byte mask = ( byte ) ( 1 << (7 - (cur % (sizeof( byte ) * 8)) & 0x1F) );

				if ( ( bits[ cur / 8 ] & mask ) != 0 )
					num |= 1u << (byte) (i & 0x1F);
			}
			return num;
		}


		public static string GetProductID( ProductLicense product )
		{
			return ( ( ProductLicenseAbrev ) product ).ToString();
		}

		#region checksum calc

		private byte CalculateChecksum( byte[] bits, uint bitsLen )
		{
			// first calculate Adler-32 on product code and version
			uint	checksum = Adler32( 0, ( code + vers ).ToCharArray(), 5 );
			
			// continue the Adler-32 over the product key bits
			checksum = Adler32( checksum, bits, bitsLen );
			
			// fold the 32-bit checksum into 8 bits
			ushort	cs = ( ushort ) ( ( ( checksum & 0xFFFF0000 ) >> 16 ) ^ ( checksum & 0xFFFF ) );
			// The fold goes from 32 bits to 16 bits to 8 bits. For example, 0x12345678 gives
			// 0x1234 ^ 0x5678 = 0x444C, and then 0x44 ^ 0x4C = 0x08.
			return ( byte ) ( ( ( cs & 0xFF00 ) >> 8 ) ^ ( cs & 0xFF ) );
		}

		private uint Adler32( uint adler, System.Array buffer, uint bufLen )
		{
			// A null buffer returns 1 and ignores the incoming adler value.
			if ( buffer == null )
				return 1;

			uint		sum1 = adler & 0xFFFF;
			uint		sum2 = (adler >> 16) & 0xFFFF;
			int			bufPos = 0;

			while ( bufLen > 0 )
			{
				// Blocks of at most 5552 bytes keep sum2 within 32 bits before each modulo. 65521
				// is the largest prime below 65536.
				uint	len = (uint) (bufLen < 5552 ? bufLen : 5552);
				bufLen -= len;

				while ( len >= 16 )
				{
					for ( int i = 0; i < 16; i++ )
					{
						sum1 += System.Convert.ToUInt32( buffer.GetValue( bufPos ) );
						sum2 += sum1;
						bufPos++;
					}

					len -= 16;
				}
				if ( len != 0 )
				{
					do
					{
						sum1 += System.Convert.ToUInt32( buffer.GetValue( bufPos++ ) );
						sum2 += sum1;
					} while ( --len != 0 );
				}
				sum1 %= 65521;
				sum2 %= 65521;
			}

			return sum1 | (sum2 << 16);
		}

		#endregion
		#endregion
	
		#region variables

		private static string[] productID			= new string[] {"PDK", "PSU", "PBR", "PGR", "PST"};
		private string			key;
		private string			code;
		private string			vers;
		internal ProductLicense product;
		internal Version		version;
		internal ProductLicenseOrigin origin;
		internal int			validity;
		internal int			licenseCount;

		// mapping bits in interpreted 4-bit blocks to their actual position
		private byte[]	productCodeMap = new byte[] 
		{ 
			10, 21, 41, 46, 48, 52, 75, 77, 0xFF
		};
		private byte[]	daysMap = new byte[] 
		{ 
			4, 8, 14, 17, 23, 27, 50, 61, 70, 72, 73, 76, 87, 90, 93, 0xFF
		};
		private byte[] majorMap = new byte[]
		{ 
			25, 28, 31, 40, 45, 66, 71, 86, 0xFF
		};
		private byte[] minorMap = new byte[]
		{ 
			5, 7, 26, 32, 43, 55, 60, 69, 0xFF
		};
		private byte[]	buildMap = new byte[]
		{ 
			11, 22, 29, 44, 54, 57, 67, 91, 0xFF
		};
		private byte[]	revisionMap = new byte[]
		{ 
			1, 19, 37, 53, 56, 58, 59, 96, 0xFF
		};
		private byte[] evaluationMap = new byte[]
		{ 
			36, 0xFF
		};
		private byte[] checksumMap = new byte[]
		{ 
			3, 6, 16, 20, 42, 49, 62, 68, 82, 0xFF
		};
		private byte[] numberMap = new byte[]
		{ 
			9, 38, 39, 51, 64, 79, 88, 94, 0xFF
		};
		private byte[] originMap = new byte[]
		{ 
			2, 13, 15, 24, 35, 65, 89, 92, 0xFF
		};
		private byte[] seedMap = new byte[]
		{ 
			12, 18, 30, 33, 34, 47, 63, 74, 78, 80, 81, 83, 84, 85, 95, 0xFF
		};

		// base date to subtract from days
		// "Definition of date at which products are set to invalid"
		//
		internal static DateTime baseDate = new DateTime( 2005, 1, 1 );


		internal const string charRepresentation = "JWACK9DL4UPMB71FNX520GET8Z63HRSY";
		#endregion

	}
}
