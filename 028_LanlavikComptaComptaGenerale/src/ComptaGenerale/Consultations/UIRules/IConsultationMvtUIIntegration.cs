using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Règle d'intégration pour le contrôle "ConsultationMvtUIControl".
    /// </summary>
    public interface IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Méthode permettant de passer une nouvelle écriture à l'UI.
        /// </summary>
        /// <param name="ecriture">Ecriture à passer à l'UI.</param>
        void NouvelleEcritureUI(EcritureConsultationMvtUI ecriture);

        /// <summary>
        /// Méthode permettant d'obtenir l'écriture UI.
        /// </summary>
        /// <param name="ecritureId">Identifiant de l'écriture.</param>
        EcritureConsultationMvtUI ObtenirEcritureUI(Guid ecritureId);

        /// <summary>
        /// Méthode permettant d'obtenir la liste des comptes pour cette ecriture.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="listeCompteId">Liste des comptes.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des comptes demandé.</returns>
        BusinessResult<List<string>> ObtenirListeNumeroCompte(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId);

        /// <summary>
        /// Méthode permettant de completer la ligne pour l'UI avec toutes les infos complémentaire. 
        /// </summary>
        /// <param name="ligne">Ligne consultation à compléter.</param>
        BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne);

        /// <summary>
        /// Méthode permettant de récupérer la liste des comptes.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des comptes demandé.</returns>
        BusinessResult<IEnumerable<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Méthode permettant de récupérer le niveau de contenu d'un compte (Complet, Général)
        /// </summary>
        /// <returns>Niveau de contenu du compte</returns>
        NiveauContenuCompte ObtenirNiveauContenuCompte();

        /// <summary>
        /// Méthode permettant de récupérer la liste des intervalles.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="listeCode">Liste des codes.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des intervallesdemandé.</returns>
        BusinessResult<List<IntervalleCompte>> ChargerListeIntervalle(Guid dossierId, List<short> listeCode);

        /// <summary>
        /// Méthode permettant de récupérer un intervalle par son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="code">Code de l'intervalle.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant l'intervalle.</returns>
        BusinessResult<IntervalleCompte> ChargerIntervalle(Guid dossierId, short code);

        /// <summary>
        /// Méthode permettant de récupérer un compte en fonction de son id
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="compteId">Identifiant du compte.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des comptes demandé.</returns>
        BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Méthode permettant de récupérer la liste des activités.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="axeId">Identifiant de l'axes.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des activités demandé.</returns>
        BusinessResult<IEnumerable<Activite>> ChargerListeActivite(Guid dossierId, Guid exerciceId, Guid axeId);

        /// <summary>
        /// Charger l'objet <see cref="Axe"/> en fonction de son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="axeId">Identifiant de l'axe à charger.</param>
        /// <returns>Une instance de <see cref="BusinessResult{Axe}"/> contenant les données demandées.</returns>
        BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, Guid axeId);

        /// <summary>
        /// Méthode permettant de récupérer un mode de règlement en fonction de son id
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="modeReglement">Identifiant du mode de règlement.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant la liste des comptes demandé.</returns>
        BusinessResult<ModeReglementCO> ObtenirModeReglement(Guid dossierId, Guid modeReglement);
    }

    /// <summary>
    /// Règle d'intégration pour le contrôle "ConsultationMvtUIControlUnCompte".
    /// </summary>
    public interface IConsultationMvtUIIntegrationUnCompte : IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Compte à afficher dans l'UI.
        /// </summary>
        Compte Compte { get; }

        /// <summary>
        /// Sens normal du compte.
        /// </summary>
        SensMontant SensNormalCompte { get; }

        /// <summary>
        /// Méthode permettant de récupérer le compte Lie Stock Magasin 
        /// </summary>
        Guid? CompteLieStockMagasinId { get; }

        /// <summary>
        /// Méthode permettant de récupérer le compte Lie Stock En Cours
        /// </summary>
        Guid? CompteLieStockEnCoursId { get; }

        /// <summary>
        /// Ligne paramétrage GL analytique du compte
        /// </summary>
        LigneParamStocksApproGL LigneParamStocksApproGLCompte { get; }

        /// <summary>
        /// Méthode permettant de changer de compte courant.
        /// </summary>
        /// <param name="compte">Nouvelle compte courant.</param>
        /// <returns>Une instance de <see cref="BusinessResult"/>.</returns>
        BusinessResult ChangerContexteCompteCourant(Compte compte);

        /// <summary>
        /// Permet de récuperer l'axe stock en fonction de l'exercice spécifié
        /// </summary>
        /// <param name="exerciceId">L'exercice en cours</param>
        /// <returns><see cref="Guid"/> : L'axe stock en fonction de l'exercice</returns>
        Guid DonnerAxeStockApprosId(Guid exerciceId);

        /// <summary>
        /// Récupérer la liste des axes disponible pour l'exercice spécifié
        /// </summary>
        /// <param name="exerciceId">L'exercice en cours</param>
        /// <returns>Liste d'axe</returns>
        IEnumerable<Axe> DonnerListeAxe(Guid exerciceId);
    }
}
