using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.MoteurTraitements
{
    /// <summary>
    /// Ensemble des règles relatives à la velléité de démarrage du moteur de traitements.
    /// </summary>
    public static class PolitiqueDemarrageRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Vérifie que les conditions de démarrage du moteur de traitements sont réunies.
        /// </summary>
        /// <param name="licence">Licence courante.</param>
        /// <param name="estActivationEcoute">Détermine si une demande d'activation de l'écoute du courriel a été faite.</param>
        /// <param name="obtenirEstBaseCollaborative"> Méthode d'obtention de l'indicateur de base collaborative. </param>
        /// <param name="estModeFAH"> Détermine si l'application tourne en mode FAH.</param>
        /// <param name="estServeurCentralEtTraitementMasse"> Détermine si les mises à jour sont actives. </param>
        /// <param name="obtenirPreferenceTPS"> Méthode d'obtention de la préférence de transfert poste serveur du poste. </param>
        /// <param name="obtenirServeurIntegrationGI"> Méthode d'obtention du serveur d'intégration GI. </param>
        /// <returns>Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        /// <exception cref="InvalidComparisonException"><paramref name="licence" /> contient au moins un module licence dont l'identifiant est nul,
        /// n'est pas numérique, ou n'est pas une valeur valide du type énuméré <see cref="ModuleKind" />.</exception>
        public static BusinessResult VerifierCondition(
            InstalledLicence licence,
            bool estActivationEcoute,
            Func<BusinessResult<bool>> obtenirEstBaseCollaborative,
            bool estModeFAH,
            bool estServeurCentralEtTraitementMasse,
            Func<BusinessResult<CO_PrefTransfPS>> obtenirPreferenceTPS,
            Func<BusinessResult<string>> obtenirServeurIntegrationGI
        )
        {
            // Every check below adds to the same result instead of stopping early, so the caller
            // gets all refusal reasons at once.
            BusinessResult br = new BusinessResult();

            if (!estActivationEcoute)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.EcouteDesactivee"));
            }

            if (estModeFAH)
            {
                br.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeFAH")
                );
            }

            // The delegate is always called here, even when earlier checks have already failed, so
            // it must not rely on the listening or FAH checks having passed.
            br.Merge(VerifierConditionEstBaseCollaborative(obtenirEstBaseCollaborative));

            // Only Entreprise licences go on to the server checks; Enseignant passes with no extra
            // condition; Student and any unlisted kind are refused.
            switch (licence.ClientKind)
            {
                case ClientKind.Entreprise:
                    {
                        br.Merge(VerifierConditionPrestataire(licence, estServeurCentralEtTraitementMasse, obtenirPreferenceTPS, obtenirServeurIntegrationGI));
                        break;
                    }
                case ClientKind.Enseignant:
                    {
                        break;
                    }

                case ClientKind.Student:
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeLicenceEcole"));
                        break;
                    }

                default:
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeLicenceNonReconnue"));
                        break;
                    }
            }

            return br;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Vérifie que les conditions de démarrage du moteur de traitements sont réunies pour le secteur collaboratif.
        /// </summary>
        /// <param name="obtenirEstBaseCollaborative"> Méthode d'obtention de l'indicateur de base collaborative. </param>
        /// <returns> Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        private static BusinessResult VerifierConditionEstBaseCollaborative(
            Func<BusinessResult<bool>> obtenirEstBaseCollaborative
        )
        {
            // When the lookup fails, its own violations are returned as they are and the
            // collaborative flag is not read.
            BusinessResult<bool> br = obtenirEstBaseCollaborative();

            if (br.IsSuccess == false)
            {
                return br;
            }

            // A collaborative database refuses start-up. The error is added to the result returned
            // by the delegate itself, not to a fresh one.
            if (br.Value)
            {
                br.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeCollaboratif")
                );
                return br;
            }

            return br;
        }

        /// <summary>
        /// Vérifie que les conditions de démarrage du moteur de traitements sont réunies.
        /// </summary>
        /// <param name="licence">Licence courante</param>
        /// <param name="estServeurCentralEtTraitementMasse"> Détermine si les mises à jour sont actives. </param>
        /// <param name="obtenirPreferenceTPS"> Méthode d'obtention de la préférence de transfert poste serveur du poste. </param>
        /// <param name="obtenirServeurIntegrationGI"> Méthode d'obtention du serveur d'intégration GI. </param>
        /// <returns>Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        private static BusinessResult VerifierConditionPrestataire(
            InstalledLicence licence,
            bool estServeurCentralEtTraitementMasse,
            Func<BusinessResult<CO_PrefTransfPS>> obtenirPreferenceTPS,
            Func<BusinessResult<string>> obtenirServeurIntegrationGI
        )
        {
            BusinessResult br = new BusinessResult();

            // The server checks apply only in ServeurCentral mode; any other operating mode passes
            // with no condition.
            ModeFonctionnementApplication modeFonctionnement = ApplicationRules.DonnerModeFonctionnementApplication(licence);

            if (modeFonctionnement.Equals(ModeFonctionnementApplication.ServeurCentral))
            {
                br.Merge(EstServeurCentralEtTraitementMasse(estServeurCentralEtTraitementMasse, obtenirPreferenceTPS, obtenirServeurIntegrationGI));
            }

            return br;
        }

        /// <summary>
        /// Vérifie que les conditions de démarrage du moteur de traitements sont réunies.
        /// </summary>
        /// <param name="estServeurCentralEtTraitementMasse"> Détermine si les mises à jour sont actives. </param>
        /// <param name="obtenirPreferenceTPS"> Méthode d'obtention de la préférence de transfert poste serveur du poste. </param>
        /// <param name="obtenirServeurIntegrationGI"> Méthode d'obtention du serveur d'intégration GI. </param>
        /// <returns>Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        private static BusinessResult EstServeurCentralEtTraitementMasse(
            bool estServeurCentralEtTraitementMasse,
            Func<BusinessResult<CO_PrefTransfPS>> obtenirPreferenceTPS,
            Func<BusinessResult<string>> obtenirServeurIntegrationGI
        )
        {
            var br = new BusinessResult();
            // The preference is fetched first; if fetching fails, its errors are merged and no
            // further check runs.
            var brPrefTPS = obtenirPreferenceTPS.Invoke();
            br.Merge(brPrefTPS);

            if (br.IsSuccess)
            {
                // A null preference is not refused here; it falls through to the
                // integration-server check, the same as a TraitementMasse station.
                if (brPrefTPS.Value is not null && brPrefTPS.Value.TypePoste != TypePoste.TraitementMasse)
                {
                    br.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeServeurCentral", brPrefTPS.Value.TypePoste, TypePoste.TraitementMasse)
                    );
                }
                else if (!estServeurCentralEtTraitementMasse)
                {
                    br.Merge(EstServeurAvecMiseAJourActive(obtenirServeurIntegrationGI));
                }
            }

            return br;
        }

        /// <summary>
        /// Vérifie que les conditions de démarrage du moteur de traitements sont réunies. (Le poste est le serveur d'intégration)
        /// </summary>
        /// <param name="obtenirServeurIntegrationGI"> Méthode d'obtention du serveur d'intégration GI. </param>
        /// <returns>Résultat contenant d'éventuelles violations; <see cref="BusinessResult.IsSuccess" /> positionné à <c>false</c> si
        /// les conditions ne sont pas satisfaites.</returns>
        private static BusinessResult EstServeurAvecMiseAJourActive(
            Func<BusinessResult<string>> obtenirServeurIntegrationGI
        )
        {
            var br = obtenirServeurIntegrationGI.Invoke();
            if (br.IsSuccess)
            {
                // The comparison ignores case, so "SRV01" matches a machine named "srv01". An
                // empty value never matches.
                if (br.Value.IsNullOrEmpty() || !br.Value.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Placeholder so the message shows something readable instead of a blank
                    // server name.
                    string valeurServeurIntegration = "(vide)";
                    if (br.Value.IsNotNullOrEmpty())
                    {
                        valeurServeurIntegration = br.Value;
                    }

                    br.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.MoteurTraitements.Messages.ConnectionRefuseeServeurIntegration", valeurServeurIntegration, Environment.MachineName)
                    );
                }
            }

            return br;
        }

        #endregion
    }
}
