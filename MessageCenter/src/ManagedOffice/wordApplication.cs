/*
 * Disposable handle that exposes only a CommandBars property.
 */
namespace ManagedOffice
{
	using System;
	public interface wordApplication : IDisposable
	{
		CommandBars CommandBars { get; }

	}	
}
