/*
 * Defines the WCF contract for administering ParamEcran screens and the data attached to them:
 * grid elements, cascading reassignment rules, validation rules, and filtered or sorted
 * business-class relations. Screens are saved through EnregistrerListeParamEcran, which takes
 * added, modified and removed lists plus an InformationFormulePourModificationEcran. Reads are
 * keyed by ecranId or by perimeter ids, with perimetreVersionId and, in all but one case, an
 * optional versionId.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IEcranAdministrationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IEcranAdministrationServiceDynamic_ForWCF {
        
        /// <summary>
        /// The formula information travels in the same request as the three screen lists, so screen
        /// changes and formula changes reach the service together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamEcran(System.Collections.Generic.IList<ParamEcran> listeEcranAjoute, System.Collections.Generic.IList<ParamEcran> listeEcranModifie, System.Collections.Generic.IList<ParamEcran> listeEcranSupprime, InformationFormulePourModificationEcran ensembleFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ElementGrilleEcran>> ObtenirListeElementGrilleEcran(System.Guid ecranId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamEcran>> ObtenirListeParamEcranSelonPerimetre(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Returns a single ParamEcran, not a list, for a data item identified by both donneeId and
        /// donneeCodeMetier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ParamEcran> ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(System.Guid donneeId, string donneeCodeMetier, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// The only read in this contract without an optional versionId, so it is scoped by ecranId
        /// and perimetreVersionId alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamRegleReaffectationCascade>> ObtenirListeParamRegleReaffectationCascade(System.Guid ecranId, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Takes code and titre as strings plus two perimeter ids, perimetreId and
        /// perimetreIdActif. It returns a plain BusinessResult, so the outcome is read from the
        /// result object rather than from a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult VerifierUnicite(string code, string titre, System.Guid perimetreId, System.Guid ecranId, System.Guid perimetreIdActif);
        
        /// <summary>
        /// Takes a sequence of screen ids and answers with a List of Guids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeEcranUtilise(System.Collections.Generic.IEnumerable<System.Guid> listeEcranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// The rules arrive bundled in one EnsembleListesReglesOrigineDeclenchement object. Unlike
        /// the other save in this contract, this one also accepts an optional versionId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamRegleSuppressionReaffectation(EnsembleListesReglesOrigineDeclenchement listesPourMAJOrigineDeclenchement, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// This read and the two that follow share the same arguments (ecranId, perimetreVersionId,
        /// optional versionId) and differ only in the list type they return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltreePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<RelationClasseMetierTriee>> ObtenirListeRelationClasseMetierTrieePourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamRegleValidation>> ObtenirListeRegleValidationPourEcranId(System.Guid ecranId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
    }
}
