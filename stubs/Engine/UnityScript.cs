// Stand-in for the UnityScript runtime (UnityScript.Lang): its dynamic Array and parseInt.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items;

		public Array(params object[] values) => items = new List<object>(values);

		public int length => items.Count;

		public object this[int index] { get => items[index]; set => items[index] = value; }

		public void Add(object value) => items.Add(value);

		public void RemoveAt(int index) => items.RemoveAt(index);
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value.Trim());
	}
}
