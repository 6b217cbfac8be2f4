// Stand-in for Eto.CodeEditor's Scintilla control (not served); nothing is drawn.
namespace Eto.CodeEditor
{
	public enum ProgrammingLanguage
	{
		Unknown,
		IPython,
		CSharp,
		VisualBasic,
		GLSL
	}
}
