// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Languages
{
	public record LanguageIdentity(string Name, LanguageTaxon Taxon);
}
