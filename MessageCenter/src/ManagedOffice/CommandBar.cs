/*
 * Declares one command bar: placement, size, visibility, protection and naming properties, its
 * CommandBarControls, plus Delete and Reset. It extends IDisposable only, not Common.
 */
using System;

namespace ManagedOffice
{
	public interface CommandBar : IDisposable
	{
		object Application { get; }
		int Creator { get; }
		bool BuiltIn { get; }
		string Context { get; set; }
		CommandBarControls Controls { get; }
		void Delete();
		bool Enabled { get; set; }
		int Height { get; set; }
		int Index { get; }
		int InstanceId { get; }
		int Left { get; set; }
		string Name { get; set; }
		string NameLocal { get; set; }
		object Parent { get; }
		MsoBarPosition Position { get; set; }
		int RowIndex { get; set; }
		MsoBarProtection Protection { get; set; }
		void Reset();
		int Top { get; set; }
		MsoBarType Type { get; }
		bool Visible { get; set; }
		int Width { get; set; }
		bool AdaptiveMenu { get; set; }
		int Id { get; }
	}
}
