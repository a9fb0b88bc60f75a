/*
 * Column layout for bank deposits of a cash-register statement per payment mode, with owner
 * identifiers, an amount, the same amount in currency, a count and an exchange rate. Each property
 * read returns a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeRemiseBanque
    {
        /// <summary>
        /// The class is named EchangeRemiseBanque, but the table, container and entity names all
        /// use ReleveRemiseBanque, so lookups must use these strings.
        /// </summary>
        public virtual string NomTable => "ReleveRemiseBanque";
        public virtual string NomConteneur => "ReleveRemiseBanque";
        public virtual string NomEntite => "EntiteReleveRemiseBanque";

        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        public virtual DataColumn ModeReglementId => new DataColumn("ModeReglementId", typeof(System.Guid));
        public virtual DataColumn Montant => new DataColumn("Montant", typeof(decimal));
        public virtual DataColumn MontantDevise => new DataColumn("MontantDevise", typeof(decimal));
        public virtual DataColumn Nombre => new DataColumn("Nombre", typeof(int));
        public virtual DataColumn TauxChange => new DataColumn("TauxChange", typeof(decimal));
    }
}
