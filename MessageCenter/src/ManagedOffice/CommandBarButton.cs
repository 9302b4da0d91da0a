/*
 * A button control: everything in CommandBarControl plus face, shortcut, state, style, hyperlink
 * and picture/mask members, and Copy and Move overloads that also name a target bar.
 */
using System;

namespace ManagedOffice
{
	public interface CommandBarButton : CommandBarControl, ICommandBarButtonEvents, IDisposable
	{
		CommandBarControl Copy(object Bar, object Before);
		CommandBarControl Move(object Bar, object Before);
		bool BuiltInFace { get; set; }
		void CopyFace();
		int FaceId { get; set; }
		void PasteFace();
		string ShortcutText { get; set; }
		MsoButtonState State { get; set; }
		MsoButtonStyle Style { get; set; }
		MsoCommandBarButtonHyperlinkType HyperlinkType { get; set; }
		stdole.IPictureDisp Picture { get; set; }
		stdole.IPictureDisp Mask { get; set; }
	}
}
