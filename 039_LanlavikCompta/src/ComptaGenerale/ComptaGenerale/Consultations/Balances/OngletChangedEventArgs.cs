/*
 * Event arguments carrying a single read-only integer index, which is set once in the constructor.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public class OngletChangedEventArgs : EventArgs
	{
		private readonly int _enumIndex;

		public int EnumIndex => _enumIndex;

		public OngletChangedEventArgs(int enumIndex)
		{
			_enumIndex = enumIndex;
		}
	}
}
