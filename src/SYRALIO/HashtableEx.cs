using System.Collections;

namespace SYRALIO
{
	/// <summary>
	/// The Info and JobInfo tables of the drawing objects and the panel.
	/// </summary>
	public class HashtableEx : Hashtable
	{
		/// <summary>
		/// Adds the key, or replaces its value when it is there.
		/// </summary>
		public void Set(object key, object value)
		{
			this[key] = value;
		}

		/// <summary>
		/// A new table with the same keys and values.
		/// </summary>
		public new HashtableEx Clone()
		{
			HashtableEx ret = new HashtableEx();
			foreach (DictionaryEntry e in this) ret[e.Key] = e.Value;
			return ret;
		}
	}
}
