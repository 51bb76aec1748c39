/*
 * Skips a four-byte header and returns the rest of the stream, byte-inverted when the header asks.
 */
using System.IO;

namespace j
{
	internal sealed class ResourceBody
	{
		internal static byte[] Read(long unused, Stream stream)
		{
			for (int i = 1; i < 4; i++)
				stream.ReadByte();

			ushort flags = (ushort)stream.ReadByte();
			// The flag byte is complemented before the test, so the 0x20 test passes when that bit
			// was clear in the stream.
			flags = (ushort)~flags;

			byte[] array = new byte[stream.Length - stream.Position];
			stream.Read(array, 0, array.Length);
			if ((flags & 0x20) != 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = (byte)~array[i];
				}
			}
			return array;
		}
	}
}
