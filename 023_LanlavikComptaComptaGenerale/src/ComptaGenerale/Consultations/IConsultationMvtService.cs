using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Common;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.Stocks;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Interface du service WCF de la consultation des mouvements
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IConsultationMvtService : Lanlavik.ServiceModel.IServiceBase
    {
        #region EnregistrementMvt, MerciementPointage

        /// <summary>
        /// Enregistre une liste de mouvements 
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeMouvements">liste de mouvement en paramètre</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeMvt(Guid dossierId, List<Ecritures.Mouvement> listeMouvements);
        #endregion

        #region EnregistrementConsultationGL
        /// <summary>
        /// Enregistrer de la consultation du GL
        /// </summary>
        /// <param name="commentairesEtMvtsGL">Objet commentaire et mouvement du GL</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, DateTime>> EnregistrementConsultationGL(CommentairesEtMvtsGL commentairesEtMvtsGL);

        #endregion

        #region EnregistrementConsultationGLAnalytiqueStockAppro
        /// <summary>
        /// Enregistre les ajouts/modifs des mvt auxiliaires analytiques des fusions puis les ajouts/modifs des mouvements de stocks puis les fusions puis 
        /// génère les mouvements de stocks depuis la liste de fusion
        /// </summary>
        /// <param name="dossierId">dossier id</param>
        /// <param name="listeRepartitionAnalytiqueGenerique">Les répartitions analytiques liées aux fusions ajoutés/modifiés</param>
        /// <param name="listeMouvementLibreStockApproAjouteOuModifie">Les mouvements libre stock appro des fusions ajoutés/modifiés</param>
        /// <param name="listeMouvementLibreStockApproSupprimeId">Les mouvements libre stock appro dont les fusions ont été supprimés</param>
        /// <param name="listeMouvementStockApproAjouteOuModifie">Les mouvements stocks appro ajoutés/modifiés</param>
        /// <param name="listeFusionAjoutee">Liste des fusions à ajouter</param>
        /// <param name="listeFusionSupprimee">Liste des fusions à supprimer</param>
        /// <returns>résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerConsultationGLAnalytiqueStockAppro(Guid dossierId, List<RepartitionAnalytiqueGenerique> listeRepartitionAnalytiqueGenerique
                                                                   , List<MouvementLibreStockAppro> listeMouvementLibreStockApproAjouteOuModifie, List<Guid> listeMouvementLibreStockApproSupprimeId
                                                                   , List<MouvementStockAppro> listeMouvementStockApproAjouteOuModifie, List<DonneesFusion> listeFusionAjoutee, List<DonneesFusion> listeFusionSupprimee);
        #endregion

        #region ExportDesMouvements
        /// <summary>
        /// Exporter les mouvements à la recherche en fonction des filtres donnée en paramètre.
        /// </summary>
        /// <param name="filtreExport"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<ExportMouvement> ExporterMouvement(ExportMouvementFiltre filtreExport);
        #endregion

        #region CumulerEdition
        #region CumulerNbMvtEdition
        /// <summary>
        /// Donne le nb de mvt à prendre en compte pour l'édition des mouvements
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="intervalleCompte">Les intervalles des comptes</param>
        /// <param name="intervalleDate">Les intervalles des dates</param>
        /// <param name="sensMontant">Le sens montant</param>
        /// <param name="classeEcriture">toutes ou courantes ou Extra Comptables</param>
        /// <param name="estInclusExtraComptable">inclure ou non ExtraComptables</param>
        /// <param name="tailleCompte">Taille du compte du prestataire</param>
        /// <returns>Nombre de mouvement à prendre en compte</returns>
        [OperationContract]
        BusinessResult<int> CumulerNbMvtEdition(Guid dossierId, IntervalleDeCompte intervalleCompte, IntervalDate intervalleDate, SensMontant? sensMontant
                                              , ClasseEcriture classeEcriture, Boolean estInclusExtraComptable, int? tailleCompte);
        #endregion

        #region CumulerNbEcriEdition
        /// <summary>
        /// Donne le nb d'ecri à prendre en compte pour l'édition des mouvements
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <param name="intervalleDate">Les intervalles des dates</param>
        /// <param name="intervalleCompte1">Intervalle du comptes extremité débit</param>
        /// <param name="sensMontant1">Sens extremité débit</param>
        /// <param name="intervalleCompte2">Intervalle du comptes extremité crédit</param>
        /// <param name="sensMontant2">Sens extremité crédit</param>
        /// <param name="classeEcriture">toutes ou courantes ou Extra Comptables</param>
        /// <param name="estInclusExtraComptable">inclure ou non ExtraComptables</param>
        /// <param name="tailleCompte">Taille du compte du prestataire</param>
        /// <returns>Nombre de mouvement à prendre en compte</returns>
        [OperationContract]
        BusinessResult<int> CumulerNbEcriEdition(Guid dossierId, IntervalDate intervalleDate, IntervalleDeCompte intervalleCompte1, SensMontant? sensMontant1
                                                , IntervalleDeCompte intervalleCompte2, SensMontant? sensMontant2, ClasseEcriture classeEcriture
                                                , Boolean estInclusExtraComptable, int? tailleCompte);
        #endregion


        #region CumulerCpteTypJnxEdition
        /// <summary>
        /// Donne le premier tableau d'édition du Bilan pour le moment
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="intervalleDeCompte"></param>
        /// <param name="intervalleDate"></param>
        /// <param name="classeEcritureId"></param>
        /// <param name="estInclusExtraComptable"></param>
        /// <param name="typeJournalId"></param>
        /// <param name="typeSolde"></param>
        /// <param name="idSituation"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<CumulMvtEdition> CumulerCpteTypJnxEdition(Guid dossierId, IntervalleDeCompte intervalleDeCompte, IntervalDate intervalleDate,
                                        ClasseEcriture classeEcritureId, bool estInclusExtraComptable, TypeJournal typeJournalId, SensMontant? typeSolde, Guid idSituation);
        #endregion

        #endregion
    }
}
