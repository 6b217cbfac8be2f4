// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	public record EditorContextMenuEventArgs(CodeRange Range, int X, int Y);
}
