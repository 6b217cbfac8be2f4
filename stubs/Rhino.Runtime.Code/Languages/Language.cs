// Stand-in for the host's code runtime (not published).
namespace Rhino.Runtime.Code.Languages
{
	public record Language(LanguageIdentity Id);
}
