/*
 * Column layout for stock lines of a cash-register statement per payment mode, with owner
 * identifiers, its own Id, an amount, a currency amount, a count, an exchange rate and an int
 * TypeStockId. Each read of a column property builds a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeStockCaisse
    {
        public virtual string NomTable => "StockCaisse";
        public virtual string NomConteneur => "StockCaisse";
        public virtual string NomEntite => "EntiteStockCaisse";
        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        public virtual DataColumn ModeReglementId => new DataColumn("ModeReglementId", typeof(System.Guid));
        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        public virtual DataColumn Montant => new DataColumn("Montant", typeof(decimal));
        public virtual DataColumn MontantDevise => new DataColumn("MontantDevise", typeof(decimal));
        public virtual DataColumn Nombre => new DataColumn("Nombre", typeof(int));
        public virtual DataColumn TauxChange => new DataColumn("TauxChange", typeof(decimal));
        /// <summary>
        /// Apart from Id, TypeStockId is the only column this layout adds to those of
        /// EchangeRemiseBanque.
        /// </summary>
        public virtual DataColumn TypeStockId => new DataColumn("TypeStockId", typeof(int));
    }
}
