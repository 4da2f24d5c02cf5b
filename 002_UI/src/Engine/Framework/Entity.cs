/*
 * Sends messages to modules that are stored by a per-type id. AddModule files each module under
 * Id<T>.Value. Both PostMessage overloads look up the module by the message's MID, pass it the
 * Notifier through OnMessage, and log when no module matches.
 */
namespace Engine.Framework
{
	using System.Collections.Generic;
	public class Entity
	{
		Dictionary<uint, Module> modules = new Dictionary<uint, Module>();

		public Entity()
		{
		}
		public void AddModule<T>(T module) where T : Module
		{
			// The key comes from the compile-time type argument T. Removing first means a later
			// module of the same T replaces the earlier one, where Add alone would throw on the
			// duplicate key.
			modules.Remove(Id<T>.Value);
			modules.Add(Id<T>.Value, module);
		}
		public void PostMessage(uint mid, uint pid, System.IO.MemoryStream stream, Notifier.Interactable sender)
		{
			// Wraps the raw arguments in a CONSIGN notifier so that both overloads deliver the
			// same shape of message.
			var notify = new Notifier();
			notify.Handle = Notifier.Type.CONSIGN;
			notify.MID = mid;
			notify.PID = pid;
			notify.Stream = stream;
			notify.Sender = sender;

			Module module;
			if (modules.TryGetValue(mid, out module)){

				Galrolio.Network.Log("FindModule OnMessage");
				Galrolio.Network.Log(string.Format("PostMessage {0} : {1}", module.GetType().Name, notify.PID));
				
				module.OnMessage(notify);
			}else{
				Galrolio.Network.Log(string.Format("Can't find Module : {0:X}", mid));
			}
		}
		public void PostMessage(Notifier notify)
		{
			Module module;
			if (modules.TryGetValue(notify.MID, out module)){
				Galrolio.Network.Log(string.Format("PostMessage {0} : {1}", module.GetType().Name, notify.PID));
				
				module.OnMessage(notify);
			}else{
				Galrolio.Network.Log(string.Format("Can't find Module : {0:X}", notify.MID));
			}
		}

	}
}
