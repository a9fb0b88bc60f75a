using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface du service WCF des paramètres d'affectations analytiques
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IParamAffectationService : Lanlavik.ServiceModel.IServiceBase
    {
        #region ParametresAffectations
        /// <summary>
        /// Charge la liste des paramétrages d'affectation pour un dossier et un exercice donné
        /// </summary>
        /// <param name="domaineId">Domaine id</param>
        /// <param name="dossierId">Dossier id</param>
        /// <param name="exerciceId">Exercice id</param>
        /// <param name="compteId">Compte id</param>
        /// <param name="provenance">Provenance de la répartition analytique : Journal ou comptable</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceRepartitionAnalytique provenance);
        /// <summary>
        /// This overload takes a list of account ids instead of one. WCF cannot expose two
        /// operations under the same name, so this one is published as
        /// "ChagerListParamSaisieAffect", with that spelling. Clients bind to that exact string, so
        /// renaming it breaks existing callers even though the C# method name stays the same. It
        /// returns the same result type as the single-account overload.
        /// </summary>
        [OperationContract(Name = "ChagerListParamSaisieAffect")]
        BusinessResult<List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(int domaineId, Guid dossierId, Guid exerciceId, List<Guid> listeCompteId, ProvenanceRepartitionAnalytique provenance);
        /// <summary>
        /// Enregistre la liste des paramètres d'affectation
        /// </summary>
        /// <param name="dossierId">Dossier id cible</param>
        /// <param name="exerciceId">Exercice id cible</param>
        /// <param name="compteId">Compte id du compte cible</param>
        /// <param name="listeParamSaisieAffectation">Liste des paramètres d'affectation a enregistrer</param>
        /// <param name="provenance">Provenance de la répartition analytique : Journal ou comptable</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeParamSaisieAffectation(Guid dossierId, Guid exerciceId, Guid compteId, List<ParamSaisieAffectation> listeParamSaisieAffectation, ProvenanceRepartitionAnalytique provenance);

        /// <summary>
        /// Supprime les paramétrages d"affectations
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="exerciceId">ExerciceId</param>
        /// <param name="compteId">CompteId</param>
        /// <param name="provenance">Provenance de la répartition analytique : Journal ou comptable</param>
        [OperationContract]
        BusinessResult SupprimerListeParamSaisieAffectation(Guid dossierId, Guid exerciceId, Guid compteId, ProvenanceRepartitionAnalytique provenance);
        #endregion
    }
}
