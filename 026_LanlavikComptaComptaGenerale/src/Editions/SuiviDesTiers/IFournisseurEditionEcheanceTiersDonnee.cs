using System;
using System.Collections.Generic;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    /// <summary>
    /// Supplies data for the third-party due and overdue report. ObtenirDicoEcheanceReglement
    /// returns no data, so its output lands in the two dictionaries passed in, keyed by account id:
    /// one for due items, one for payments. The three account ranges it needs come from
    /// ObtenirIntervalleCompte.
    /// </summary>
    public interface IFournisseurEditionEcheanceTiersDonnee
    {
        /// <summary>
        /// Obtenir dictionnaire des échéances et des réglements
        /// </summary>
        /// <param name="parametre"></param>
        /// <param name="listeEcheanceBrut"></param>
        /// <param name="dicoCompteIdEcheance"></param>
        /// <param name="dicoCompteIdReglement"></param>
        /// <param name="intervalleCompte24"></param>
        /// <param name="intervalleCompte71"></param>
        /// <param name="intervalleCompte72"></param>
        /// <returns></returns>
        BusinessResult ObtenirDicoEcheanceReglement(ParametresRequetage parametre, List<EcheancePourEdition> listeEcheanceBrut, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdEcheance, Dictionary<Guid, List<EcheancePourEdition>> dicoCompteIdReglement, IntervalleCompte intervalleCompte24, IntervalleCompte intervalleCompte71, IntervalleCompte intervalleCompte72);

        /// <summary>
        /// Recuperer intervalle compte
        /// </summary>
        BusinessResult<IntervalleCompte> ObtenirIntervalleCompte(Guid dossierId, Int16 codeIntervalle);

        /// <summary>
        /// Mettre à jour la table temporaire du montant échu non échu
        /// </summary>
        BusinessResult MettreAJourTableTemporaireSuiteCalcul(List<EcheancePourEdition> listeEcheanceModifie);

        /// <summary>
        /// Mettre à jour la table temporaire des compte
        /// </summary>
        BusinessResult MettreAJourTableTemporaireMontantEchu(Dictionary<Guid, CompteMontantEchuNonEchu> dicoCompteMontantEchuNonEchu);
    }
}
