/*
 * Opens Python codes with the Monaco editor and checks, through the Ed control, that text,
 * completion, diagnostics, context menus, caret moves, find, style and formatting pass between
 * control and code, and that closing disposes the control. Host.Until waits where the change
 * reaches the control from a pool thread.
 */
using Eto;
using Eto.Drawing;
using Eto.Forms;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using RhinoCodePlugin.Editor;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class MonacoTests
	{
		static (RCE, Code, IEditContext<Control>, Ed.Eto.Ed) Open(string text, EditorOptions options = null)
		{
			var rce = Host.Show(new MonacoEditor());
			var code = Host.NewCode("python", text);
			var ctx = rce.Open(code, options);
			return (rce, code, ctx, (Ed.Eto.Ed)ctx.Control);
		}

		[Fact]
		public async Task SyncsTextDiagnosticsCompletionAndContextMenu()
		{
			var (_, code, ctx, ed) = Open("food = 1\nprint(fo)");
			Assert.Equal("food = 1\nprint(fo)", ed.Text);
			// Position 17 is just after fo in print(fo), so the prefix is fo, and food is the only
			// other word that starts with it.
			Assert.Equal(new[] { "food" }, await ed.RequestCompletion(17));

			ed.Text = "food = 1\nprint(food)";
			Assert.Equal("food = 1\nprint(food)", code.Text);
			code.Text.Set("x = 1");
			Host.Until(() => ed.Text == "x = 1");

			var target = new DiagnosticTarget((0, 4));
			code.SetDiagnostics(new[] { new Diagnostic("first", DiagnosticSeverity.Error, target) });
			Host.Until(() => ed.Diagnostics.Count == 1);
			code.SetDiagnostics(new[] { new Diagnostic("second", DiagnosticSeverity.Warning, target), new Diagnostic("nowhere", DiagnosticSeverity.Info, null) });
			Host.Until(() => ed.Diagnostics.Exists(d => d.Item1 == "second"));
			// The second set replaces the first, and the diagnostic with no target never reaches
			// the control.
			Assert.Equal(("second", Ed.Eto.DiagnosticSeverity.Warning, 0, 4, 0, 7), Assert.Single(ed.Diagnostics));

			EditorContextMenuEventArgs menu = null;
			ctx.ContextMenu += (s, e) => menu = e;
			ed.SetCursorPositionAndRevealLine(0, 2);
			((Control.ICallback)((ICallbackSource)ed).Callback).OnMouseDown(ed, new MouseEventArgs(MouseButtons.Alternate, Keys.None, new PointF(5, 7)));
			// The caret (0, 2) and the press at (5, 7) come back unchanged as the menu's range and
			// location.
			Assert.Equal(new EditorContextMenuEventArgs(new CodeRange(0, 2, 0, 2), 5, 7), menu);
		}

		[Fact]
		public async Task GotoMovesTheCaretAndFindLogsCaptures()
		{
			var (_, _, ctx, ed) = Open("a=1\nb=22");
			await ctx.GotoAsync(1, 2);
			Assert.Equal((1, 2), ed.CursorPosition);

			var stdout = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			await ctx.FindAsync(new Regex(@"(\w)=(\d+)"));
			Console.SetOut(stdout);
			// Each match logs its whole text and then each group, one per line: a=1, a, 1, then
			// b=22, b, 22.
			Assert.Contains("a=1\na\n1\nb=22\nb\n22\n", log.ToString());
		}

		[Fact]
		public async Task StyleAndOpenOptionsReachTheControl()
		{
			var (_, _, ctx, ed) = Open("", new EditorOptions { WhiteSpaces = true, MiniMap = true });
			await ctx.SetStyleAsync(EditorTheme.Dark, new EditorFont("Mono", 13));
			Assert.Equal((Ed.Eto.BuiltInTheme.Dark, "Mono", 13), (ed.Theme, ed.FontFamily, ed.FontSize));
			// The context applies these two options without awaiting them while it is built, so
			// the test polls for them.
			Host.Until(() => ed.WhitespaceVisible && ed.MinimapEnabled);
		}

		[Fact]
		public async Task FormatRewritesIndentationOrGoesToTheBase()
		{
			var (_, code, ctx, ed) = Open("if x:\n\t\ty = 1");
			// With IndentWithSpaces unset, no option asks for a change, and the text comes back as
			// it was.
			Assert.Equal("if x:\n\t\ty = 1", await ctx.FormatAsync(new EditorFormatOptions()));

			var spaced = "if x:\n        y = 1";
			// Two tabs become eight spaces, so each tab counts as four columns, and the result is
			// written to both the control and the code.
			Assert.Equal(spaced, await ctx.FormatAsync(new EditorFormatOptions { IndentWithSpaces = true }));
			Assert.Equal((spaced, spaced), (ed.Text, code.Text.ToString()));
		}

		[Fact]
		public void CloseDisposesTheInitializedControl()
		{
			var (rce, code, _, ed) = Open("x");
			rce.Close(code.Id);
			Assert.Empty(rce.Codes.Contexts);
			Host.Until(() => ed.IsDisposed);
		}
	}
}
