/*
 * Checks that the language options dialog starts from the options it is given, keeps them when H
 * is pressed, and reports the boxes' states after OK.
 */
using Eto;
using Eto.Forms;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;
using RhinoCodePlugin.Editor.Panels.Codes.Dialogs;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
using System;
using System.Linq;
using Xunit;

namespace Tests
{
	public class LanguageOptionsDialogTests
	{
		[Fact]
		public void StartsFromTheOptionsOkReturnsNewOnesAndHKeepsThem()
		{
			var rce = Host.Show(new MonacoEditor());
			var python = new LanguageIdentity("Python", new LanguageTaxon("python"));
			var options = new EditorOptions { WhiteSpaces = true, Completion = true };
			// On the headless platform ShowModal returns at once, so with no OK press the same
			// options object comes back.
			Assert.Same(options, rce.ShowLanguageOptions(python, options));

			var dialog = new LanguageOptionsDialog(rce, python, options);
			var boxes = dialog.Children.OfType<CheckBox>().ToList();
			// The boxes follow WhiteSpaces, MiniMap, Diagnostics and Completion, in that order.
			Assert.Equal(new bool?[] { true, false, false, true }, boxes.Select(b => b.Checked));

			((Control.ICallback)((ICallbackSource)dialog).Callback).OnKeyDown(dialog, new KeyEventArgs(Keys.H, KeyEventType.KeyDown));
			Assert.Same(options, dialog.EditorOptions);

			boxes[1].Checked = true;
			// The only button is OK; headless controls raise no events of their own, so the test
			// sends its click through the callback.
			var ok = dialog.Children.OfType<Button>().Single();
			((Button.ICallback)((ICallbackSource)ok).Callback).OnClick(ok, EventArgs.Empty);
			var result = dialog.EditorOptions;
			Assert.Equal((true, true, false, true), (result.WhiteSpaces, result.MiniMap, result.Diagnostics, result.Completion));
		}
	}
}
