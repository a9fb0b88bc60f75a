/*
 * String constants for edition queries: column names and tempdb table prefixes.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class CstEditions
    {
        public static readonly string ROWNUMBER = "CompteurLigne";
        /// <summary>
        /// RADICALTABLETEMPO repeats this prefix as its own literal, so the two must be changed
        /// together.
        /// </summary>
        public static readonly string TEMPDB = "tempdb.dbo.";

        /// <summary> Concaténation de TempDB."radical d'une table" + _</summary>
        public static readonly string RADICALTABLETEMPO = "tempdb.dbo.EDTemp_";
        public static readonly string ID = "ID";
    }
}
