using Eto.Forms;
using RhinoCodePlugin.Editor.Misc;

namespace RhinoCodePlugin.Editor.Panels
{
	/// <summary>
	/// A panel of the editor window; builds itself from the window's command set.
	/// </summary>
	abstract class BasePanel : Panel
	{
		protected BasePanel(RCECommands cmds)
		{
			InitPanel(cmds);
		}

		protected abstract void InitPanel(RCECommands cmds);

		public abstract void UpdateStyle(RCE rce);
	}
}
