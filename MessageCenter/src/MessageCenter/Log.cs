using System;

namespace MessageCenter
{
	/// <summary>
	/// Hands log lines to the Session; logs entering and leaving a scope (using) unless told not to.
	/// </summary>
	public class Log : IDisposable
	{
		private string m_name;
		private bool m_scope;

		public Log(string name)
			: this(name, true)
		{
		}

		public Log(string name, bool scope)
		{
			m_name = name;
			m_scope = scope;
			if (m_scope)
			{
				Session.Instance.LogInfoString("Enter: " + m_name);
			}
		}

		public void Info(string message)
		{
			Session.Instance.LogInfoString(m_name + ": " + message);
		}

		public void Warning(string message)
		{
			Session.Instance.LogWarningString(m_name + ": " + message);
		}

		public void Error(string message, Exception exception)
		{
			Session.Instance.LogErrorString(m_name + ": " + message + Environment.NewLine + exception);
		}

		public void Dispose()
		{
			if (m_scope)
			{
				Session.Instance.LogInfoString("Leave: " + m_name);
			}
		}
	}
}
