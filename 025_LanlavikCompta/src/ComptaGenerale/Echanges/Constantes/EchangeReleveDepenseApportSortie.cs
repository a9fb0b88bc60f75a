/*
 * Column layout for the ReleveDepenseApportSortie table. It has the four owner identifiers, its
 * own Id, a payment mode and a general category as Guids, and a label. It also has the same
 * decimal amount, rate and quantity columns as the sales layout. Properties are virtual, and each
 * read returns a new DataColumn.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeReleveDepenseApportSortie
    {
        public virtual string NomTable => "ReleveDepenseApportSortie";
        public virtual string NomConteneur => "ReleveDepenseApportSortie";
        public virtual string NomEntite => "EntiteReleveDepenseApportSortie";

        public virtual DataColumn DossierId => new DataColumn("DossierId", typeof(System.Guid));
        public virtual DataColumn DomaineId => new DataColumn("DomaineId", typeof(int));
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));
        public virtual DataColumn ReleveCaisseId => new DataColumn("ReleveCaisseId", typeof(System.Guid));
        /// <summary>
        /// Unlike the sales layout, this one declares its own Id, after the owner identifiers; a
        /// DataTable orders its columns by the order they are added, not by this declaration order.
        /// </summary>
        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));
        public virtual DataColumn ModeReglementId => new DataColumn("ModeReglementId", typeof(System.Guid));
        public virtual DataColumn CategorieGeneraleCaisseId => new DataColumn("CategorieGeneraleCaisseId", typeof(System.Guid));
        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(System.String));
        public virtual DataColumn MontantTTC => new DataColumn("MontantTTC", typeof(decimal));
        public virtual DataColumn MontantHT => new DataColumn("MontantHT", typeof(decimal));
        public virtual DataColumn MontantTVA => new DataColumn("MontantTVA", typeof(decimal));
        public virtual DataColumn TauxTVA => new DataColumn("TauxTVA", typeof(decimal));
        public virtual DataColumn Quantite1 => new DataColumn("Quantite1", typeof(decimal));
        public virtual DataColumn Quantite2 => new DataColumn("Quantite2", typeof(decimal));
    }
}
