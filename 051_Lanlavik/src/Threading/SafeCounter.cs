/*
 * Thread-safe integer counter: Interlocked makes increments and decrements atomic, and ToString
 * formats with invariant culture.
 */
using System.Globalization;
using System.Threading;

namespace Lanlavik.Threading
{
	public class SafeCounter
	{
		private int _value = 0;

		public int Value { get { return _value; } }

		public void Increment()
		{
			Interlocked.Increment(ref _value);
		}

		public void Decrement()
		{
			Interlocked.Decrement(ref _value);
		}

		public override string ToString()
		{
			return _value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
