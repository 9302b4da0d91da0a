namespace ManagedOffice
{
	using System;
	/// <summary>The sink that receives an events interface's COM events, and the source interface's GUID.</summary>
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class ComEventsAttribute : Attribute
	{
		private readonly Type m_sinkType;
		private readonly string m_eventsGuid;

		public ComEventsAttribute(Type sinkType, string eventsGuid)
		{
			m_sinkType = sinkType;
			m_eventsGuid = eventsGuid;
		}

		public Type SinkType
		{
			get { return m_sinkType; }
		}

		public string EventsGuid
		{
			get { return m_eventsGuid; }
		}
	}
}
