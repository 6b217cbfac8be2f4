using System;

namespace RhinoCodePlugin.Editor.Attributes
{
	/// <summary>
	/// Names the style that the editor window applies to a panel.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	class StyleAttribute : Attribute
	{
		public StyleAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
