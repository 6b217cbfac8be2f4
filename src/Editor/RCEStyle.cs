using Eto.Drawing;

namespace RhinoCodePlugin.Editor
{
	/// <summary>
	/// Sizes shared by the editor window's panels and dialogs.
	/// </summary>
	static class RCEStyle
	{
		public static readonly Size LanguageOptionsSize = new Size(300, 200);
	}
}
