// Stand-in for the host's code runtime.
using System.Collections.Generic;

namespace Rhino.Runtime.Code.Editing
{
	public interface IEditorSupport
	{
		IEnumerable<string> Complete(Code code, int position);
	}
}
