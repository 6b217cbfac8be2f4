// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code
{
	public record DiagnosticTarget((int LineNumber, int ColumnNumber) Location);
}
