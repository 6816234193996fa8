// Stand-ins for the two script runtimes the compiled scripts call: Boo's string addition and
// UnityScript's enumeration helpers.
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices {
		public static string op_Addition ( string a , object b  )  { return a + b; }
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices {
		public static IEnumerator GetEnumerator ( object obj  )  { return ((IEnumerable)obj).GetEnumerator(); }
		
		// writes a changed value-type element back; the collections enumerated here hold references
		public static void Update ( IEnumerator e , object valor  )  {
		}
	}
}
