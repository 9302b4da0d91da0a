namespace ManagedOffice
{
	using System;
	public interface UserProperty : Common, IDisposable
	{
		string Name { get; }

		OlUserPropertyType Type { get; }

		object Value { get; set; }

		void Delete();
	}
}
