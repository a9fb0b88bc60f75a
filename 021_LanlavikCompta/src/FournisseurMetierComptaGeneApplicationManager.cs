using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta
{
    /// <summary>
    /// Listeur de Fournisseur metier manager compta generale.
    /// </summary>
    public static class FournisseurMetierComptaGeneApplicationManager
    {
        #region Private Properties

        /// <summary>
        /// Retourne une instance du fournisseur métier spécifique compta générale.
        /// </summary>
        private static IFournisseurMetierComptaGeneApplication Instance
        {
            // Set only through SetInstance; until then it is null, so every forwarding method
            // below throws NullReferenceException.
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Le sert à setter l'instance de fournisseur métier de l'application concernée.
        /// </summary>
        public static void SetInstance(IFournisseurMetierComptaGeneApplication instance)
        {
            // No null check and no guard against replacing: a later call silently swaps the
            // provider for all following calls, and passing null brings back the unset state.
            Instance = instance;
        }

        #region Transverse

        /// <summary>
        /// Méthode qui va transférer un/des dossiers.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> TransfertDossiers()
        {
            // Pure forwarding: the result, including failure reporting, comes entirely from the
            // registered provider.
            return Instance.TransfertDossiers();
        }

        /// <summary>
        /// Méthode qui va intégrer le dossier sélétionné.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> IntegrationDossier()
        {
            return Instance.IntegrationDossier();
        }

        /// <summary>
        /// Lance l'intégration automatique.
        /// </summary>
        /// <returns>Résulat métier</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> IntegrationAuto()
        {
            return Instance.IntegrationAuto();
        }

        /// <summary>
        /// Méthode qui va recevoir un/des dossiers avec transfert Web.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> ReceptionDossiersWebTransfert()
        {
            return Instance.ReceptionDossiersWebTransfert();
        }

        /// <summary>
        /// Méthode qui va transférer des documents GED.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> TransfertMaJs()
        {
            return Instance.TransfertMaJs();
        }

        /// <summary>
        /// Méthode qui va préparer le dossier sélectionner.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> PreparationDossier()
        {
            return Instance.PreparationDossier();
        }

        /// <summary>
        /// Méthode qui permet de déclencher la sauvegarde automatique de la liste des dossiers.
        /// </summary>
        /// <returns>Un résultat métier.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> DeclencherSauvegardeAutoListeDossiers()
        {
            return Instance.DeclencherSauvegardeAutoListeDossiers();
        }

        /// <summary>
        /// Méthode qui va lancer le choix du dossier.
        /// </summary>
        /// <returns>Un résultat métier compta d'entrée application.</returns>
        public static BusinessResult<AfterDomainIsSelectedResult> LancerChoixDossier(bool doitTenteEntreeAutoDossier)
        {
            // The flag is passed through unchanged; whether an automatic entry is attempted is
            // decided by the provider.
            return Instance.LancerChoixDossier(doitTenteEntreeAutoDossier);
        }

        /// <summary>
        /// Pilote la sortie propre de l'application.
        /// 
        /// Lance la demande de sauvegarde des paramètres et 
        /// la mise à jour de la configuration de la dernière application utilisée.
        /// </summary>
        /// <returns>BusinessResult[Boolean] : True si on peut sortir, False sinon.</returns>
        public static BusinessResult<Boolean> PiloterSortieApplication()
        {
            // The caller must honour a False value and keep the application open; this class adds
            // no check of its own.
            return Instance.PiloterSortieApplication();
        }

        /// <summary>
        /// Méthode qui intialise le CommandeDeploymentProvider de l'application.
        /// </summary>
        /// <param name="estModeVisuel">True si on est sur fichier d'exemple en mode visuel.</param>
        public static void InitialiserCommandDeploymentProvider(bool estModeVisuel)
        {
            Instance.InitialiserCommandDeploymentProvider(estModeVisuel);
        }

        /// <summary>
        /// Méthode qui intialise le domaine compta.
        /// </summary>
        /// <remarks>
        /// Méthode qui doit être appellé après connexion domaine ou sélection de dossier.
        /// </remarks>
        public static BusinessResult InitialiserDomaineCompta()
        {
            // Like the other forwarders it does not check call order; calling before domain
            // connection or folder selection is left to the provider to handle.
            return Instance.InitialiserDomaineCompta();
        }

        /// <summary>
        /// Lance l'actualisation de la liaison MideVo
        /// </summary>
        public static BusinessResult ActualiserLiaisonMideVo()
        {
            return Instance.ActualiserLiaisonMideVo();
        }

        /// <summary>
        /// Méthode qui intialise les données guides de premières entrées dans l'application.
        /// </summary>
        public static BusinessResult<ResultatInitialisationDonneesPremiereEntreeApplication> InitialiserDonneesPremiereEntreeApplication()
        {
            return Instance.InitialiserDonneesPremiereEntreeApplication();
        }
        #endregion

        #endregion
    }
}
