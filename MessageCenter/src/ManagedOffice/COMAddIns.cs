/*
 * Add-in collection: Item takes its index by reference; Update has no arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ManagedOffice
{
	public interface COMAddIns : Collection, Common, IEnumerable, IDisposable
	{
		COMAddIn Item(ref object Index);

		void Update();
	}
}
