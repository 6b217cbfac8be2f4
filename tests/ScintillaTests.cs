/*
 * Checks that the Scintilla editor opens codes of known languages in a CodeEditor that stays in
 * step with the code both ways, and that closing disposes it and unhooks both directions.
 */
using Eto.CodeEditor;
using Eto.Forms;
using Rhino.Runtime.Code.Editing;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
using Xunit;

namespace Tests
{
	public class ScintillaTests
	{
		[Fact]
		public void OpensKnownLanguagesAndSyncsBothWays()
		{
			var rce = Host.Show(new ScintillaEditor());
			var code = Host.NewCode("python", "x = 1");
			var editor = Assert.IsType<CodeEditor>(rce.Open(code).Control);
			Assert.Equal((ProgrammingLanguage.IPython, "x = 1"), (editor.Language, editor.Text));
			Assert.Same(editor, rce.Codes.Content);

			editor.Text = "x = 2";
			Assert.Equal("x = 2", code.Text);
			code.Text.Set("y = 3");
			Assert.Equal("y = 3", editor.Text);

			// An unknown family and a control type other than CodeEditor both give null, and
			// neither one adds a context.
			Assert.Null(rce.Open(Host.NewCode("ruby", "")));
			Assert.Null(new ScintillaEditor().CreateContext<TextBox>(code, new WordEditorSupport(), new EditorOptions()));
			Assert.Single(rce.Codes.Contexts);
		}

		[Fact]
		public void CloseUnhooksBothDirections()
		{
			var rce = Host.Show(new ScintillaEditor());
			var code = Host.NewCode("csharp", "a");
			var editor = (CodeEditor)rce.Open(code).Control;
			rce.Close(code.Id);
			Assert.Empty(rce.Codes.Contexts);
			Assert.True(editor.IsDisposed);

			editor.Text = "b";
			code.Text.Set("c");
			// After close, neither text follows the other.
			Assert.Equal(("c", "b"), (code.Text.ToString(), editor.Text));
		}
	}
}
