// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code
{
	public record CodePatch(CodeRange Range, string Text);
}
