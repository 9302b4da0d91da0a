namespace ManagedOffice
{
	using System;
	using System.Reflection;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.Remoting.Proxies;
	/// <summary>
	/// Presents a late-bound object (a COM object, or any object with the same member names) as one of the ManagedOffice interfaces:
	/// methods, property getters/setters and indexers (the target's Item) are forwarded by Type.InvokeMember;
	/// results whose declared type is an interface are wrapped again.
	/// </summary>
	public class COMWrapper : RealProxy
	{
		private readonly object m_target;

		private COMWrapper(object target, Type iface)
			: base(iface)
		{
			m_target = target;
		}

		public static object Wrap(object target, Type iface)
		{
			if (null == target)
			{
				return null;
			}
			return new COMWrapper(Unwrap(target), iface).GetTransparentProxy();
		}

		private static object Unwrap(object o)
		{
			if (null != o && RemotingServices.IsTransparentProxy(o))
			{
				COMWrapper w = RemotingServices.GetRealProxy(o) as COMWrapper;
				if (null != w)
				{
					return w.m_target;
				}
			}
			return o;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			MethodInfo method = (MethodInfo)call.MethodBase;
			object[] args = new object[call.ArgCount];
			for (int i = 0; i < args.Length; i++)
			{
				args[i] = Unwrap(call.GetArg(i));
			}
			try
			{
				object result;
				string name = method.Name;
				Type type = m_target.GetType();
				if (typeof(IDisposable) == method.DeclaringType)
				{
					result = null;
				}
				else if (typeof(object) == method.DeclaringType)
				{
					result = method.Invoke(m_target, args);
				}
				else if (method.IsSpecialName && name.StartsWith("get_"))
				{
					name = name.Substring(4);
					result = type.InvokeMember(name, "Item" == name ? BindingFlags.InvokeMethod | BindingFlags.GetProperty : BindingFlags.GetProperty, null, m_target, args);
				}
				else if (method.IsSpecialName && name.StartsWith("set_"))
				{
					result = type.InvokeMember(name.Substring(4), BindingFlags.SetProperty, null, m_target, args);
				}
				else
				{
					result = type.InvokeMember(name, BindingFlags.InvokeMethod, null, m_target, args);
				}
				Type rt = method.ReturnType;
				if (typeof(void) == rt)
				{
					result = null;
				}
				else if (null != result && rt.IsInterface && !rt.IsInstanceOfType(result))
				{
					result = Wrap(result, rt);
				}
				else if (null != result && rt.IsEnum)
				{
					result = Enum.ToObject(rt, result);
				}
				return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException ex)
			{
				return new ReturnMessage(ex.InnerException, call);
			}
			catch (Exception ex)
			{
				return new ReturnMessage(ex, call);
			}
		}
	}
}
