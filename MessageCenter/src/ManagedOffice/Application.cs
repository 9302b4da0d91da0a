/*
 * Declares the root application interface, bound by ComProgId to a COM ProgId; it raises
 * ApplicationEvents and hands out explorers, inspectors, namespaces, add-ins and items created by
 * type or template.
 */
using System;

namespace ManagedOffice
{
	[ComProgId("Outlook.Application")]
	public interface Application : ApplicationEvents, Common, IDisposable
	{
		string Name { get; }

		Explorer ActiveExplorer();

		Explorers Explorers { get; }

		object ActiveWindow();

		string Version { get; }

		Inspector ActiveInspector();

		object CreateItem(OlItemType ItemType);

		object CreateItemFromTemplate(string TemplatePath, object InFolder);

		object CreateObject(string ObjectName);

		NameSpace GetNamespace(string Type);

		Inspectors Inspectors { get; }

		COMAddIns COMAddIns { get; }
	}
}
