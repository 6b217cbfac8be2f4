// Stand-in for the host's code runtime.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rhino.Runtime.Code.Editing
{
	/// <summary>
	/// Offers the code's words that begin with the word before the position.
	/// </summary>
	public class WordEditorSupport : IEditorSupport
	{
		public IEnumerable<string> Complete(Code code, int position)
		{
			string text = code.Text;
			var prefix = Regex.Match(text.Substring(0, position), @"\w*$").Value;
			return Regex.Matches(text, @"\w+").Select(m => m.Value).Where(w => w.StartsWith(prefix) && w != prefix).Distinct();
		}
	}
}
