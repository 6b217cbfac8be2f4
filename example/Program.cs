using Eto.CodeEditor;
using Eto.Forms;
using Eto.Headless;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;
using RhinoCodePlugin.Editor;
using RhinoCodePlugin.Editor.Panels.Codes.Editors;
using System;
using System.IO;
using System.Linq;

namespace Example
{
	/// <summary>
	/// Plays the host's part: shows the editor window on the headless platform and opens each file
	/// given, with the Scintilla editor when the first argument is --scintilla.
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			new Application(new HeadlessPlatform());
			var scintilla = args.FirstOrDefault() == "--scintilla";
			var rce = new RCE(scintilla ? new ScintillaEditor() : new MonacoEditor());
			rce.Show();
			foreach (var path in args.Skip(scintilla ? 1 : 0))
			{
				var ext = Path.GetExtension(path).TrimStart('.');
				var family = ext == "py" ? "python" : ext == "cs" ? "csharp" : ext == "vb" ? "visualbasic" : ext;
				var code = new Code(Path.GetFileName(path), new LanguageIdentity(family, new LanguageTaxon(family)), File.ReadAllText(path));
				var ctx = rce.Open(code, new WordEditorSupport(), new EditorOptions { Completion = true, Diagnostics = true });
				var text = ctx?.Control is Ed.Eto.Ed ed ? ed.Text : (ctx?.Control as CodeEditor)?.Text;
				Console.WriteLine(ctx == null ? $"{code.Title}: no editor takes {family} code" : $"{code.Title}: {ctx.Control.GetType().Name}, {text.Split('\n').Length} lines");
			}
		}
	}
}
