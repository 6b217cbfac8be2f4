using Eto.Forms;
using Eto.Headless;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;
using RhinoCodePlugin.Editor;
using System;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Plays the host's part: one Application for the run, a shown window, codes opened in it.
	/// </summary>
	static class Host
	{
		static Host() { new Application(new HeadlessPlatform()); }

		public static RCE Show(Rhino.Runtime.Code.Editing.Editor editor)
		{
			var rce = new RCE(editor);
			rce.Show();
			return rce;
		}

		public static Code NewCode(string family, string text) => new Code(family, new LanguageIdentity(family, new LanguageTaxon(family)), text);

		public static IEditContext<Control> Open(this RCE rce, Code code, EditorOptions options = null)
		{
			return rce.Open(code, new WordEditorSupport(), options ?? new EditorOptions { Completion = true });
		}

		/// <summary>
		/// Waits for what the contexts do on pool threads.
		/// </summary>
		public static void Until(Func<bool> done)
		{
			for (var i = 0; i < 300 && !done(); i++)
			{
				Thread.Sleep(10);
			}
			Assert.True(done());
		}
	}
}
