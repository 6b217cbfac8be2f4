// Stand-in for Ed.Eto's Monaco control.
using Eto.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Ed.Eto
{
	/// <summary>
	/// Initializes the first time it loads in a shown window.
	/// </summary>
	public class Ed : Panel
	{
		readonly int _tabSize;
		readonly Func<string, int, char, Task<List<string>>> _getCompletion;
		string _text;

		public Ed(string language, string text, bool insertSpaces, int tabSize, bool readOnly,
			Func<string, int, char, Task<List<string>>> getCompletion, Func<string, int, Task<string>> getHover)
		{
			_text = text;
			InsertSpaces = insertSpaces;
			_tabSize = tabSize;
			_getCompletion = getCompletion;
		}

		public event EventHandler<ContentChangedEventArgs> ContentChanged;
		public event EventHandler EditorHasBeenInitialized;
		public new event EventHandler<ContextMenuEventArgs> ContextMenu;

		public bool EditorIsInitialized { get; private set; }
		public BuiltInTheme Theme { get; set; }
		public string FontFamily { get; set; }
		public int FontSize { get; set; }
		public bool WhitespaceVisible { get; set; }
		public bool MinimapEnabled { get; set; }
		public bool InsertSpaces { get; set; }
		public (int Line, int Column) CursorPosition { get; private set; }
		public List<(string, DiagnosticSeverity, int, int, int, int)> Diagnostics { get; } = new List<(string, DiagnosticSeverity, int, int, int, int)>();

		public string Text
		{
			get => _text;
			set
			{
				var old = _text;
				_text = value;
				var start = 0;
				while (start < old.Length && start < value.Length && old[start] == value[start])
				{
					start++;
				}
				var end = 0;
				while (end < old.Length - start && end < value.Length - start && old[^(end + 1)] == value[^(end + 1)])
				{
					end++;
				}
				if (old != value)
				{
					var (startLine, startColumn) = Position(old, start);
					var (endLine, endColumn) = Position(old, old.Length - end);
					ContentChanged?.Invoke(this, new ContentChangedEventArgs(new[] { (startLine, startColumn, endLine, endColumn, value[start..^end]) }));
				}
			}
		}

		static (int, int) Position(string text, int offset)
		{
			var before = text.Substring(0, offset);
			return (before.Count(c => c == '\n') + 1, offset - before.LastIndexOf('\n'));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!EditorIsInitialized)
			{
				EditorIsInitialized = true;
				EditorHasBeenInitialized?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A secondary press asks for the context menu at the caret.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Buttons == MouseButtons.Alternate)
			{
				var (line, column) = CursorPosition;
				ContextMenu?.Invoke(this, new ContextMenuEventArgs(line, column, line, column, (int)e.Location.X, (int)e.Location.Y));
			}
		}

		/// <summary>
		/// Asks for completions at a position, as the editor does while the user types.
		/// </summary>
		public Task<List<string>> RequestCompletion(int position)
		{
			return _getCompletion(_text, position, position > 0 ? _text[position - 1] : '\0');
		}

		/// <summary>
		/// In this stub this only stores the position, while Monaco also scrolls the line into
		/// view.
		/// </summary>
		public void SetCursorPositionAndRevealLine(int line, int column)
		{
			CursorPosition = (line, column);
		}

		/// <summary>
		/// Each match of the regular expression, with its groups (the whole match first) as Item1.
		/// </summary>
		public List<(string[], int)> FindMatches(string regex, bool searchOnlyEditableRange, bool wholeWord, bool matchCase, bool captureMatches)
		{
			// In this stub the four flags are ignored and the pattern is always read as a .NET
			// regular expression, while Monaco's findMatches honours the case, whole-word and
			// capture settings.
			return Regex.Matches(_text, regex).Select(m => (m.Groups.Cast<Group>().Select(g => g.Value).ToArray(), m.Index)).ToList();
		}

		/// <summary>
		/// Rewrites each line's leading indentation as spaces or tabs, by InsertSpaces.
		/// </summary>
		public void NormalizeIndentation()
		{
			Text = Regex.Replace(_text, @"^[ \t]+", m =>
			{
				var width = m.Value.Aggregate(0, (w, c) => c == '\t' ? w + _tabSize - w % _tabSize : w + 1);
				return InsertSpaces ? new string(' ', width) : new string('\t', width / _tabSize) + new string(' ', width % _tabSize);
			}, RegexOptions.Multiline);
		}

		public void ClearDiagnostics() { Diagnostics.Clear(); }

		public void AddDiagnostics(List<(string, DiagnosticSeverity, int, int, int, int)> diagnostics) { Diagnostics.AddRange(diagnostics); }
	}
}
