// Stand-in for the host's code runtime (not published).
namespace Rhino.Runtime.Code.Editing
{
	public record EditorFont(string Family, double Size);
}
