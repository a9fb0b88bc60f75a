/*
 * Orders loans for display by account code, then realisation date, then order number, then loan
 * number; the loan lookup uses it to sort its list.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    public class EmpruntComparer : IComparer<EmpruntPourListeVisuel>
    {
        public int Compare(EmpruntPourListeVisuel x, EmpruntPourListeVisuel y)
        {
            // Equal account codes (a case-sensitive check) go on to the date tiebreak; different
            // codes fall to the case-insensitive comparison at the end.
            if (string.Equals(x.Cpt, y.Cpt))
            {
                if (DateHelper.IsEqualTo(x.DateRealisation, y.DateRealisation))
                {
                    // On the same date a higher NumeroOrdre sorts later, so 2 against 1 gives 1;
                    // equal order numbers fall through to the loan number.
                    if (x.NumeroOrdre == y.NumeroOrdre)
                    {
                        // A missing number sorts first and two missing numbers are equal;
                        // otherwise numbers compare with OrdinalIgnoreCase.
                        if (x.Numero == null && y.Numero == null)
                        {
                            return 0;
                        }

                        if (x.Numero == null)
                        {
                            return -1;
                        }

                        if (y.Numero == null)
                        {
                            return 1;
                        }

                        return x.Numero.CompareTo(y.Numero, StringComparison.OrdinalIgnoreCase);
                    }
                    else if (x.NumeroOrdre > y.NumeroOrdre)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // Dates differ here; a null date sorts before any non-null date, otherwise
                    // both are read through Value.
                    if (!x.DateRealisation.HasValue)
                    {
                        return -1;
                    }

                    if (!y.DateRealisation.HasValue)
                    {
                        return 1;
                    }

                    // The later date sorts after; any other outcome, reached only once the dates
                    // are known to differ, gives -1.
                    if (DateHelper.IsGreaterThan(x.DateRealisation.Value, y.DateRealisation.Value))
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return string.Compare(x.Cpt, y.Cpt, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
