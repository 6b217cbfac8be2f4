using Eto.Forms;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;
using RhinoCodePlugin.Editor.Misc;
using RhinoCodePlugin.Editor.Panels.Codes.Controls;
using RhinoCodePlugin.Editor.Panels.Codes.Dialogs;
using System;

namespace RhinoCodePlugin.Editor
{
	/// <summary>
	/// The editor window: opens codes through its editor and shows their edit contexts in the
	/// CodeContexts panel.
	/// </summary>
	class RCE : Form
	{
		readonly Rhino.Runtime.Code.Editing.Editor _editor;

		public CodeContexts Codes { get; }

		public RCE(Rhino.Runtime.Code.Editing.Editor editor)
		{
			_editor = editor;
			Codes = new CodeContexts(new RCECommands());
			Content = Codes;
		}

		/// <summary>
		/// Returns null when the editor takes no such code.
		/// </summary>
		public IEditContext<Control> Open(Code code, IEditorSupport support, EditorOptions options)
		{
			var editCtx = _editor.CreateContext<Control>(code, support, options);
			if (editCtx != null)
			{
				Codes.CreateEditor(editCtx);
			}
			return editCtx;
		}

		public void Close(Guid id)
		{
			Codes.RemoveEditor(id)?.Dispose();
		}

		/// <summary>
		/// Shows the options dialog for a language, owned by this window; returns the options it
		/// leaves.
		/// </summary>
		public EditorOptions ShowLanguageOptions(LanguageIdentity langId, EditorOptions options)
		{
			var dialog = new LanguageOptionsDialog(this, langId, options);
			dialog.ShowModal();
			return dialog.EditorOptions;
		}
	}
}
