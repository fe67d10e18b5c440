// Stand-in for UnityScript's Array (UnityScript.Lang), which no registry serves.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		/// <summary>Setting it grows the array with empty (null) slots or cuts it.</summary>
		public int length
		{
			get { return items.Count; }
			set
			{
				while(items.Count < value) items.Add(null);
				items.RemoveRange(value, items.Count - value);
			}
		}

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		/// <summary>Sorts the values as text; empty slots come first.</summary>
		public void Sort() { items.Sort((a, b) => string.CompareOrdinal(a == null ? null : a.ToString(), b == null ? null : b.ToString())); }
	}
}
