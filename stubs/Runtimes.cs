// Stand-in for the UnityScript runtime's enumeration helpers.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices {
		public static IEnumerator GetEnumerator ( object obj  )  { return ((IEnumerable)obj).GetEnumerator(); }
		
		// writes a changed value-type element back; the collections enumerated here hold references
		public static void Update ( IEnumerator e , object valor  )  {
		}
	}
}
