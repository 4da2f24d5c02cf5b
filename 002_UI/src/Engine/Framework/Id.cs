namespace Engine.Framework
{
	/// <summary>
	/// The wire id of a module or message type (see Packet).
	/// </summary>
	public static class Id<T>
	{
		public static readonly uint Value = Packet.Hash(typeof(T).FullName);
	}
}
