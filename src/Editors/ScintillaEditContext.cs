/*
 * Binds a Code to an Eto CodeEditor by copying the whole text in both directions. Every control
 * change sends the full text to ControlContentChanged, and every code change replaces the
 * control's text. The navigation, search, theme, font, whitespace and minimap overrides do
 * nothing.
 */
using Eto.CodeEditor;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace RhinoCodePlugin.Editor.Panels.Codes.Editors
{
	class ScintillaEditContext : EditContext<CodeEditor>
	{
		public override event EventHandler<EditorContextMenuEventArgs> ContextMenu;

		public ScintillaEditContext(ProgrammingLanguage plang, Code code, IEditorSupport support, EditorOptions options) : base(code, support, options)
		{
			Control = new CodeEditor(plang)
			{
				Text = Code.Text
			};
			Control.TextChanged += OnControlTextChanged;

			Code.Text.TextChanged += OnCodeTextChanged;
		}

		void OnControlTextChanged(object sender, EventArgs e)
		{
			ControlContentChanged(Control.Text);
		}

		async void OnCodeTextChanged(object sender, Code.CodeEventArgs e)
		{
			await SetTextAsync(Code.Text);
		}

		public override async Task SetTextAsync(string text)
		{
			// Detached during the write so the replaced text is not sent back into the code.
			Control.TextChanged -= OnControlTextChanged;
			Control.Text = text;
			CodeContentChanged();
			Control.TextChanged += OnControlTextChanged;
		}

		public override async Task GotoAsync(int lineNo, int colNo) { }
		public override async Task FindAsync(Regex regex) { }

		protected override async Task SetThemeAsync(EditorTheme theme) { }
		protected override async Task SetFontAsync(EditorFont font) { }
		protected override async Task SetWhiteSpacesAsync(bool whitespaces) { }
		protected override async Task SetMiniMapAsync(bool minimap) { }

		protected override void DisposeControl()
		{
			// Both handlers are removed before disposal so neither side calls into a disposed
			// control.
			Code.Text.TextChanged -= OnCodeTextChanged;
			Control.TextChanged -= OnControlTextChanged;
			Control.Dispose();
		}
	}
}
