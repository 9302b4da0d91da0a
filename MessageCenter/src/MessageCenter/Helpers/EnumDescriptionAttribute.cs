using System;

namespace MessageCenter.Helpers
{
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumDescriptionAttribute : Attribute
	{
		private string m_description;

		public EnumDescriptionAttribute(string description)
		{
			m_description = description;
		}

		public string Description
		{
			get { return m_description; }
		}
	}
}
