namespace ManagedOffice
{
	using System;
	/// <summary>The ProgID of the COM class an interface stands for.</summary>
	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class ComProgIdAttribute : Attribute
	{
		private readonly string m_progId;

		public ComProgIdAttribute(string progId)
		{
			m_progId = progId;
		}

		public string Value
		{
			get { return m_progId; }
		}
	}
}
