// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code
{
	/// <summary>
	/// 0-based lines and columns.
	/// </summary>
	public record CodeRange(int StartLine, int StartColumn, int EndLine, int EndColumn);
}
