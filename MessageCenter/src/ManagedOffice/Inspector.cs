namespace ManagedOffice
{
	using System;
	public interface Inspector : Common, InspectorEvents, IDisposable
	{
		object CurrentItem { get; }

		CommandBars CommandBars { get; }
	}
}
