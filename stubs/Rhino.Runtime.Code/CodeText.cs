// Stand-in for the host's code runtime.
using System;

namespace Rhino.Runtime.Code
{
	/// <summary>
	/// A code's text, one object for the code's life; every change raises TextChanged.
	/// </summary>
	public class CodeText
	{
		string _text;

		public CodeText(string text) { _text = text; }

		public event EventHandler<Code.CodeEventArgs> TextChanged;

		public static implicit operator string(CodeText text) => text._text;

		public override string ToString() => _text;

		public void Set(string text)
		{
			_text = text;
			TextChanged?.Invoke(this, new Code.CodeEventArgs());
		}

		public void Apply(CodePatch patch)
		{
			var start = Offset(patch.Range.StartLine, patch.Range.StartColumn);
			Set(_text.Substring(0, start) + patch.Text + _text.Substring(Offset(patch.Range.EndLine, patch.Range.EndColumn)));
		}

		int Offset(int line, int column)
		{
			var offset = 0;
			for (var i = 0; i < line; i++)
			{
				offset = _text.IndexOf('\n', offset) + 1;
			}
			return offset + column;
		}
	}
}
