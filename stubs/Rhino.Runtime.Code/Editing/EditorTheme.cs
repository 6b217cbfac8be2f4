// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	public enum EditorTheme
	{
		Light,
		Dark
	}
}
