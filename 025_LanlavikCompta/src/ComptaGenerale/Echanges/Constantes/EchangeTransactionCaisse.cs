/*
 * Column layout for transactions of a cash-register statement per payment mode. A row can name a
 * destination register and that register's statement date. It also has an int transaction type, an
 * amount, a currency amount, a count and an exchange rate. Each property read builds a new
 * DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeTransactionCaisse
    {
        public virtual string NomTable => "TransactionCaisse";
        public virtual string NomConteneur => "TransactionCaisse";
        public virtual string NomEntite => "EntiteTransactionCaisse";

        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        public virtual DataColumn ModeReglementId => new DataColumn("ModeReglementId", typeof(System.Guid));
        /// <summary>
        /// CaisseDestinationId is a Guid and DateReleveCaisseDestination a DateTime; under the
        /// default AllowDBNull, both can stay DBNull for rows without a destination.
        /// </summary>
        public virtual DataColumn CaisseDestinationId => new DataColumn("CaisseDestinationId", typeof(System.Guid));
        public virtual DataColumn DateReleveCaisseDestination => new DataColumn("DateReleveCaisseDestination", typeof(System.DateTime));
        public virtual DataColumn TypeTransactionId => new DataColumn("TypeTransactionId", typeof(int));
        public virtual DataColumn Montant => new DataColumn("Montant", typeof(decimal));
        public virtual DataColumn MontantDevise => new DataColumn("MontantDevise", typeof(decimal));
        public virtual DataColumn Nombre => new DataColumn("Nombre", typeof(int));
        public virtual DataColumn TauxChange => new DataColumn("TauxChange", typeof(decimal));
    }
}
