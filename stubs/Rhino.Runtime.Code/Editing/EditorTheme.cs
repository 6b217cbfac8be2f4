// Stand-in for the host's code runtime (not published).
namespace Rhino.Runtime.Code.Editing
{
	public enum EditorTheme
	{
		Light,
		Dark
	}
}
