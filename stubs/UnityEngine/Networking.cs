// Stand-in for Unity's networking, in-process only: no multiplayer server is rebuilt.
// The writer and reader write and read real bytes; a message sent to all reaches each
// connected client's handler through them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Networking {

	[AttributeUsage(AttributeTargets.Field)]
	public class SyncVarAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Method)]
	public class CommandAttribute : Attribute { }

	/// <summary>isServer and isLocalPlayer are set by whoever spawns the object.</summary>
	public class NetworkBehaviour : MonoBehaviour {
		public bool isServer { get; set; }
		public bool isLocalPlayer { get; set; }
	}

	public class NetworkWriter {
		readonly MemoryStream stream = new MemoryStream();
		readonly BinaryWriter writer;

		public NetworkWriter() { writer = new BinaryWriter(stream); }

		/// <summary>Seven bits a byte, low bits first; the top bit says more follow.</summary>
		public void WritePackedUInt32(uint value) {
			do {
				byte b = (byte)(value & 0x7F);
				value >>= 7;
				writer.Write((byte)(value != 0 ? b | 0x80 : b));
			} while (value != 0);
		}

		public void Write(bool value) { writer.Write(value); }

		public void Write(Vector3 value) {
			writer.Write(value.x);
			writer.Write(value.y);
			writer.Write(value.z);
		}

		public byte[] ToArray() {
			writer.Flush();
			return stream.ToArray();
		}
	}

	public class NetworkReader {
		readonly BinaryReader reader;

		public NetworkReader(byte[] buffer) { reader = new BinaryReader(new MemoryStream(buffer)); }

		public uint ReadPackedUInt32() {
			uint value = 0;
			for (int shift = 0; ; shift += 7) {
				byte b = reader.ReadByte();
				value |= (uint)(b & 0x7F) << shift;
				if ((b & 0x80) == 0) {
					return value;
				}
			}
		}

		public bool ReadBoolean() { return reader.ReadBoolean(); }

		public Vector3 ReadVector3() { return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()); }
	}

	public abstract class MessageBase {
		public virtual void Serialize(NetworkWriter writer) { }

		public virtual void Deserialize(NetworkReader reader) { }
	}

	public class MsgType {
		public const short Connect = 32;
	}

	public class NetworkMessage {
		public short msgType;
		public NetworkReader reader;

		public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new() {
			TMsg msg = new TMsg();
			msg.Deserialize(reader);
			return msg;
		}
	}

	public delegate void NetworkMessageDelegate(NetworkMessage netMsg);

	public static class NetworkServer {
		internal static readonly List<NetworkClient> clients = new List<NetworkClient>();

		/// <summary>Writes the message once and hands each connected client its own reader.</summary>
		public static bool SendToAll(short msgType, MessageBase msg) {
			NetworkWriter writer = new NetworkWriter();
			msg.Serialize(writer);
			byte[] bytes = writer.ToArray();
			foreach (NetworkClient c in clients.ToArray()) {
				c.Receive(msgType, bytes);
			}
			return clients.Count > 0;
		}
	}

	public class NetworkClient {
		readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();

		public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { handlers[msgType] = handler; }

		/// <summary>Joins the in-process server; the Connect handler runs at once.</summary>
		public void Connect(string serverIp, int serverPort) {
			NetworkServer.clients.Add(this);
			Receive(MsgType.Connect, new byte[0]);
		}

		internal void Receive(short msgType, byte[] bytes) {
			if (handlers.TryGetValue(msgType, out NetworkMessageDelegate handler)) {
				handler(new NetworkMessage { msgType = msgType, reader = new NetworkReader(bytes) });
			}
		}
	}
}
