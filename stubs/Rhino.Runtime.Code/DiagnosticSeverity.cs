// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code
{
	public enum DiagnosticSeverity
	{
		Hint,
		Info,
		Warning,
		Error
	}
}
