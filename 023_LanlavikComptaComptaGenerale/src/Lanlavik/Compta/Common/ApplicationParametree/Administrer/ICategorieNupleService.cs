/*
 * Declares the WCF contract for category menu contents and per-user display preferences. Menu
 * contents and modified categories are saved together in one call. Display preferences are read
 * and written through separate operations keyed by a user id string, and category states are saved
 * with no perimeter scope.
 */
#region

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service des nuples pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICategorieNupleService : IServiceBase
    {
        /// <summary>
        /// Unlike the other saves in this document, this returns a bool inside the result. Modified
        /// categories are passed along with the add, modify and delete lists for menu contents.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> EnregistrerListeContenuMenuCategorie(IList<ContenuMenuCategorie> listeContenuMenuCategorieAjout, IList<ContenuMenuCategorie> listeContenuMenuCategorieModif, IList<ContenuMenuCategorie> listeContenuMenuCategorieSupp, IList<CategorieNuple> listeCategorieModif, Guid perimetreVersionId);

        [OperationContract]
        BusinessResult AjouterPreferenceAffichage(PreferenceAffichageCategorie preferenceAffichageCategorie);

        /// <summary>
        /// Adding and modifying a preference are separate operations, so the caller has to choose
        /// the one that applies.
        /// </summary>
        [OperationContract]
        BusinessResult ModifierPreferenceAffichageCategorie(PreferenceAffichageCategorie preferenceAffichageCategorie);

        /// <summary>
        /// The only read here that combines a perimeter scope with a user id string.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ContenuMenuCategorie>> ObtenirListeContenuMenuCategorie(List<Guid> listePerimetreAutorise, Guid perimetreVersionId, Guid? versionId, string utilisateurId);

        [OperationContract]
        BusinessResult<PreferenceAffichageCategorie> ObtenirPreferenceAffichage(string utilisateurId);

        [OperationContract]
        BusinessResult EnregistrerEtatCategorie(List<EtatCategorie> listeEtatCategorie);

        [OperationContract]
        BusinessResult<List<CategorieSimplifie>> ObtenirListeCategorieSimplifie(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);
    }
}
