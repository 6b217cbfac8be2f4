namespace RhinoCodePlugin.Editor.Misc
{
	/// <summary>
	/// The editor window's command set, handed to every panel.
	/// </summary>
	class RCECommands
	{
	}
}
