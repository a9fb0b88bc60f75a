/*
 * Defines the WCF contract for menu content (ContenuMenuCategorie), per-user display preferences
 * (PreferenceAffichageCategorie), EtatCategorie states and CategorieSimplifie listings.
 * Preferences are read by a string utilisateurId. Menu content is read with perimeter ids,
 * perimetreVersionId, an optional versionId and the same kind of string user id. Category listings
 * need only the perimeter and version arguments.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="ICategorieNupleService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICategorieNupleServiceDynamic_ForWCF {
        
        /// <summary>
        /// Unlike EnregistrerEtatCategorie, this save answers with BusinessResult&lt;bool&gt;. Next
        /// to the three content lists, it also receives modified CategorieNuple items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EnregistrerListeContenuMenuCategorie(System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieAjout, System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieModif, System.Collections.Generic.IList<ContenuMenuCategorie> listeContenuMenuCategorieSupp, System.Collections.Generic.IList<CategorieNuple> listeCategorieModif, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Adding and modifying a preference are separate operations. Neither takes a utilisateurId
        /// argument, unlike ObtenirPreferenceAffichage.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterPreferenceAffichage(PreferenceAffichageCategorie preferenceAffichageCategorie);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierPreferenceAffichageCategorie(PreferenceAffichageCategorie preferenceAffichageCategorie);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ContenuMenuCategorie>> ObtenirListeContenuMenuCategorie(System.Collections.Generic.List<System.Guid> listePerimetreAutorise, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId, string utilisateurId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<PreferenceAffichageCategorie> ObtenirPreferenceAffichage(string utilisateurId);
        
        /// <summary>
        /// Takes only the EtatCategorie list, with no perimeter or version scope.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerEtatCategorie(System.Collections.Generic.List<EtatCategorie> listeEtatCategorie);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieSimplifie>> ObtenirListeCategorieSimplifie(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
    }
}
