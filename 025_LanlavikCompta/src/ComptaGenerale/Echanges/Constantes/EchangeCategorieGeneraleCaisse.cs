/*
 * Describes the general cash category exchange table with virtual names and column factories. Each
 * column getter creates a new DataColumn, so the result can join any DataTable.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Répliquotte des attributs de la table IT_CATEG_GENE_CAISSE.
    /// </summary>
    public class EchangeCategorieGeneraleCaisse
    {
        public virtual string NomTable => "CategorieGeneraleCaisse";

        public virtual string NomConteneur => "CategorieGeneraleCaisse";

        public virtual string NomEntite => "EntiteCategorieGeneraleCaisse";

        /// <summary>
        /// Two Guid columns coexist here: Id and IdFonctionnel, each with its own name, so both fit
        /// in one DataTable.
        /// </summary>
        public virtual DataColumn Id => new DataColumn("Id", typeof(System.Guid));

        public virtual DataColumn CodeCompte => new DataColumn("CodeCompte", typeof(string));

        public virtual DataColumn CodeTVA => new DataColumn("CodeTVA", typeof(string));

        public virtual DataColumn TypeQuantiteId => new DataColumn("TypeQuantiteId", typeof(int));

        /// <summary>
        /// Typed short, not int like TypeQuantiteId, so every value stored in this column must fit
        /// in an Int16.
        /// </summary>
        public virtual DataColumn TypeCategorieCaisseId => new DataColumn("TypeCategorieCaisseId", typeof(short));

        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(string));

        public virtual DataColumn Ordre => new DataColumn("Ordre", typeof(int));

        public virtual DataColumn ParDefaut => new DataColumn("ParDefaut", typeof(bool));


        public virtual DataColumn IdFonctionnel => new DataColumn("IdFonctionnel", typeof(System.Guid));

    }
}
