// Stand-in for the host's code runtime.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Rhino.Runtime.Code.Editing
{
	public abstract class EditContext<TControl> : IEditContext<TControl>
	{
		readonly IEditorSupport _support;
		readonly EditorOptions _options;

		protected EditContext(Code code, IEditorSupport support, EditorOptions options)
		{
			Code = code;
			_support = support;
			_options = options;
			_ = SetWhiteSpacesAsync(options.WhiteSpaces);
			_ = SetMiniMapAsync(options.MiniMap);
		}

		public abstract event EventHandler<EditorContextMenuEventArgs> ContextMenu;

		public Code Code { get; }
		public TControl Control { get; protected set; }

		public abstract Task SetTextAsync(string text);
		public abstract Task GotoAsync(int lineNo, int colNo);
		public abstract Task FindAsync(Regex regex);

		/// <summary>
		/// No option asks the base formatter for a change: it returns the code's text.
		/// </summary>
		public virtual Task<string> FormatAsync(EditorFormatOptions options) => Task.FromResult(Code.Text.ToString());

		public async Task SetStyleAsync(EditorTheme theme, EditorFont font)
		{
			await SetThemeAsync(theme);
			await SetFontAsync(font);
		}

		protected abstract Task SetThemeAsync(EditorTheme theme);
		protected abstract Task SetFontAsync(EditorFont font);
		protected abstract Task SetWhiteSpacesAsync(bool whitespaces);
		protected abstract Task SetMiniMapAsync(bool minimap);
		protected abstract void DisposeControl();

		protected void ControlContentChanged(string text) { Code.Text.Set(text); }
		protected void ControlContentChanged(CodePatch patch) { Code.Text.Apply(patch); }

		/// <summary>
		/// The control has taken the code's text; the stand-in keeps nothing of it.
		/// </summary>
		protected void CodeContentChanged() { }

		protected Task<IEnumerable<string>> CompleteAsync(int position)
		{
			return Task.FromResult(_options.Completion ? _support.Complete(Code, position) : Enumerable.Empty<string>());
		}

		public void Dispose() { DisposeControl(); }
	}
}
