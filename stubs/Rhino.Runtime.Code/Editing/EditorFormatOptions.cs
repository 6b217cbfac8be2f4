// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	/// <summary>
	/// An unset field asks for nothing.
	/// </summary>
	public record EditorFormatOptions
	{
		public bool? IndentWithSpaces { get; init; }

		/// <summary>
		/// Keeps a field where both sides hold the same value, and leaves it unset elsewhere.
		/// </summary>
		public static EditorFormatOptions operator &(EditorFormatOptions a, EditorFormatOptions b)
		{
			return new EditorFormatOptions { IndentWithSpaces = a.IndentWithSpaces == b.IndentWithSpaces ? a.IndentWithSpaces : null };
		}
	}
}
