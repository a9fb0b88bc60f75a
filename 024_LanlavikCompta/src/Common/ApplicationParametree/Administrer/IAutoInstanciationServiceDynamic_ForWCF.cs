/*
 * Defines the WCF contract for reading and saving AutoInstanciation entries and their
 * ParamAutoInstanciation settings. The listing is scoped by perimeter ids, perimetreVersionId and
 * an optional versionId. The save carries both kinds of item in one request, each split into
 * added, modified and removed lists.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IAutoInstanciationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IAutoInstanciationServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AutoInstanciation>> ObtenirListeAutoInstanciation(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Takes six lists in a fixed order: three for AutoInstanciation first, then three for
        /// ParamAutoInstanciation. Swapping lists within a group still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeAutoInstanciation(System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAAjouter, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationAModifier, System.Collections.Generic.IList<AutoInstanciation> listeAutoInstanciationASupprimer, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAAjouter, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationAModifier, System.Collections.Generic.IList<ParamAutoInstanciation> listeParamAutoInstanciationASupprimer, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Answers with a bool for one classeMetierId and, unlike the listing, takes no perimeter
        /// id list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierClasseMetierUtiliseeDansAutoInstanciation(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
    }
}
