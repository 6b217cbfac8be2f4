/*
 * Steps one window's CodeContexts panel through opening, finding, focusing, removing and
 * reordering editors, and checks after each step which control it shows and in what order it keeps
 * its contexts.
 */
using Eto.Drawing;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
using System;
using System.Linq;
using Xunit;

namespace Tests
{
	public class CodeContextsTests
	{
		[Fact]
		public void ShowsFindsFocusesRemovesAndReorders()
		{
			var rce = Host.Show(new ScintillaEditor());
			var panel = rce.Codes;
			panel.Size = new Size(400, 300);
			var codes = new[] { "a", "b", "c" }.Select(t => Host.NewCode("python", t)).ToArray();
			var ctxs = codes.Select(c => rce.Open(c)).ToArray();
			Assert.Same(ctxs[2].Control, panel.Content);
			Assert.Equal(new Size(400, 300), ctxs[2].Control.Size);
			Assert.Same(ctxs[1], panel.FindEditor(codes[1].Id));

			panel.FocusEditor(codes[0].Id);
			Assert.Same(ctxs[0].Control, panel.Content);
			Assert.Null(panel.RemoveEditor(Guid.NewGuid()));
			Assert.Same(ctxs[1], panel.RemoveEditor(codes[1].Id));
			Assert.Same(ctxs[0].Control, panel.Content);

			panel.ReorderEditor(codes[2].Id, 0, 0);
			// The next assertion holds only if clearing the list that Contexts returns leaves the
			// panel's own order untouched.
			panel.Contexts.Clear();
			Assert.Equal(new[] { ctxs[0], ctxs[2] }, panel.Contexts);
			panel.ReorderEditor(codes[2].Id, 1, 0);
			Assert.Equal(new[] { ctxs[2], ctxs[0] }, panel.Contexts);

			panel.RemoveEditor(codes[0].Id);
			// Removing the shown editor leaves the panel with no content, even though ctxs[2] is
			// still open.
			Assert.Null(panel.Content);
		}
	}
}
