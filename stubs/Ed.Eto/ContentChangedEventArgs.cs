// Stand-in for Ed.Eto's Monaco control.
namespace Ed.Eto
{
	/// <summary>
	/// Each change: the 1-based range of the old text and the text put in its place.
	/// </summary>
	public record ContentChangedEventArgs((int startLineNumber, int startColumn, int endLineNumber, int endColumn, string text)[] Changes);
}
