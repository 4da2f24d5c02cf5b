namespace Engine.Framework
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Receives the messages of one module. A subclass binds each message type it reads to its
	/// handler; OnMessage reads the body as that type and calls it.
	/// </summary>
	public abstract class Module
	{
		Dictionary<uint, Action<Notifier>> handlers = new Dictionary<uint, Action<Notifier>>();

		protected void Bind<T>(Action<Notifier, T> handler)
		{
			handlers[Id<T>.Value] = notifier => handler(notifier, (T)Packet.Model.Deserialize(notifier.Stream, null, typeof(T)));
		}

		public virtual void OnMessage(Notifier notifier)
		{
			Action<Notifier> handler;
			if (handlers.TryGetValue(notifier.PID, out handler))
			{
				handler(notifier);
			}
			else
			{
				Galrolio.Network.Log(string.Format("{0} has no handler for message : {1:X}", GetType().Name, notifier.PID));
			}
		}
	}
}
