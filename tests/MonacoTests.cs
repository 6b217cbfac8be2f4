using Eto;
using Eto.Drawing;
using Eto.Forms;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using RhinoCodePlugin.Editor;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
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
			Assert.Equal(("second", Ed.Eto.DiagnosticSeverity.Warning, 0, 4, 0, 7), Assert.Single(ed.Diagnostics));

			EditorContextMenuEventArgs menu = null;
			ctx.ContextMenu += (s, e) => menu = e;
			ed.SetCursorPositionAndRevealLine(0, 2);
			((Control.ICallback)((ICallbackSource)ed).Callback).OnMouseDown(ed, new MouseEventArgs(MouseButtons.Alternate, Keys.None, new PointF(5, 7)));
			Assert.Equal(new EditorContextMenuEventArgs(new CodeRange(0, 2, 0, 2), 5, 7), menu);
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
