// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	public class EditorOptions
	{
		public bool WhiteSpaces { get; set; }
		public bool MiniMap { get; set; }
		public bool Diagnostics { get; set; }
		public bool Completion { get; set; }
	}
}
