namespace ManagedOffice
{
	using System;
	using System.Collections;
	public interface CommandBars : IEnumerable, IDisposable
	{
		CommandBar this[object Index] { get; }

		int Count { get; }
	}
}
