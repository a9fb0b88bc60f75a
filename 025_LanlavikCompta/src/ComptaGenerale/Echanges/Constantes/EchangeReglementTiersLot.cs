/*
 * Describes the ReglementTiersLot exchange table as a static class: fixed names and seventeen
 * column factories. Each getter builds a new DataColumn per read, so columns given to one table
 * never clash with another's. Nothing here is virtual, so these definitions can't be changed
 * through inheritance.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public static class EchangeReglementTiersLot
    {
        public static string NomTable => "ReglementTiersLot";

        public static string NomConteneur => "ReglementTiersLot";

        public static string NomEntite => "EntiteReglementTiersLot";

        /// <summary>
        /// Identifier columns are Guid, while the type and status identifiers below are int columns
        /// that hold numeric codes.
        /// </summary>
        public static DataColumn Id => new DataColumn("Id", typeof(Guid));
        public static DataColumn DossierId => new DataColumn("DossierId", typeof(Guid));
        public static DataColumn TypeTiersId => new DataColumn("TypeTiersId", typeof(int));
        public static DataColumn CompteReglementId => new DataColumn("CompteReglementId", typeof(Guid));
        public static DataColumn NoCompteReglement => new DataColumn("NoCompteReglement", typeof(string));
        public static DataColumn TypeReglementId => new DataColumn("TypeReglementId", typeof(int));
        public static DataColumn StatutReglementId => new DataColumn("StatutReglementId", typeof(int));
        /// <summary>
        /// A DataColumn accepts DBNull by default, so a row may leave any of these DateTime values
        /// empty.
        /// </summary>
        public static DataColumn DateGeneration => new DataColumn("DateGeneration", typeof(DateTime));
        public static DataColumn DateDebutEcheance => new DataColumn("DateDebutEcheance", typeof(DateTime));
        public static DataColumn DateFinEcheance => new DataColumn("DateFinEcheance", typeof(DateTime));
        public static DataColumn EstDetailMvtsTiers => new DataColumn("EstDetailMvtsTiers", typeof(bool));
        public static DataColumn EstGenererUnRrgltParTiers => new DataColumn("EstGenererUnRrgltParTiers", typeof(bool));
        public static DataColumn DateEcheanceTraite => new DataColumn("DateEcheanceTraite", typeof(DateTime));
        public static DataColumn DateVirement => new DataColumn("DateVirement", typeof(DateTime));
        public static DataColumn DateExecutionVirement => new DataColumn("DateExecutionVirement", typeof(DateTime));
        public static DataColumn NbEcheances => new DataColumn("NbEcheances", typeof(int));
        /// <summary>
        /// Decimal keeps the amount exact and avoids binary floating-point rounding.
        /// </summary>
        public static DataColumn Montant => new DataColumn("Montant", typeof(decimal));
    }
}
