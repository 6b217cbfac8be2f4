// Stand-in for the host's code runtime.
namespace Rhino.Runtime.Code.Editing
{
	public abstract class Editor
	{
		public abstract IEditContext<TControl> CreateContext<TControl>(Code code, IEditorSupport support, EditorOptions options);
	}
}
