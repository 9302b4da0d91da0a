/*
 * Base collection: Count and Remove by int index, enumerable and disposable.
 */
using System;
using System.Collections;

namespace ManagedOffice
{
	public interface Collection : Common, IEnumerable, IDisposable
	{
		int Count { get; }

		void Remove(int index);
	}
}
