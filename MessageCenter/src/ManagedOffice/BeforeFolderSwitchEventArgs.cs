using System;

namespace ManagedOffice
{
	public class BeforeFolderSwitchEventArgs : EventArgs
	{
		private object m_newFolder;
		private bool m_cancel;

		public BeforeFolderSwitchEventArgs(object newFolder, bool cancel)
		{
			m_newFolder = newFolder;
			m_cancel = cancel;
		}

		public object NewFolder
		{
			get { return m_newFolder; }
		}

		public bool Cancel
		{
			get { return m_cancel; }
			set { m_cancel = value; }
		}
	}
}
