using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Lanlavik.Windows.Controls;
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Lookups
{
	/// <summary>
	/// Comparer used for sorting the list with the user input
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	internal sealed class LookupSortComparer : IViewValueComparer, IComparer
	{
		#region Members

		private CompareInfo _compareInfo;
		private LookupManagerBase _lookupManager;

		#endregion

		#region Props
		#region LookupColumn

		/// <summary>
		/// Current column concerned by the comarison, necessary to handle correclty grids withmore than one lookup with different lookupKind
		/// </summary>
		internal ExtendedDataGridLookupColumn LookupColumn { get; set; }
		#endregion
		#endregion

		#region Ctor
		/// <summary>
		/// New LookupSortComparer
		/// </summary>
		/// <param name="culture"></param>
		/// <param name="lookupManager"></param>
		public LookupSortComparer(LookupManagerBase lookupManager, CultureInfo culture)
		{
			if (null == culture)
			{
				throw new ArgumentNullException("culture");
			}

			_compareInfo = culture.CompareInfo;
			_lookupManager = lookupManager;
		}
		#endregion Ctor

		#region Public methods
		#region IComparer
		/// <see cref="IComparer.Compare"/>
		public int Compare(object a, object b)
		{
			return Compare(
						   null
						 , null
						 , a
						 , b
						 , null
					   );
		}
		#endregion

		#region IViewValueComparer
		/// <see cref="IViewValueComparer.Compare"/>
		public int Compare(object o1, object o2, object a1, object a2, object lookupCache)
		{
			// The cache maps each key to its display text across the comparisons of one sort; a
			// null cache makes every call convert the key again.
			Dictionary<object, String> cache = (Dictionary<object, String>)lookupCache;

			/* This case occurs on delete because value does not reset when id and code reset */
			if (Object.Equals(a1, a2))
			{
				return 0;
			}

			// The column reads its row source while converting a key to text, so it is set just
			// before each conversion and cleared after it; otherwise the second value would be
			// converted with the first row.
			if (LookupColumn != null && o1 != null)
			{
				((IValueToTextConverterParametersProvider)LookupColumn).SelectionPropertySource = o1;
			}

			String c1 = null;
			if (cache != null)
			{
				if (a1 != null)
				{
					// Keys are cached without the row, so the text computed for the first row seen
					// is reused for every row that has the same key.
					if (!cache.TryGetValue(a1, out c1))
					{
						c1 = LookupKeyToText(a1);
						cache.Add(a1, c1);
					}
				}
				else
				{
					c1 = null;
				}
			}
			else
			{
				c1 = LookupKeyToText(a1);
			}

			if (LookupColumn != null)
			{
				((IValueToTextConverterParametersProvider)LookupColumn).SelectionPropertySource = null;
			}

			if (LookupColumn != null && o2 != null)
			{
				((IValueToTextConverterParametersProvider)LookupColumn).SelectionPropertySource = o2;
			}

			String c2 = null;
			if (cache != null)
			{
				if (a2 != null)
				{
					if (!cache.TryGetValue(a2, out c2))
					{
						c2 = LookupKeyToText(a2);
						cache.Add(a2, c2);
					}
				}
				else
				{
					c2 = null;
				}
			}
			else
			{
				c2 = LookupKeyToText(a2);
			}

			if (LookupColumn != null)
			{
				((IValueToTextConverterParametersProvider)LookupColumn).SelectionPropertySource = null;
			}

			if (c1 == c2)
			{
				return 0;
			}

			// Null text sorts before any text; for example, a null display text comes before an
			// empty one.
			if (c1 == null)
			{
				return -1;
			}
			else if (c2 == null)
			{
				return 1;
			}

			// The constructor rejects a null culture, so this culture-aware comparison is always
			// the path taken.
			if (_compareInfo != null)
			{
				return _compareInfo.Compare(c1, c2);
			}

			var ic = c1 as IComparable;
			if (ic == null)
			{
				throw new ArgumentException("Argument_ImplementIComparable");
			}

			return ic.CompareTo(c2);
		}
		#endregion IViewValueComparer

		#region Private methods

		/// <summary>
		/// Transform LookupKey to text : if LookupKey is IList, handle it too.
		/// </summary>
		/// <param name="lookupKey"></param>
		/// <returns></returns>
		private String LookupKeyToText(object lookupKey)
		{
			if (lookupKey != null)
			{
				// A list key stands for a multi-selection and is turned into text with
				// SelectedKeysToText.
				IList valueList = lookupKey as IList;
				if (valueList != null)
				{
					return _lookupManager.SelectedKeysToText(valueList);
				}
				else
				{
					return _lookupManager.KeyToText(lookupKey);
				}
			}
			else
			{
				return null;
			}
		}
		#endregion Private methods

		#endregion
	}
}
