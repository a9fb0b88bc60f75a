using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.AffichageCompteOrphelin;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Module d'affichage des orphelins programme travail
    /// </summary>
    public class AffichageCompteOrphelinModule : UIListModule<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public AffichageCompteOrphelinModule()
            : base(Lanlavik.Windows.Data.UIModuleBaseOptions.ReadOnly)
        {
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Initialisation des orphelins
        /// </summary>
        /// <param name="listeOrphelins">Liste des orphelins</param>
        public void InitialiserContexte(List<ProgTrvBrancheIntervCpt> listeOrphelins)
        {
            // Appends, not replaces: calling this twice on the same module shows both lists. A
            // null list makes AddRange throw.
            CurrentEntities.AddRange(listeOrphelins);
        }

        #endregion
    }
}
