// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Languages
{
	/// <summary>
	/// Family: "python", "csharp", "visualbasic", "glsl", ...
	/// </summary>
	public record LanguageTaxon(string Family);
}
