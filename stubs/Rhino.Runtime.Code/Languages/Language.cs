// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Languages
{
	public record Language(LanguageIdentity Id);
}
