// Stand-in for the host's code runtime (not published).
namespace Rhino.Runtime.Code.Languages
{
	/// <summary>
	/// Family: "python", "csharp", "visualbasic", "glsl", ...
	/// </summary>
	public record LanguageTaxon(string Family);
}
