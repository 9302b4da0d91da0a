/*
 * Declares the address-entry contract: read/write Address, Name and Type, a MAPIOBJECT handle, a
 * Manager that is itself an AddressEntry, and free/busy, delete, details and update calls.
 */
using System;

namespace ManagedOffice
{
	public interface AddressEntry : Common, IDisposable
	{
		string Address { get; set; }

		OlDisplayType DisplayType { get; }

		string ID { get; }

		AddressEntry Manager { get; }

		object MAPIOBJECT { get; set; }

		string Name { get; set; }

		string Type { get; set; }

		string GetFreeBusy(DateTime Start, int MinPerChar, object CompleteFormat);

		void Delete();

		void Details(object HWnd);

		void Update(object MakePermanent, object Refresh);

		void UpdateFreeBusy();
	}
}
