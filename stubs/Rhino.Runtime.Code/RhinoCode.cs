// Stand-in for the host's code runtime.
using System;

namespace Rhino.Runtime.Code
{
	public static class RhinoCode
	{
		public static class Logger
		{
			public static void Info(string message) { Console.WriteLine(message); }
		}
	}
}
