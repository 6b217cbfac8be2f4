// Stand-in for Ed.Eto's Monaco control.
namespace Ed.Eto
{
	public enum DiagnosticSeverity
	{
		Hint,
		Info,
		Warning,
		Error
	}
}
