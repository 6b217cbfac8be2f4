// Stand-in for the host's code runtime (not published).
namespace Rhino.Runtime.Code
{
	public record DiagnosticTarget((int LineNumber, int ColumnNumber) Location);
}
