/*
 * Keeps an ordered list of edit contexts, each matched to a code by its Id, and shows one of them
 * at a time as the panel's Content. CreateEditor adds a context and immediately focuses it.
 * FocusEditor swaps the Content and sizes the control to the panel. RemoveEditor empties the panel
 * if the removed control was the one on screen. Every lookup takes the first context with a
 * matching Id, so with duplicate Ids the earliest added one wins.
 */
using Eto.Forms;
using Rhino;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using RhinoCodePlugin.Editor.Attributes;
using RhinoCodePlugin.Editor.Dialogs;
using RhinoCodePlugin.Editor.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataObject = Eto.Forms.DataObject;

namespace RhinoCodePlugin.Editor.Panels.Codes.Controls
{
	[Style("rhino.runtime.code.editor.panels.codes.controls.editorcontext")]
	class CodeContexts : BasePanel
	{
		readonly List<IEditContext<Control>> _editContexts = new List<IEditContext<Control>>();

		public CodeContexts(RCECommands cmds) : base(cmds) { }

		protected override void InitPanel(RCECommands cmds) { }

		public override void UpdateStyle(RCE rce) { }

		/// <summary>
		/// Returns a copy, so callers can reorder or clear the result without touching the panel's
		/// own list.
		/// </summary>
		public List<IEditContext<Control>> Contexts => new List<IEditContext<Control>>(_editContexts);

		public void CreateEditor(IEditContext<Control> editCtx)
		{
			_editContexts.Add(editCtx);
			FocusEditor(editCtx.Code.Id);
		}

		public IEditContext<Control> FindEditor(Guid id)
		{
			return _editContexts.FirstOrDefault(c => c.Code.Id == id);
		}

		public IEditContext<Control> RemoveEditor(Guid id)
		{
			var editCtx = _editContexts.FirstOrDefault(c => c.Code.Id == id);
			if (editCtx != null)
			{
				// Content is cleared only when the removed control is the one shown, and no other
				// editor is focused in its place.
				if (Content == editCtx.Control)
				{
					Content = null;
				}
				_editContexts.Remove(editCtx);
				return editCtx;
			}

			return null;
		}

		public void FocusEditor(Guid id)
		{
			var editCtx = _editContexts.FirstOrDefault(c => c.Code.Id == id);
			if (editCtx != null)
			{
				Content = editCtx.Control;
				editCtx.Control.Size = this.Size;
				editCtx.Control.Focus();
			}
		}

		public void ReorderEditor(Guid id, int beforeIdx, int afterIdx)
		{
			var codeIndex = _editContexts.FindIndex(c => c.Code.Id == id);
			// The move happens only when the found index equals beforeIdx. For [A,B,C], moving A
			// with beforeIdx 0 and afterIdx 2 removes A to give [B,C], then inserts it at 2 to
			// give [B,C,A]. An unknown id gives -1, so nothing changes.
			if (codeIndex == beforeIdx)
			{
				var editCtx = _editContexts[beforeIdx];
				_editContexts.RemoveAt(beforeIdx);
				_editContexts.Insert(afterIdx, editCtx);
			}
		}

		public void Refresh()
		{

		}
	}
}
