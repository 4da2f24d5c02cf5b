// The frame the client and the game server exchange. stubs/GameServer builds this same file, so
// both sides share one rule for the ids.
namespace Engine.Framework
{
	using System;
	using System.IO;

	/// <summary>
	/// A frame is the body length, the module id and the message id (little-endian 32-bit each),
	/// then the protobuf body that Client.Unity.Serializer writes. An id is the FNV-1a hash of a
	/// full type name: the message's own, and for the module "Schema.Module." plus the last part
	/// of the message's namespace ("Message.Module.Plunder" belongs to "Schema.Module.Plunder").
	/// </summary>
	internal static class Packet
	{
		public const string MessageSpace = "Message.Module.";
		public const string ModuleSpace = "Schema.Module.";

		public static readonly Client.Unity.Serializer Model = new Client.Unity.Serializer();

		public static uint Hash(string name)
		{
			uint hash = 2166136261;
			foreach (char c in name)
			{
				hash ^= c;
				hash *= 16777619;
			}
			return hash;
		}

		public static uint ModuleId(Type message)
		{
			return Hash(ModuleSpace + message.Namespace.Substring(MessageSpace.Length));
		}

		public static void Write(Stream stream, object message)
		{
			var body = new MemoryStream();
			Model.Serialize(body, message);

			var frame = new MemoryStream();
			var writer = new BinaryWriter(frame);
			writer.Write((int)body.Length);
			writer.Write(ModuleId(message.GetType()));
			writer.Write(Hash(message.GetType().FullName));
			body.WriteTo(frame);
			stream.Write(frame.GetBuffer(), 0, (int)frame.Length);
			stream.Flush();
		}

		/// <summary>
		/// Reads one whole frame; false when the stream ends first.
		/// </summary>
		public static bool Read(Stream stream, out uint mid, out uint pid, out MemoryStream body)
		{
			mid = pid = 0;
			body = null;
			byte[] head = ReadBytes(stream, 12);
			if (head == null)
				return false;
			var reader = new BinaryReader(new MemoryStream(head));
			int length = reader.ReadInt32();
			mid = reader.ReadUInt32();
			pid = reader.ReadUInt32();
			byte[] bytes = ReadBytes(stream, length);
			if (bytes == null)
				return false;
			body = new MemoryStream(bytes);
			return true;
		}

		static byte[] ReadBytes(Stream stream, int count)
		{
			var bytes = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(bytes, read, count - read);
				if (n <= 0)
					return null;
				read += n;
			}
			return bytes;
		}
	}
}
