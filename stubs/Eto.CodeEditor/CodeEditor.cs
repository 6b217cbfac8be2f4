// Stand-in for Eto.CodeEditor's Scintilla control.
using Eto.Forms;
using System;

namespace Eto.CodeEditor
{
	public class CodeEditor : Panel
	{
		string _text = "";

		public CodeEditor(ProgrammingLanguage language) { Language = language; }

		public event EventHandler TextChanged;

		public ProgrammingLanguage Language { get; }

		public string Text
		{
			get => _text;
			set
			{
				_text = value;
				TextChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
