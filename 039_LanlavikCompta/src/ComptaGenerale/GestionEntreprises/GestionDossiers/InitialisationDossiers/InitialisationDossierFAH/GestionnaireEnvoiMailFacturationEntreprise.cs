/*
 * Sends the billing-request mail raised when a company folder is initialized.
 * EnvoyerMailFacturation is the only public entry point: it builds the mail content parameters,
 * adding an activity string from ApplicationGCHelper in one application mode, then resolves
 * recipients and passes both to the mail service obtained from ServiceProviderHelper. Recipients
 * depend on the machine: an employee machine reads a single address from a text file in the
 * working directory, and any other machine gets one fixed address. Lookup failures and the
 * no-recipient case are reported through the returned BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    using Distributeur = Lanlavik.CFGIP.General.Tiers.Distributeur;

    /// <summary>
    /// Helper pour gérer l'envoi des mails liés au cycle de vie d'une entreprise.
    /// </summary>
    public static class GestionnaireEnvoiMailFacturationEntreprise
    {
        /// <summary>
        /// Returns at most one address. The list is empty only on an employee machine whose test
        /// file is empty or holds only whitespace, and the caller turns that case into a warning.
        /// </summary>
        private static List<String> RecupererListeDestinatairePourFacturation()
        {
            var destinataires = new List<String>();

            if (ApplicationHelper.TryIsEmployeeMachine())
            {
                var destinataireFacturation = LireFichierPourTestMailFacturation();

                if (!destinataireFacturation.IsNullOrEmpty())
                {
                    destinataires.Add(destinataireFacturation);
                }
            }
            else
            {
                destinataires.Add("facturation@fournisseur.example");
            }

            return destinataires;
        }

        /// <summary>
        /// Lecture d'un fichier Texte pour envoyer le mail de demande de facturation.
        /// Normalement, le fichier ne sera pas livré et n'est dispo que pendant les tests.
        /// </summary>
        private static String LireFichierPourTestMailFacturation()
        {
            var destinataireFacturation = String.Empty;

            // The path is built by plain concatenation with a backslash, so the file is looked up
            // in whatever Environment.CurrentDirectory is at call time.
            string fichierConfigDestinataireFacturation = Environment.CurrentDirectory + @"\DestinataireFacturation.txt";

            if (!File.Exists(fichierConfigDestinataireFacturation))
            {
                // Creating an empty file when none exists lets the read below return an empty
                // string instead of throwing. Close releases the handle that File.Create opens, so
                // that ReadAllText can open the file.
                File.Create(fichierConfigDestinataireFacturation).Close();
            }

            // Trim drops surrounding whitespace and line breaks, so a file holding only a newline
            // yields an empty string and no recipient.
            destinataireFacturation = File.ReadAllText(fichierConfigDestinataireFacturation).Trim();

            return destinataireFacturation;
        }

        /// <summary>
        /// Récuperer les paramètres pour construire le mail d'initialisation d'un dossier
        /// </summary>
        private static BusinessResult<ParamContenuMailInitialisationDossier> ObtenirParamContenuMailInitialisationDossier(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise, Boolean estDemandeFacturationCO, Boolean estDemandeFacturationGC, Distributeur distributeur)
        {
            BusinessResult<ParamContenuMailInitialisationDossier> businessResult = new BusinessResult<ParamContenuMailInitialisationDossier>();
            String activiteGC = String.Empty;

            // The activity string is fetched only when this mode check is true and otherwise stays
            // empty. The lookup result is merged in; when the merged result is not a success, the
            // parameters below are not built and Value is left unset.
            if (ApplicationHelper.EstTortaliaLive())
            {
                var businessResultActivite = ApplicationGCHelper.ObtenirLicenceActiviteGC();
                businessResult.Merge(businessResultActivite);
                if (businessResult.IsSuccess)
                {
                    if (businessResultActivite.Value != null)
                    {
                        activiteGC = businessResultActivite.Value;
                    }
                }
            }

            if (businessResult.IsSuccess)
            {
                businessResult.Value = InitialisationDossierFahUIRules.ConstruireParamContenuMailInitialisationDossier(entreprise, estDemandeFacturationCO, estDemandeFacturationGC, activiteGC, distributeur);
            }

            return businessResult;
        }

        /// <summary>
        /// Envoi du mail de facturation
        /// </summary>
        /// <param name="entreprise">entreprise</param>
        public static BusinessResult EnvoyerMailFacturation(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise, Boolean estDemandeFacturationCO, Boolean estDemandeFacturationGC, Distributeur distributeur)
        {
            var businessResult = ObtenirParamContenuMailInitialisationDossier(entreprise, estDemandeFacturationCO, estDemandeFacturationGC, distributeur);

            // IsSuccessAndNotNull also rejects a success that carries no parameters, so the mail
            // service is only called with a built value.
            if (businessResult.IsSuccessAndNotNull)
            {
                var listeTeatataires = RecupererListeDestinatairePourFacturation();

                if (listeTeatataires.Count == 0)
                {
                    businessResult.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AvertissementPasDeMailFacturation");
                }
                else
                {
                    businessResult.Merge(ServiceProviderHelper<IEnvoyeurMailFacturationInitialisationDossierService>.Instance.EnvoyerMail(businessResult.Value, listeTeatataires));
                }
            }

            return businessResult;
        }
    }
}
