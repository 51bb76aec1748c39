/*
 * Loads a manifest resource once, lets ResourceBody.Read strip its header, and keeps the
 * bytes in a shared array. Get(int) then reads one length-prefixed UTF-16 string at a byte
 * offset.
 */
using System.Text;
using System.IO;
using System.Reflection;

namespace j
{
	internal sealed class StringTable
	{
		internal static byte[] bytes;

		// The armory sheet ArmoryMgr loads; the code names it nowhere else, so it is the constant's own name.
		internal const string ArmoryList = "ArmoryList";

		static StringTable()
		{
			if (bytes == null)
			{
				// The resource name is stored in base64 and decoded to UTF-8 text before the
				// lookup.
				string encoded = "QXNzZW1ibHktQ1NoYXJwJA==";
				byte[] base64 = System.Convert.FromBase64String(encoded);
				encoded = System.Text.Encoding.UTF8.GetString(base64, 0, base64.Length);

				using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(encoded))
					bytes = ResourceBody.Read(97, stream);
			}
		}

		internal static string Get(int offset)
		{
			int length = 0;

			// A top bit of 0 means a one-byte length (0–127). A 10 prefix gives 14 bits over two
			// bytes, so 0x81 0x02 gives 258. An 11 prefix gives 30 bits over four bytes.
			if ((bytes[offset] & 0x80) == 0x00)
			{
				length = bytes[offset];
				offset += 1;
			}
			else if ((bytes[offset] & 0x40) == 0x00)
			{
				length = (bytes[offset] & ~0x80) << 8;
				length |= bytes[offset + 1];
				offset += 2;
			}
			else
			{
				length = (bytes[offset] & ~0xC0) << 24;
				length |= bytes[offset + 1] << 16;
				length |= bytes[offset + 2] << 8;
				length |= bytes[offset + 3];
				offset += 4;
			}
			
			if (length < 1)
				return string.Empty;
			else
			{
				// The length counts bytes, so 258 bytes decode to 129 characters.
				return Encoding.Unicode.GetString(bytes, offset, length);
			}
		}
	}
}
