using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface du service des supports analytiques
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ISupportAnalytiqueService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Charge la liste de dossierId contenant une affectation cassée
        /// </summary>
        /// <returns>BusinessResult de liste de dossierId</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeDossierIdAvecAffectationCassee();

        /// <summary>
        /// Corrige les affectations du dossiers avec le dossierId
        /// </summary>
        /// <param name="dossierId">Id du dossier traite</param>
        /// <returns>Résultat de la correction des affectations</returns>
        [OperationContract]
        BusinessResult<RetourCorrectionAffectationsDossier> CorrigerAffectationsDossier(Guid dossierId);
    }
}
