/*
 * Describes the sales cash category exchange table. Names and column factories are virtual, and
 * every column read returns a new DataColumn that a caller can add to its own DataTable.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Répliquotte des attributs de la table IT_CATEG_VENTE_CAISSE.
    /// </summary>
    public class EchangeCategorieVenteCaisse
    {
        public virtual string NomTable => "CategorieVenteCaisse";

        public virtual string NomConteneur => "CategorieVenteCaisse";

        public virtual string NomEntite => "EntiteCategorieVenteCaisse";

        /// <summary>
        /// CaisseId and Id are both Guid columns with distinct names, so both can live in the same
        /// DataTable.
        /// </summary>
        public virtual DataColumn CaisseId => new DataColumn("CaisseId", typeof(System.Guid));

        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));

        public virtual DataColumn CodeTVA => new DataColumn("CodeTVA", typeof(string));

        public virtual DataColumn CodeCompte => new DataColumn("CodeCompte", typeof(string));

        public virtual DataColumn TypeQuantiteId => new DataColumn("TypeQuantiteId", typeof(int));

        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(string));

        /// <summary>
        /// Named NoOrdre here, whereas the general cash category descriptor uses Ordre for the same
        /// int type.
        /// </summary>
        public virtual DataColumn NoOrdre => new DataColumn("NoOrdre", typeof(int));

        public virtual DataColumn EstActif => new DataColumn("EstActif", typeof(bool));

        public virtual DataColumn CodeActivite => new DataColumn("CodeActivite", typeof(string));

        public virtual DataColumn DecoupeActivite => new DataColumn("DecoupeActivite", typeof(string));
    }
}
