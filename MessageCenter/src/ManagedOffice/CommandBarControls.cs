/*
 * A bar's controls: Count, an object-keyed indexer and Add, both typed to return CommandBarButton,
 * and the owning CommandBar as Parent.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ManagedOffice
{
	public interface CommandBarControls : IEnumerable, IDisposable
	{
		object Application { get; }
		int Creator { get; }
		CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary);
		int Count { get; }
		CommandBarButton this[object Index] { get; }
		CommandBar Parent { get; }
	}
}
