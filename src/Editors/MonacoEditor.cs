using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;

namespace RhinoCodePlugin.Editor.Panels.Codes.Editors
{
	/// <summary>
	/// Creates Monaco-based edit contexts, with the code's language family as Monaco's language id.
	/// </summary>
	class MonacoEditor : Rhino.Runtime.Code.Editing.Editor
	{
		public override IEditContext<TControl> CreateContext<TControl>(Code code, IEditorSupport support, EditorOptions options)
		{
			// Returns null when the requested control type cannot hold an Ed or when code is null.
			if (typeof(TControl).IsAssignableFrom(typeof(Ed.Eto.Ed)) && code != null)
			{
				return (IEditContext<TControl>)(object)new MonacoEditContext(code.Language.Id.Taxon.Family, code, support, options);
			}

			return null;
		}
	}
}
