/*
 * Enumerable collection of View objects, read by integer index with a Count.
 */
namespace ManagedOffice
{
	using System;
	using System.Collections;
	public interface Views : Common, IEnumerable, IDisposable
	{
		View this[int Index] { get; }

		int Count { get; }
	}
}
