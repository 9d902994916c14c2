// Stand-in for the Boo runtime (Boo.Lang, Boo.Lang.Runtime): the operators the decompiled scripts
// call, and the generator bases that Fight_Pick_Gags.PickGagsRoutine.cs derives from.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) => left + right;

		public static string op_Addition(string left, object right) => left + right;

		public static string op_Addition(object left, string right) => left + right;

		/// <summary>Value equality.</summary>
		public static bool EqualityOperator(object left, object right) => Equals(left, right);
	}
}

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A generator's state; one that has no body yields nothing.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;

		public T Current => _current;

		object IEnumerator.Current => _current;

		public virtual bool MoveNext() => false;

		public void Reset() => throw new NotSupportedException();

		public void Dispose()
		{
		}
	}
}
