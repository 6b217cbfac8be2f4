/*
 * Builds a ScintillaEditContext when the requested control type can hold a CodeEditor and the
 * code's language family maps to a supported language, and returns null in every other case.
 */
using Eto.CodeEditor;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;

namespace RhinoCodePlugin.Editor.Panels.Codes.Editors
{
	class ScintillaEditor : Rhino.Runtime.Code.Editing.Editor
	{
		public override IEditContext<TControl> CreateContext<TControl>(Code code, IEditorSupport support, EditorOptions options)
		{
			// TControl must be CodeEditor or one of its base types, such as Control.
			if (typeof(TControl).IsAssignableFrom(typeof(CodeEditor)))
			{
				if (code != null)
				{
					var plang = ProgrammingLanguage.Unknown;

					if (code.Language.Id.Taxon.Family == "python")
					{
						plang = ProgrammingLanguage.IPython;
					}

					else if (code.Language.Id.Taxon.Family == "csharp")
					{
						plang = ProgrammingLanguage.CSharp;
					}

					else if (code.Language.Id.Taxon.Family == "visualbasic")
					{
						plang = ProgrammingLanguage.VisualBasic;
					}

					else if (code.Language.Id.Taxon.Family == "glsl")
					{
						plang = ProgrammingLanguage.GLSL;
					}

					// Any other family stays Unknown and falls through to null.
					if (plang != ProgrammingLanguage.Unknown)
					{
						// Casting through object is needed because the compiler cannot convert the
						// concrete context to the generic interface directly.
						return (IEditContext<TControl>)(object)new ScintillaEditContext(plang, code, support, options);
					}
				}
			}

			return null;
		}
	}
}
