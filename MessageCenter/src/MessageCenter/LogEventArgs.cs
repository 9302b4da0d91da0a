using System;

namespace MessageCenter
{
	public class LogEventArgs : EventArgs
	{
		private string m_message;
		private bool m_pass = true;

		public LogEventArgs(string message)
		{
			m_message = message;
		}

		public string Message
		{
			get { return m_message; }
		}

		/// <summary>
		/// True unless a handler clears it (then an error shows no crash dialog).
		/// </summary>
		public bool Pass
		{
			get { return m_pass; }
			set { m_pass = value; }
		}
	}
}
