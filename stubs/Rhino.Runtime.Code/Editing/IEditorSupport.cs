// Stand-in for the host's code runtime (not published).
using System.Collections.Generic;

namespace Rhino.Runtime.Code.Editing
{
	public interface IEditorSupport
	{
		IEnumerable<string> Complete(Code code, int position);
	}
}
