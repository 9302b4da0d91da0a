namespace ManagedOffice
{
	using System;
	public interface Item : Common, IDisposable
	{
		string EntryID { get; }

		void SaveAs(string Path, OlSaveAsType Type);
	}
}
