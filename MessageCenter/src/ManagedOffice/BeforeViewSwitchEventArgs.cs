using System;

namespace ManagedOffice
{
	public class BeforeViewSwitchEventArgs : EventArgs
	{
		private string m_newView;
		private bool m_cancel;

		public BeforeViewSwitchEventArgs(string newView, bool cancel)
		{
			m_newView = newView;
			m_cancel = cancel;
		}

		public string NewView
		{
			get { return m_newView; }
		}

		public bool Cancel
		{
			get { return m_cancel; }
			set { m_cancel = value; }
		}
	}
}
