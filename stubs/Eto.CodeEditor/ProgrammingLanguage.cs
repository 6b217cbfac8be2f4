// Stand-in for Eto.CodeEditor's Scintilla control.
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
