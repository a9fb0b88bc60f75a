/*
 * Describes the category exchange table: three names and typed DataColumn factories. Each factory
 * returns a new column on every read, so the same definition can be added to several DataTables,
 * and every member is virtual for subclasses to override.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Répliquotte des attributs de la table IK_CATEGORIE.
    /// </summary>
    public class EchangeCategorie
    {
        public virtual string NomTable => "Categorie";

        public virtual string NomConteneur => "Categorie";

        public virtual string NomEntite => "EntiteCategorie";

        public virtual DataColumn IdFonctionnel => new DataColumn("IdFonctionnel", typeof(System.Guid));

        public virtual DataColumn Libelle => new DataColumn("Libelle", typeof(string));

        public virtual DataColumn EstSupprime => new DataColumn("EstSupprime", typeof(bool));

        public virtual DataColumn RubriqueIdFonctionnel => new DataColumn("RubriqueIdFonctionnel", typeof(System.Guid));

        public virtual DataColumn NomIcone => new DataColumn("NomIcone", typeof(string));

        /// <summary>
        /// The property name and the column name differ: code reads CodeTypeTauxTVA but the column
        /// is named TypeTauxTVACode, so any lookup by column name must use TypeTauxTVACode.
        /// </summary>
        public virtual DataColumn CodeTypeTauxTVA => new DataColumn("TypeTauxTVACode", typeof(string));

        public virtual DataColumn TauxLibre => new DataColumn("TauxLibre", typeof(decimal));

        public virtual DataColumn EstCategorieConsultation => new DataColumn("EstCategorieConsultation", typeof(bool));

        public virtual DataColumn EstCategorieReleveBancaire => new DataColumn("EstCategorieReleveBancaire", typeof(bool));

    }
}
