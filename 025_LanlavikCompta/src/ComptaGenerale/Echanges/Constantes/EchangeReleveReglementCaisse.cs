/*
 * Column layout for the per-payment-mode totals of a cash-register statement. A row holds the
 * owner identifiers, a ModeReglementId, and theoretical against observed float and payment
 * figures. It gives each figure both in base amount and in currency (the MontantDevise columns),
 * plus counts and an exchange rate. No Id column is declared, and each property read yields a new
 * DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeReleveReglementCaisse
    {
        public virtual string NomTable => "ReleveReglementCaisse";
        public virtual string NomConteneur => "ReleveReglementCaisse";
        public virtual string NomEntite => "EntiteReleveReglementCaisse";

        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        public virtual DataColumn ModeReglementId => new DataColumn("ModeReglementId", typeof(System.Guid));
        public virtual DataColumn FondTheorique => new DataColumn("FondTheorique", typeof(decimal));
        public virtual DataColumn MontantDeviseFondConstate => new DataColumn("MontantDeviseFondConstate", typeof(decimal));
        public virtual DataColumn MontantDeviseReglementTheorique => new DataColumn("MontantDeviseReglementTheorique", typeof(decimal));
        public virtual DataColumn MontantDeviseTheorique => new DataColumn("MontantDeviseTheorique", typeof(decimal));
        public virtual DataColumn MontantFondConstate => new DataColumn("MontantFondConstate", typeof(decimal));
        /// <summary>
        /// NbFondConstate and NbFondTheorique are int counts, while every amount column is decimal.
        /// </summary>
        public virtual DataColumn NbFondConstate => new DataColumn("NbFondConstate", typeof(int));
        public virtual DataColumn NbFondTheorique => new DataColumn("NbFondTheorique", typeof(int));
        public virtual DataColumn ReglementTheorique => new DataColumn("ReglementTheorique", typeof(decimal));
        /// <summary>
        /// TauxChange is stored per row beside both the base and the Devise amounts; the layout
        /// does not derive one from the other.
        /// </summary>
        public virtual DataColumn TauxChange => new DataColumn("TauxChange", typeof(decimal));
    }
}
