/*
 * Declares the WCF contract for screen settings in administration. It covers saving screens,
 * reading grid elements, reading cascade reassignment and validation rules, and reading the
 * business-class relations filtered or sorted for one screen. Most reads take perimeter ids, a
 * perimetreVersionId and a nullable versionId. The per-screen rule and relation reads take only
 * the screen id and the version values. Saves and checks return a plain BusinessResult for the
 * caller to inspect.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service des écrans pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEcranAdministrationService : IServiceBase
    {
        /// <summary>
        /// Sends added, modified and removed screens in one call, together with the formula
        /// information that goes with the change.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeParamEcran(IList<ParamEcran> listeEcranAjoute, IList<ParamEcran> listeEcranModifie, IList<ParamEcran> listeEcranSupprime,
            InformationFormulePourModificationEcran ensembleFormule, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);

        /// <summary>
        /// Récupérer la liste des éléments d'une grille.
        /// </summary>
        /// <param name="ecranId"></param>
        /// <param name="listePerimetreId"></param>
        /// <param name="perimetreVersionId"></param>
        /// <param name="versionId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ElementGrilleEcran>> ObtenirListeElementGrilleEcran(Guid ecranId, List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<ParamEcran>> ObtenirListeParamEcranSelonPerimetre(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// The data item is identified by both its id and its business code string, and the answer
        /// is a single ParamEcran, not a list.
        /// </summary>
        [OperationContract]
        BusinessResult<ParamEcran> ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(Guid donneeId, string donneeCodeMetier, List<Guid> listePerimetreId,
            Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<ParamRegleReaffectationCascade>> ObtenirListeParamRegleReaffectationCascade(Guid ecranId, Guid perimetreVersionId);

        /// <summary>
        /// Takes two perimeter ids, perimetreId and perimetreIdActif, and no version. The outcome
        /// must be read from the returned result itself, since it carries no value.
        /// </summary>
        [OperationContract]
        BusinessResult VerifierUnicite(string code, string titre, Guid perimetreId, Guid ecranId, Guid perimetreIdActif);

        /// <summary>
        /// Takes a set of screen ids and returns a list of Guid rather than a flag for each screen.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Guid>> ObtenirListeEcranUtilise(IEnumerable<Guid> listeEcranId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// The only save in this file that also takes a nullable versionId.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeParamRegleSuppressionReaffectation(EnsembleListesReglesOrigineDeclenchement listesPourMAJOrigineDeclenchement,
            IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltreePourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<RelationClasseMetierTriee>> ObtenirListeRelationClasseMetierTrieePourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId);

        [OperationContract]
        BusinessResult<List<ParamRegleValidation>> ObtenirListeRegleValidationPourEcranId(Guid ecranId, Guid perimetreVersionId, Guid? versionId);
    }
}
