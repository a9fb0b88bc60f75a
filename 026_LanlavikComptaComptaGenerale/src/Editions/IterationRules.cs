/*
 * Reads and accumulates values in a report iteration row, which is a dictionary from field name to
 * value, and reads typed values from a data record. The dictionary helpers only write to keys that
 * are already present, so whoever builds the row fixes its set of fields. Reads on a missing key
 * or a null value return null. Decimal reads go through ToString and decimal.TryParse, so a stored
 * value of any type that prints as a number is accepted.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class IterationRules
	{
        /// <summary>
        /// Adds a value to a running total with no percentage; see the four-argument overload for
        /// the rules.
        /// </summary>
        public static void AlimenterCumulDecimale(IDictionary<string, object> ligneIteration, string champDecimale, decimal? valeurDecimale)
        {
            AlimenterCumulDecimale(ligneIteration, champDecimale, valeurDecimale, null);
        }

        public static void AlimenterCumulDecimale(IDictionary<string, object> ligneIteration, string champDecimale, decimal? valeurDecimale, decimal? pourcentage)
        {
            // Nothing happens when the field is absent from the row or the value is null, so a
            // null amount never resets a total or creates a field.
            if (ligneIteration.ContainsKey(champDecimale) && valeurDecimale.HasValue)
            {
                if (pourcentage.HasValue)
                {
                    // The percentage is on a 0–100 scale, for example 200 with 15 gives 200 * 15 /
                    // 100 = 30 before it is added.
                    valeurDecimale = valeurDecimale.Value * pourcentage.Value / 100;
                }

                if (ligneIteration[champDecimale] == null)
                {
                    ligneIteration[champDecimale] = valeurDecimale;
                }
                else
                {
                    // The current total is read back through ObtenirDecimalValeur. If that value
                    // does not parse as a decimal, the read yields null, and null plus a value
                    // leaves the field null.
                    ligneIteration[champDecimale] = ObtenirDecimalValeur(ligneIteration, champDecimale)  + valeurDecimale.Value;            
                }
                            }
        }

        public static void AlimenterValeur(IDictionary<string, object> ligneIteration, string champ, bool valeur)
        {
            if (ligneIteration.ContainsKey(champ))
            {
                if (valeur)
                {
                    // Booleans are stored as the integers 1 and 0 rather than as bool values.
                    ligneIteration[champ] = 1;
                }
                else
                {
                    ligneIteration[champ] = 0;
                }
            }
        }

        public static void AlimenterValeur(IDictionary<string, object> ligneIteration, string champ, object valeur)
        {
            if (ligneIteration.ContainsKey(champ))
            {
                ligneIteration[champ] = valeur;
            }
        }

        public static string ObtenirStringValeur(IDictionary<string, object> ligneIteration, string champ)
        {
            if (ligneIteration.ContainsKey(champ))
            {
                var valeur = ligneIteration[champ];
                if (valeur != null)
                    return valeur.ToString();
            }
            return null;
        }

        public static decimal? ObtenirDecimalValeur(IDictionary<string, object> ligneIteration, string champ)
        {
            if (ligneIteration.ContainsKey(champ))
            {
                var valeur = ligneIteration[champ];
                if (valeur != null)
                {
                    decimal resultat = new decimal();
                    // TryParse uses the current culture, so a decimal stored as text must use that
                    // culture's separators.
                    if (decimal.TryParse(valeur.ToString(), out resultat))
                    {
                        return resultat;
                    }
                    return null;
                }   
                return null;
            }
            return null;
        }

        public static string ObtenirStringValeur(IDataRecord dataRecord, string champ)
        {
            // A database null comes back as DBNull rather than null, so this returns DBNull's
            // ToString, which is the empty string.
            if (dataRecord[champ] != null)
            {
                return dataRecord[champ].ToString();
            }

            return null;
        }

        public static decimal? ObtenirDecimalValeur(IDataRecord dataRecord, string champ)
        {
            if (dataRecord[champ] != null)
            {
                decimal resultat;
                // DBNull prints as an empty string, which does not parse, so a database null gives
                // null here.
                if (decimal.TryParse(dataRecord[champ].ToString(), out resultat))
                {
                    return resultat;
                }
                return null;
            }
            
            return null;
        }

        public static DateTime? ObtenirDateTimeValeur(IDataRecord dataRecord, string champ)
        {
            if (dataRecord[champ] != null)
            {
                if (dataRecord[champ].GetType() != typeof(DBNull))
                {
                    // Any value other than DBNull is unboxed straight to DateTime?, so the column
                    // must hold a DateTime.
                    return (DateTime?)dataRecord[champ];
                }
                return null;
            }
                                
            return null;
        }
    }
}
