// Stand-in for the engine's script runtime (UnityScript.Lang and Boo.Lang.Runtime), which ships
// only with the engine: the dynamic Array and RuntimeServices.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>A list of any values; made from its items or from a System.Array.</summary>
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public Array(params object[] values) { items.AddRange(values); }

		public static implicit operator Array(System.Array values)
		{
			Array result = new Array();
			foreach (object value in values) result.items.Add(value);
			return result;
		}

		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public void Add(object value) { items.Add(value); }
		public void Clear() { items.Clear(); }
		public IEnumerator GetEnumerator() { return new Enumerator(this); }

		internal sealed class Enumerator : IEnumerator
		{
			readonly Array array;
			int index = -1;
			public Enumerator(Array array) { this.array = array; }
			public object Current { get { return array.items[index]; } }
			public bool MoveNext() { return ++index < array.items.Count; }
			public void Reset() { index = -1; }
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, string b) { return a + b; }
	}
}
