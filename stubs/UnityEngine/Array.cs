// Stand-in for UnityScript.Lang.Array (UnityScript's growable array of objects), with the members the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private List<object> items = new List<object>();

		public Array(params object[] _items)
		{
			items.AddRange(_items);
		}

		public void Add(params object[] _items)
		{
			items.AddRange(_items);
		}

		public void RemoveAt(int _index)
		{
			items.RemoveAt(_index);
		}

		public int length { get { return items.Count; } }

		public object this[int _index] { get { return items[_index]; } }
	}
}
