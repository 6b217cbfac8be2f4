// Stand-in for Ed.Eto's Monaco control.
namespace Ed.Eto
{
	public record ContextMenuEventArgs(int StartLine, int StartCharacter, int EndLine, int EndCharacter, int X, int Y);
}
