// Replacement for the UnityScript runtime (Boo.Lang is not served by NuGet): only the members
// the converted scripts call, written from the callers (CustomizeGUI's generator; the scripts
// import Boo.Lang.Runtime but call nothing in it).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>, IEnumerator
	{
		protected int _state;

		protected T _current;

		public T Current
		{
			get { return _current; }
		}

		object IEnumerator.Current
		{
			get { return _current; }
		}

		public abstract bool MoveNext();

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected void YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
