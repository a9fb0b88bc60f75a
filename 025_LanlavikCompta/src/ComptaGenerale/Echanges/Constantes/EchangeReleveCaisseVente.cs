/*
 * Column layout for one sales line of a cash-register statement, identified by dossier, domain,
 * register, statement and sales-category columns, with decimal amounts, a rate and two quantities.
 * No Id column is declared here. Each property builds a new DataColumn per read.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeReleveCaisseVente
    {
        public virtual string NomTable => "ReleveCaisseVente";
        public virtual string NomConteneur => "ReleveCaisseVente";
        public virtual string NomEntite => "EntiteReleveCaisseVente";
        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        public virtual DataColumn CategorieVenteCaisseId => new DataColumn("CategorieVenteCaisseId", typeof(System.Guid));
        /// <summary>
        /// MontantTTC, MontantHT and MontantTVA are stored as separate columns, so their
        /// consistency is not enforced by the layout itself.
        /// </summary>
        public virtual DataColumn MontantTTC => new DataColumn("MontantTTC", typeof(decimal));
        public virtual DataColumn MontantHT => new DataColumn("MontantHT", typeof(decimal));
        public virtual DataColumn MontantTVA => new DataColumn("MontantTVA", typeof(decimal));
        public virtual DataColumn TauxTVA => new DataColumn("TauxTVA", typeof(decimal));
        public virtual DataColumn Quantite1 => new DataColumn("Quantite1", typeof(decimal));
        public virtual DataColumn Quantite2 => new DataColumn("Quantite2", typeof(decimal));
    }
}
