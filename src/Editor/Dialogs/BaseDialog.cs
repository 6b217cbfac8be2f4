using Eto.Forms;

namespace RhinoCodePlugin.Editor.Dialogs
{
	/// <summary>
	/// A dialog of the editor window, owned by the form that opens it.
	/// </summary>
	class BaseDialog : Dialog
	{
		public BaseDialog(Form owner)
		{
			Owner = owner;
		}
	}
}
