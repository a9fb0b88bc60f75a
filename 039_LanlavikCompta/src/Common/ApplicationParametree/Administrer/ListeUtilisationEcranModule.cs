using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module pour la consultation de la liste des éléments grille d'un écran
    /// </summary>
    public class ListeUtilisationEcranModule : UIListModule<ElementGrilleEcran, ElementGrilleEcranView>
    {
        #region Class Properties

        /// <summary>
        /// Retourne le droit de visibilité sur les informations propres aux perimetres dominants
        /// </summary>
        public RightType DroitVisibiliteInfoDom
        {
            // Hidden whenever the active scope is not a standard one, so columns bound to this
            // right show dominant-scope data only to standard scopes.
            get
            {
                if (!VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        #endregion // Class Properties

        #region Function members

        /// <summary>
        /// Initialiser la liste
        /// </summary>
        /// <param name="ecranId"></param>
        public void Initialiser(Guid ecranId)
        {
            // Filtered by the authorised scopes and the active scope of the shared context; the
            // last argument is passed as null.
            BusinessResult<List<ElementGrilleEcran>> listeEcran = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeElementGrilleEcran(ecranId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            // On a failed result the current rows are kept unchanged rather than cleared.
            if (CheckBusinessResult(listeEcran))
            {
                this.Initialiser(listeEcran.Value);
            }          
        }

        /// <summary>
        /// Remplir la table avec la liste des éléments grille passée en paramètre
        /// </summary>
        public void Initialiser(List<ElementGrilleEcran> listeEcran)
        {
            // Replaces the displayed rows with the given list; an empty list leaves the grid
            // empty.
            CurrentEntities.LoadFrom(listeEcran);
        }

        #endregion // Function members
    }
}
