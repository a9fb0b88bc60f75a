using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Interface du service WCF de la balance
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IBalanceService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Sauve le cumul balance
        /// </summary>
        /// <param name="listeBalance">Balance</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult SauverCumulBalance(List<Balance> listeBalance);

        /// <summary>
        /// Calcul la balance du compte donné
        /// </summary>
        /// <param name="paramCalculCpt">Donn&eacute;e n&eacute;cessaire au calcul</param>
        /// <param name="listeIntervalleDeCpt">Liste des intervalles de comptes</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ResultatCalculCptBalance>> CalculSoldeCptBalance(ParamCalculCptBalance paramCalculCpt, List<IntervalleDeCompte> listeIntervalleDeCpt = null);

        /// <summary>
        /// Charge la liste des paramètres de l'affichage de la balance
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="typeDossier">Type du dossier</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ParamSousTotalBalance>> ChargerParamVisuelBalance(Guid dossierId, String typeDossier);

        /// <summary>
        /// Exporte la balance en fonction du filtre du lance
        /// </summary>
        /// <param name="filtre">Le filtre de la balance</param>
        /// <returns>Balance à exporter</returns>
        [OperationContract]
        BusinessResult<ExportBalance> ExporterBalance(ExportBalanceFiltre filtre);

        /// <summary>
        /// Charge la liste des balances en fonction du dossier, periodeId, intervalleCompte et taille du compte
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="periodeExoId">L'identifiant du période de l'exercice</param>
        /// <param name="intervalleCompte">L'intervalle du compte</param>
        /// <param name="tailleCompteDossier">t^aille du compte du dossier</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Balance>> ClotureChargerBalancePourANouveaux(Guid dossierId, Guid periodeExoId, IntervalleCompte intervalleCompte, Int32 tailleCompteDossier);

        /// <summary>
        /// Deletes the stored balance of one situation period in a folder. The period id identifies
        /// the situation whose balance is removed, and the folder id scopes the deletion.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerBalanceSituation(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Recomputes the monthly balances of a folder. The fiscal year is nullable, so callers may
        /// omit it; what a null value covers is decided by the service implementation, not by this
        /// contract.
        /// </summary>
        [OperationContract]
        BusinessResult RecalculerBalanceMensuelle(Guid dossierId, Guid? exerciceId);

        /// <summary>
        /// Recomputes the balance of one situation period. Unlike the other recompute operations,
        /// it requires an explicit domain id.
        /// </summary>
        [OperationContract]
        BusinessResult RecalculerBalanceSituation(int domaineId, Guid dossierId, Guid periodeSituationId);

        /// <summary>
        /// Recomputes the balances of a whole folder, with no period or year filter.
        /// </summary>
        [OperationContract]
        BusinessResult RecalculerBalances(Guid dossierId);
    }
}
