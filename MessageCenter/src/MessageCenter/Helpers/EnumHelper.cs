using System;
using System.Collections.Generic;
using System.Reflection;

namespace MessageCenter.Helpers
{
	public static class EnumHelper
	{
		public static string GetDescription(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				EnumDescriptionAttribute[] attrs = (EnumDescriptionAttribute[])field.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
				if (attrs.Length > 0)
				{
					return attrs[0].Description;
				}
			}
			return value.ToString();
		}

		public static List<string> ToDescriptionList(Type type)
		{
			List<string> list = new List<string>();
			foreach (Enum value in Enum.GetValues(type))
			{
				list.Add(GetDescription(value));
			}
			return list;
		}

		public static object ParseDescription(Type type, string description)
		{
			foreach (Enum value in Enum.GetValues(type))
			{
				if (GetDescription(value) == description)
				{
					return value;
				}
			}
			throw new ArgumentException("No " + type.Name + " value is described as '" + description + "'");
		}

		public static int GetIndexOfType(Type type, Enum value)
		{
			return Array.IndexOf(Enum.GetValues(type), value);
		}
	}
}
