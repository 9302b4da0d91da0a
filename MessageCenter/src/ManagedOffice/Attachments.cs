/*
 * Attachment collection: an object-keyed indexer, an Add with four untyped arguments, and a Find
 * returning UserProperty.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ManagedOffice
{
	public interface Attachments : Collection, Common, IEnumerable, IDisposable
	{
		Attachment this[object Index] { get; }

		Attachment Add(object source, object type, object position, object displayName);

		UserProperty Find(string Name, object Custom);
	}
}
