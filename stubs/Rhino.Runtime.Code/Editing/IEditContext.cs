// Stand-in for the host's code runtime.
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Rhino.Runtime.Code.Editing
{
	public interface IEditContext<out TControl> : IDisposable
	{
		event EventHandler<EditorContextMenuEventArgs> ContextMenu;

		Code Code { get; }
		TControl Control { get; }

		Task SetTextAsync(string text);
		Task GotoAsync(int lineNo, int colNo);
		Task FindAsync(Regex regex);
		Task<string> FormatAsync(EditorFormatOptions options);
		Task SetStyleAsync(EditorTheme theme, EditorFont font);
	}
}
