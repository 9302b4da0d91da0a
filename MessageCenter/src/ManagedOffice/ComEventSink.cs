namespace ManagedOffice
{
	using System;
	using System.Collections.Generic;
	/// <summary>Base of the event sinks: keeps the handlers by event key and calls them.</summary>
	public abstract class ComEventSink
	{
		private readonly Dictionary<object, Delegate> m_handlers = new Dictionary<object, Delegate>();

		public void AddHandler(object key, Delegate handler)
		{
			Delegate d;
			m_handlers.TryGetValue(key, out d);
			m_handlers[key] = Delegate.Combine(d, handler);
		}

		public void RemoveHandler(object key, Delegate handler)
		{
			Delegate d;
			if (m_handlers.TryGetValue(key, out d))
			{
				m_handlers[key] = Delegate.Remove(d, handler);
			}
		}

		/// <summary>Calls the handlers registered under the key; returns the args (ref arguments as the handlers left them).</summary>
		protected object[] RaiseEvent(object key, params object[] args)
		{
			Delegate d;
			if (m_handlers.TryGetValue(key, out d) && null != d)
			{
				d.DynamicInvoke(args);
			}
			return args;
		}
	}
}
