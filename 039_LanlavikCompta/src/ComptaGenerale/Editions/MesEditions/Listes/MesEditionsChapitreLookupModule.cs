using System.Collections.Generic;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Listes
{
    /// <summary>
    /// Classe représentant le module de lookup des chapitres des mes editions
    /// </summary>
    public class MesEditionsChapitreLookupModule : UICustomLookupModule<MesEditionsChapitreLookupModule, MesEditionsChapitre, System.Guid, MesEditionsChapitreLookupParams>
    {
        #region Méthodes

        /// <summary>
        /// Méthode retournant une instance de l'entité chapitre à partir de son Id
        /// </summary>
        /// <param name="key">Id de l'entité chapitre</param>
        /// <returns>Instance de l'entité chapitre</returns>
        protected override MesEditionsChapitre KeyToEntity(System.Guid key)
        {
            MesEditionsChapitre mesEditionsChapitre = null;
            // With no chapter list, every key resolves to null.
            if (Params.Entity.ListeMesEditionsChapitre != null)
            {
                // object.Equals compares the boxed Guid values, so a key matches by value. The
                // first chapter with that Id is returned, or null if none matches.
                mesEditionsChapitre = Params.Entity.ListeMesEditionsChapitre.Find(chapitre => object.Equals(chapitre.Id, key));
            }
            return mesEditionsChapitre;
        }

        /// <summary>
        /// Méthode retournant une liste d'entités
        /// </summary>
        /// <returns>Liste d'entités</returns>
        protected override IEnumerable<MesEditionsChapitre> LoadEntities()
        {
            // An empty list is returned when there are no chapters, so the lookup never receives
            // null.
            List<MesEditionsChapitre> listeChapitre = new List<MesEditionsChapitre>();

            if (Params.Entity.ListeMesEditionsChapitre != null)
            {
                // The caller's list itself is returned, not a copy.
                listeChapitre = Params.Entity.ListeMesEditionsChapitre;
            }

            return listeChapitre;
        }

        /// <summary>
        /// Méthode retournant le libellé à afficher dans les labels
        /// </summary>
        /// <param name="view">Entitéview</param>
        /// <returns>Le libellé</returns>
        protected override string ViewToText(EntityViewBase<MesEditionsChapitre> view)
        {
            // Chapters are displayed by their name only.
            return view.Entity.Libelle;
        }

        #endregion
    }
}
