/*
 * One attachment: names, path, index, position, type, a MAPIOBJECT handle, Delete and SaveAsFile
 * to a path.
 */
using System;

namespace ManagedOffice
{
	public interface Attachment : Common, IDisposable
	{
		string DisplayName { get; set; }

		string FileName { get; }

		int Index { get; }

		object MAPIOBJECT { get; }

		string PathName { get; }

		int Position { get; set; }

		OlAttachmentType Type { get; }

		void Delete();

		void SaveAsFile(string Path);
	}
}
