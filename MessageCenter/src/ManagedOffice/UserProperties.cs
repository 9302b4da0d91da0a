/*
 * Typed collection of user properties, indexed by an object key, with Add for creating one.
 */
namespace ManagedOffice
{
	using System;
	using System.Collections;
	public interface UserProperties : Collection, Common, IEnumerable, IDisposable
	{
		UserProperty this[object index] { get; }

		UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat);
	}
}
