/*
 * Shows four check boxes seeded from the given language's editor options and exposes the outcome
 * through EditorOptions. Until OK is pressed, EditorOptions is the same instance that was passed
 * in. OK builds a new instance from the check boxes and closes the dialog, while closing any other
 * way leaves the original in place.
 */
using Eto.Forms;
using Rhino;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using Rhino.Runtime.Code.Languages;
using RhinoCodePlugin.Editor.Dialogs;
using RhinoCodePlugin.Editor.Panels.Codes.Controls;
using System;

namespace RhinoCodePlugin.Editor.Panels.Codes.Dialogs
{
	class LanguageOptionsDialog : BaseDialog
	{
		readonly CheckBox _whitespaces;
		readonly CheckBox _minimap;
		readonly CheckBox _diags;
		readonly CheckBox _completion;

		public EditorOptions EditorOptions { get; private set; }

		public LanguageOptionsDialog(Form owner, LanguageIdentity langId, EditorOptions options) : base(owner)
		{
			Title = $"{langId.Name} Options";
			Size = RCEStyle.LanguageOptionsSize;

			_whitespaces = new CheckBox
			{
				Text = "Show White Spaces",
				Height = 25
			};
			_minimap = new CheckBox
			{
				Text = "Show Minimap",
				Height = 25
			};
			_diags = new CheckBox
			{
				Text = "Diagnostics (Linting)",
				Height = 25
			};

			_completion = new CheckBox
			{
				Text = "Completion",
				Height = 25
			};

			_whitespaces.Checked = options.WhiteSpaces;
			_minimap.Checked = options.MiniMap;
			_diags.Checked = options.Diagnostics;
			_completion.Checked = options.Completion;
			// Keeping the passed instance lets a close without OK return it unchanged, and it
			// gives UpdateOptions its fallback values.
			EditorOptions = options;

			var ok = new Button { Text = "OK" };
			ok.Click += UpdateOptions;
			Content = new StackLayout(_whitespaces, _minimap, _diags, _completion, ok);

			KeyDown += KeyPressed;
		}

		void KeyPressed(object sender, KeyEventArgs e)
		{
			// Pressing H closes the dialog without applying the check boxes, and marking the key
			// handled stops it from being processed further.
			if (e.Key == Keys.H)
			{
				Close();
				e.Handled = true;
			}
		}

		void UpdateOptions(object sender, EventArgs e)
		{
			// An indeterminate check box reports null, and the ?? then keeps the previous value
			// for that option.
			EditorOptions = new EditorOptions
			{
				WhiteSpaces = _whitespaces.Checked ?? EditorOptions.WhiteSpaces,
				MiniMap = _minimap.Checked ?? EditorOptions.MiniMap,
				Diagnostics = _diags.Checked ?? EditorOptions.Diagnostics,
				Completion = _completion.Checked ?? EditorOptions.Completion
			};

			Close();
		}
	}
}
