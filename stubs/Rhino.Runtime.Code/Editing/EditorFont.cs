// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	public record EditorFont(string Family, double Size);
}
