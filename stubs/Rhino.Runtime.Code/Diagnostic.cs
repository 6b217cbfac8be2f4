// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code
{
	public record Diagnostic(string Message, DiagnosticSeverity Severity, DiagnosticTarget Target)
	{
		public bool HasTarget => Target != null;
	}
}
