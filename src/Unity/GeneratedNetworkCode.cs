/*
 * Serializes NetworkData.cardList, a record of ten int fields c0 to c9, for UNet messages. The
 * writer packs the fields in order as variable-length unsigned integers, and the reader reads them
 * back in the same order. The write order and read order must stay matched field for field.
 */
using UnityEngine.Networking;
using UnityEngine;

namespace Unity {
	public class GeneratedNetworkCode {


		public static void _WritecardList_NetworkData (NetworkWriter writer, NetworkData.cardList value)
		{
			// Negative ints become large unsigned values, so -1 becomes 4294967295 and packs into
			// five bytes. The int cast on read turns it back into -1.
			writer.WritePackedUInt32((uint) value.c0);
			writer.WritePackedUInt32((uint) value.c1);
			writer.WritePackedUInt32((uint) value.c2);
			writer.WritePackedUInt32((uint) value.c3);
			writer.WritePackedUInt32((uint) value.c4);
			writer.WritePackedUInt32((uint) value.c5);
			writer.WritePackedUInt32((uint) value.c6);
			writer.WritePackedUInt32((uint) value.c7);
			writer.WritePackedUInt32((uint) value.c8);
			writer.WritePackedUInt32((uint) value.c9);

		}
		
		public static NetworkData.cardList _ReadcardList_NetworkData (NetworkReader reader)
		{
			NetworkData.cardList value = new NetworkData.cardList();
			// Must read fields in exactly the order the writer wrote them.
			value.c0 = (int)reader.ReadPackedUInt32();
			value.c1 = (int)reader.ReadPackedUInt32();
			value.c2 = (int)reader.ReadPackedUInt32();
			value.c3 = (int)reader.ReadPackedUInt32();
			value.c4 = (int)reader.ReadPackedUInt32();
			value.c5 = (int)reader.ReadPackedUInt32();
			value.c6 = (int)reader.ReadPackedUInt32();
			value.c7 = (int)reader.ReadPackedUInt32();
			value.c8 = (int)reader.ReadPackedUInt32();
			value.c9 = (int)reader.ReadPackedUInt32();
			return value;
		}


	}
}
