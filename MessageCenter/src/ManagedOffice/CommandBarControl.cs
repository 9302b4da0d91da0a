/*
 * Declares the members shared by bar controls: caption, tooltip, tag, action and help settings,
 * enable and visibility flags, Execute, SetFocus, Reset, Delete, and Copy and Move taking only a
 * Before position.
 */
using System;

namespace ManagedOffice
{
	public interface CommandBarControl : ICommandBarButtonEvents, IDisposable
	{
		object Application { get; }
		int Creator { get; }
		bool BeginGroup { get; set; }
		bool BuiltIn { get; }
		string Caption { get; set; }
		object Control { get; }
		CommandBarControl Copy(object Before);
		void Delete(object Temporary);
		string DescriptionText { get; set; }
		bool Enabled { get; set; }
		void Execute();
		int Height { get; set; }
		int HelpContextId { get; set; }
		string HelpFile { get; set; }
		int Id { get; }
		int Index { get; }
		int InstanceId { get; }
		CommandBarControl Move(object Before);
		/// <summary>
		/// Left and Top are read-only here, while Width and Height can also be set.
		/// </summary>
		int Left { get; }
		string OnAction { get; set; }
		CommandBar Parent { get; }
		string Parameter { get; set; }
		int Priority { get; set; }
		void Reset();
		void SetFocus();
		string Tag { get; set; }
		string TooltipText { get; set; }
		int Top { get; }
		MsoControlType Type { get; }
		bool Visible { get; set; }
		int Width { get; set; }
		bool IsPriorityDropped { get; }
	}
}
