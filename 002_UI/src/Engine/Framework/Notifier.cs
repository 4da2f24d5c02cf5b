namespace Engine.Framework
{
	/// <summary>
	/// One message on its way to a module: MID names the module, PID the message, Stream holds the
	/// body.
	/// </summary>
	public class Notifier
	{
		public enum Type
		{
			CONSIGN,
		}

		/// <summary>
		/// Whatever a message came from, e.g. the connection that read it.
		/// </summary>
		public interface Interactable
		{
		}

		public Type Handle;
		public uint MID;
		public uint PID;
		public System.IO.MemoryStream Stream;
		public Interactable Sender;
	}
}
