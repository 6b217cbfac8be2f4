// Stand-in for an Eto platform package: headless, nothing is drawn.
using System.Reflection;

namespace Eto.Headless
{
	/// <summary>
	/// Serves every handler interface of Eto.Forms with a HandlerProxy.
	/// </summary>
	public class HeadlessPlatform : Platform
	{
		public HeadlessPlatform()
		{
			foreach (var type in typeof(Platform).Assembly.GetTypes())
			{
				if (type.IsInterface && type.Name == "IHandler")
				{
					Add(type, () => DispatchProxy.Create(type, typeof(HandlerProxy)));
				}
			}
		}

		public override string ID => "headless";
	}
}
