// Stand-in for the host's code runtime.
using Rhino.Runtime.Code.Languages;
using System;
using System.Collections.Generic;

namespace Rhino.Runtime.Code
{
	public class Code
	{
		public Code(string title, LanguageIdentity languageId, string text)
		{
			Title = title;
			Language = new Language(languageId);
			Text = new CodeText(text);
		}

		public event EventHandler<CodeDiagnosticsSetEventArgs> DiagnosticsSet;

		public Guid Id { get; } = Guid.NewGuid();
		public string Title { get; }
		public Language Language { get; }
		public CodeText Text { get; }
		public IReadOnlyList<Diagnostic> Diagnostics { get; private set; } = new Diagnostic[0];

		/// <summary>
		/// The host's linter sets the diagnostics here.
		/// </summary>
		public void SetDiagnostics(IReadOnlyList<Diagnostic> diagnostics)
		{
			Diagnostics = diagnostics;
			DiagnosticsSet?.Invoke(this, new CodeDiagnosticsSetEventArgs());
		}

		public class CodeEventArgs : EventArgs { }

		public class CodeDiagnosticsSetEventArgs : EventArgs { }
	}
}
