// Stand-in for an Eto platform package: headless, nothing is drawn.
using Eto.Forms;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Eto.Headless
{
	/// <summary>
	/// Keeps what is set and gives it back, runs invoked actions, and lists its Content among its
	/// visual controls so that content loads with its window.
	/// </summary>
	public class HandlerProxy : DispatchProxy
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		protected override object Invoke(MethodInfo method, object[] args)
		{
			var name = method.Name;
			if (name.StartsWith("set_"))
			{
				_values[name.Substring(4)] = args[0];
			}
			else if (name == "Invoke" || name == "AsyncInvoke")
			{
				((Action)args[0])();
			}
			else if (name == "get_RecurseToChildren")
			{
				return true;
			}
			else if (name == "get_VisualControls")
			{
				return _values.GetValueOrDefault("Content") is Control content ? new[] { content } : new Control[0];
			}
			else if (name.StartsWith("get_") && _values.TryGetValue(name.Substring(4), out var value))
			{
				return value;
			}
			var type = method.ReturnType;
			return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
		}
	}
}
